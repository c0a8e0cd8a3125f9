namespace Stubs;

/// <summary>
/// app.inspection-portal.example, the measurement pages of a control record, which the grounding and
/// leakage-current fills of CalsaRix write into: /EXT/PKControl/Grounding/{Id} (data/portal/Grounding.html)
/// and /EXT/PKControl/Leakage/{Id} (data/portal/Leakage.html). A page starts with one empty row; its own
/// script adds a row on "Ekle", and the rows show only what was written in them.
/// </summary>
public static class Grounding
{
    public static void Map(WebApplication app, string dataDir)
    {
        foreach (var name in new[] { "Grounding", "Leakage" })
        {
            string page = File.ReadAllText(Path.Combine(dataDir, "portal", name + ".html"));
            app.MapGet("/EXT/PKControl/" + name + "/{id}", (string id) =>
            {
                var control = Portal.Find(id);
                if (control == null) return Results.NotFound();
                return Results.Content(page.Replace("{Id}", (string)control["Id"]).Replace("{Equipment}", (string)control["Equipment"]), "text/html; charset=utf-8");
            }).RequireHost(Portal.Host);
        }
    }
}
