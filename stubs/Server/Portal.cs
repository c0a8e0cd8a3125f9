using System.Globalization;
using System.Text.Json.Nodes;

namespace Stubs;

/// <summary>
/// app.inspection-portal.example, the inspection portal: its control records (data/portal/controls.json,
/// held in memory while the server runs) and the control list page EKControlList with its filters,
/// result grid and paging. The other portal pages are added beside this file.
/// </summary>
public static class Portal
{
    public const string Host = "app.inspection-portal.example";
    public const int PageSize = 10;
    public static JsonArray Controls;
    public static JsonObject Options;

    /// <summary>The grid's columns, 1-based as the page shows them after the actions column.</summary>
    public static readonly string[] Columns =
    {
        "Id", "Date", "QrCode", "Form", "Expert", "Location", "EquipmentUnit", "EquipmentUnitItem", "FormStatus",
        "Company", "Building", "Floor", "Equipment", "SerialNo",
    };

    public static void Map(WebApplication app, string dataDir)
    {
        Controls = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "portal", "controls.json"))).AsArray();
        Options = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "portal", "options.json"))).AsObject();
        string listPage = File.ReadAllText(Path.Combine(dataDir, "portal", "EKControlList.html"));

        app.MapGet("/EXT/PKControl/EKControlList", () => Results.Content(listPage, "text/html; charset=utf-8")).RequireHost(Host);
        app.MapGet("/EXT/PKControl/Options", () => Results.Json(Options)).RequireHost(Host);
        app.MapGet("/EXT/PKControl/Search", (HttpRequest request) =>
        {
            var q = request.Query;
            bool Matches(JsonNode c, string field, string filter) => string.IsNullOrEmpty(q[filter]) || (string)c[field] == q[filter];
            DateTime? Day(string text) => DateTime.TryParseExact(text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;
            var start = Day(q["filter_startdate"]);
            var end = Day(q["filter_enddate"]);
            var found = Controls.Where(c =>
                Matches(c, "Expert", "filter_createduser") && Matches(c, "Form", "filter_form") &&
                Matches(c, "Location", "filter_location") && Matches(c, "EquipmentUnit", "filter_equipmentunit") &&
                Matches(c, "EquipmentUnitItem", "filter_equipmentunititem") && Matches(c, "FormStatus", "filter_formstatus") &&
                (start == null || Day((string)c["Date"]) >= start) && (end == null || Day((string)c["Date"]) <= end)).ToList();
            int page = int.TryParse(q["page"], out var p) ? p : 1;
            return Results.Json(new
            {
                total = found.Count,
                page,
                rows = found.Skip((page - 1) * PageSize).Take(PageSize).Select(c => Columns.Select(k => (string)c[k] ?? "")),
            });
        }).RequireHost(Host);
    }

    public static JsonNode Find(string id) => Controls.FirstOrDefault(c => (string)c["Id"] == id || (string)c["QrCode"] == id);
}
