using System.Text.Json.Nodes;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

namespace Stubs;

/// <summary>
/// The portal's control report (the grid's "Rapor" link, /EXT/PKControl/Report/{id}): a PDF made from the
/// control record (Portal.Find), one labelled line per field the record has, sent as an attachment so the
/// browser downloads it. Replaces the report the inspection portal prints.
/// </summary>
public static class PortalReports
{
    /// <summary>Debian's fonts-dejavu-core; a TrueType font keeps the Turkish letters.</summary>
    private const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

    /// <summary>Report lines in print order: a heading (no field) or a label and the record field.</summary>
    private static readonly (string Label, string Field)[] Lines =
    {
        ("EKİPMAN BİLGİLERİ", null),
        ("Firma", "Company"), ("Bina", "Building"), ("Kat", "Floor"), ("Ekipman", "Equipment"),
        ("Ekipman Alt Grubu", "EquipmentUnit"), ("Ekipman Alt Birim", "EquipmentUnitItem"),
        ("Ekipmanın Bölümü", "EkipmanBolumu"), ("KONTEYNER DURUMU", "KonteynerDurumu"), ("Pano Adı", "PanoAdi"),
        ("RAPOR BİLGİLERİ", null),
        ("Kontrol Id / Seri No", "SerialNo"), ("QR Kod", "QrCode"), ("Tarih", "Date"), ("Lokasyon", "Location"),
        ("Muayene Uzmanı", "Expert"), ("Form Durumu", "FormStatus"),
    };

    public static void Map(WebApplication app, string dataDir)
    {
        app.MapGet("/EXT/PKControl/Report/{id}", (string id) =>
        {
            var control = Portal.Find(id);
            return control == null ? Results.NotFound() : Results.File(Pdf(control), "application/pdf", $"Rapor-{control["Id"]}.pdf");
        }).RequireHost(Portal.Host);
    }

    private static byte[] Pdf(JsonNode control)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddTrueTypeFont(File.ReadAllBytes(FontFile));
        var page = builder.AddPage(PageSize.A4);
        double y = 780;
        page.AddText((string)control["Form"], 16, new PdfPoint(50, y), font);
        foreach (var (label, field) in Lines)
        {
            string value = field == null ? null : (string)control[field];
            if (field != null && string.IsNullOrEmpty(value))
            {
                continue;
            }
            y -= 24;
            page.AddText(label, 11, new PdfPoint(50, y), font);
            if (value != null)
            {
                page.AddText(value, 11, new PdfPoint(230, y), font);
            }
        }
        return builder.Build();
    }
}
