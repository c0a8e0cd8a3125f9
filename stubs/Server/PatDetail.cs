using System.Text.Json.Nodes;

namespace Stubs;

/// <summary>
/// app.inspection-portal.example, the detail page of a portable-appliance (PAT) control that the list's "Detay"
/// link opens: data/portal/PKControlDetail.html shows the record (Portal.Find) with its form's properties,
/// questions and the measuring devices of data/portal/patforms.json. Saving the page, adding devices and
/// uploading photos write into the record's "Detail"; uploaded files are kept in memory while the server runs.
/// GET /EXT/PKControl/Record/{id} reads a record back.
/// </summary>
public static class PatDetail
{
    private static readonly Dictionary<string, (string Name, byte[] Bytes)> Files = new();

    public static void Map(WebApplication app, string dataDir)
    {
        string page = File.ReadAllText(Path.Combine(dataDir, "portal", "PKControlDetail.html"));
        var pat = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "portal", "patforms.json")));

        app.MapGet("/EXT/PKControl/Detail/{id}", (string id) =>
        {
            var control = Portal.Find(id);
            if (control == null) return Results.NotFound();
            var data = new JsonObject
            {
                ["Record"] = control.DeepClone(),
                ["Form"] = pat["Forms"][(string)control["Form"]]?.DeepClone(),
                ["Answers"] = pat["Answers"].DeepClone(),
                ["Devices"] = pat["Devices"].DeepClone(),
            };
            return Results.Content(page.Replace("{Data}", data.ToJsonString()), "text/html; charset=utf-8");
        }).RequireHost(Portal.Host);

        // The page's form: every field is stored under its name; "Send" hands the control on for approval.
        app.MapPost("/EXT/PKControl/Detail/{id}", (string id, HttpRequest request) =>
        {
            var control = Portal.Find(id);
            if (control == null) return Results.NotFound();
            var detail = Detail(control);
            foreach (var field in request.Form)
            {
                detail[field.Key] = (string)field.Value;
            }
            if ((string)detail["SubmitType"] == "Send")
            {
                control["FormStatus"] = "Onay Bekliyor";
            }
            return Results.Redirect("/EXT/PKControl/Detail/" + id);
        }).RequireHost(Portal.Host);

        app.MapPost("/EXT/PKControl/AddDevice/{id}", (string id, HttpRequest request) =>
        {
            var control = Portal.Find(id);
            if (control == null) return Results.NotFound();
            var detail = Detail(control);
            detail["Devices"] ??= new JsonArray();
            var devices = detail["Devices"].AsArray();
            foreach (string code in request.Form["DeviceCodes"])
            {
                if (!devices.Any(d => (string)d == code)) devices.Add(code);
            }
            return Results.Content(devices.ToJsonString(), "application/json");
        }).RequireHost(Portal.Host);

        app.MapPost("/EXT/PKControl/UploadFile/{id}", async (string id, string name, HttpRequest request) =>
        {
            var control = Portal.Find(id);
            var file = (await request.ReadFormAsync()).Files.FirstOrDefault();
            if (control == null || file == null) return Results.BadRequest();
            using var stream = new MemoryStream();
            await file.CopyToAsync(stream);
            Files[id + "/" + name] = (file.FileName, stream.ToArray());
            Detail(control)["File" + name] = file.FileName;
            return Results.Content(control.ToJsonString(), "application/json");
        }).RequireHost(Portal.Host);

        app.MapGet("/EXT/PKControl/File/{id}/{name}", (string id, string name) =>
            Files.TryGetValue(id + "/" + name, out var file) ? Results.File(file.Bytes, "application/octet-stream", file.Name) : Results.NotFound())
            .RequireHost(Portal.Host);

        app.MapGet("/EXT/PKControl/Record/{id}", (string id) =>
            Portal.Find(id) is JsonNode control ? Results.Content(control.ToJsonString(), "application/json") : Results.NotFound())
            .RequireHost(Portal.Host);
    }

    private static JsonObject Detail(JsonNode control)
    {
        control["Detail"] ??= new JsonObject();
        return control["Detail"].AsObject();
    }
}
