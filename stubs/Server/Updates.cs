using System.Security.Cryptography;
using System.Text.Json;

namespace Stubs;

/// <summary>
/// updates.example: the list of update files and the files themselves, from a folder the run gives.
/// Every file of the folder is listed with its real SHA-256 and size. A list.json in the folder, when
/// present, names the entries instead: {RelativePath, File, Hash?, Size?}, each missing value computed
/// from File, as a publisher's list would state them.
/// </summary>
public static class Updates
{
    private const string Host = "updates.example";

    public static void Map(WebApplication app, string folder)
    {
        app.MapGet("/update/filelist.json", () => Results.Json(List(folder))).RequireHost(Host);
        app.MapGet("/update/files/{*name}", (string name) =>
        {
            string path = Path.GetFullPath(Path.Combine(folder, name));
            return path.StartsWith(Path.GetFullPath(folder) + Path.DirectorySeparatorChar) && File.Exists(path)
                ? Results.File(path, "application/octet-stream")
                : Results.NotFound();
        }).RequireHost(Host);
    }

    private static List<Dictionary<string, object>> List(string folder)
    {
        string listFile = Path.Combine(folder, "list.json");
        var entries = File.Exists(listFile)
            ? JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(File.ReadAllText(listFile))
            : Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(folder, f).Replace('\\', '/'))
                .Select(r => new Dictionary<string, JsonElement> { ["RelativePath"] = JsonSerializer.SerializeToElement(r) })
                .ToList();

        return entries.Select(e =>
        {
            string relative = e["RelativePath"].GetString();
            string file = e.TryGetValue("File", out var f) ? f.GetString() : relative;
            string path = Path.Combine(folder, file);
            return new Dictionary<string, object>
            {
                ["RelativePath"] = relative,
                ["Url"] = $"https://{Host}/update/files/{Uri.EscapeDataString(file).Replace("%2F", "/")}",
                ["Hash"] = e.TryGetValue("Hash", out var h) ? h.GetString() : Hash(path),
                ["Size"] = e.TryGetValue("Size", out var s) ? s.GetInt64() : new FileInfo(path).Length,
            };
        }).ToList();
    }

    private static string Hash(string path)
    {
        using var stream = File.OpenRead(path);
        return Convert.ToHexString(SHA256.HashData(stream)).ToLowerInvariant();
    }
}
