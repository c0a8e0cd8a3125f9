using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;

namespace Stubs;

/// <summary>
/// reports.example, the reports service's PHP pages for thermal-camera reports: the records waiting for a
/// report (data/thermal.json: the control's QR code, the report's file name, the measured location) and the
/// look-up of a report's QR code by its file name. app.inspection.example's EditThermalCamera page: one row
/// per measured location of the control, each with a file upload; uploaded files are kept in memory while
/// the server runs and served back through the row's link.
/// </summary>
public static class Thermal
{
    private const string ReportsHost = "reports.example";
    private const string PortalHost = "app.inspection.example";

    public static void Map(WebApplication app, string dataDir)
    {
        var records = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "thermal.json"))).AsArray();
        var uploads = new ConcurrentDictionary<(string Id, string Location), (string Name, byte[] Data)>();

        app.MapGet("/termalkontrol.php", () => Results.Json(records.Select(r => new
        {
            value1 = (string)r["QrCode"],
            value2 = (string)r["FileName"],
            value3 = (string)r["MeasuredLocation"],
        }))).RequireHost(ReportsHost);

        // An unknown file name gets an empty answer, as the PHP page echoes nothing when no row matches.
        app.MapPost("/findQRCode.php", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var record = records.FirstOrDefault(r => (string)r["FileName"] == form["fileName"]);
            return record == null
                ? Results.Text("")
                : Results.Json(new { qrCode = (string)record["QrCode"], wordFileName = (string)record["FileName"] });
        }).RequireHost(ReportsHost);

        app.MapGet("/EXT/PKControl/EditThermalCamera/{id}", (string id) =>
        {
            string E(string text) => WebUtility.HtmlEncode(text);
            var rows = records.Where(r => (string)r["QrCode"] == id).Select(r => (string)r["MeasuredLocation"]).Distinct().Select(location =>
            {
                string link = uploads.TryGetValue((id, location), out var file)
                    ? $"<a href=\"/EXT/PKControl/ThermalFile/{E(Uri.EscapeDataString(id))}?location={E(Uri.EscapeDataString(location))}\">{E(file.Name)}</a>"
                    : "";
                return $"<tr><td>{E(location)}</td><td>{link}</td><td><form method=\"post\" enctype=\"multipart/form-data\">" +
                    $"<input type=\"hidden\" name=\"MeasuredLocation\" value=\"{E(location)}\"><input type=\"file\" name=\"File\">" +
                    "<button type=\"submit\">Yükle</button></form></td></tr>";
            });
            string page = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Termal Kamera</title></head><body>" +
                $"<h3>Termal Kamera - {E(id)}</h3><table id=\"thermalTable\"><tr><th>Ölçüm Yeri</th><th>Rapor</th><th></th></tr>" +
                string.Concat(rows) + "</table></body></html>";
            return Results.Content(page, "text/html; charset=utf-8");
        }).RequireHost(PortalHost);

        app.MapPost("/EXT/PKControl/EditThermalCamera/{id}", async (string id, HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var file = form.Files["File"];
            if (file == null)
                return Results.BadRequest();
            using var data = new MemoryStream();
            await file.CopyToAsync(data);
            uploads[(id, form["MeasuredLocation"])] = (file.FileName, data.ToArray());
            return Results.Redirect("/EXT/PKControl/EditThermalCamera/" + Uri.EscapeDataString(id));
        }).RequireHost(PortalHost);

        app.MapGet("/EXT/PKControl/ThermalFile/{id}", (string id, string location) =>
            uploads.TryGetValue((id, location), out var file)
                ? Results.File(file.Data, "application/octet-stream", file.Name)
                : Results.NotFound()).RequireHost(PortalHost);
    }
}
