using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs;

/// <summary>
/// userportal.example, the sign-in service: users from data/users.json and the buttons each role sees
/// from data/roles.json. Changes made through update_user last for the server's life.
/// </summary>
public static class Users
{
    private const string Host = "userportal.example";

    public static void Map(WebApplication app, string dataDir)
    {
        var users = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "users.json"))).AsArray();
        var roles = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "roles.json"))).AsObject();
        JsonNode Find(string name) => users.FirstOrDefault(u => (string)u["Username"] == name);

        app.MapPost("/userloginpass.php", (HttpRequest request) =>
        {
            var form = request.Form;
            switch ((string)form["action"])
            {
                case "login":
                    var user = Find(form["username"]);
                    if (user == null || (string)user["Password"] != form["password"])
                        return Results.Json(new { status = "error", message = "Kullanıcı adı veya şifre hatalı." });
                    return Results.Json(new { status = "success", role = (string)user["Role"], preferredLink = (string)user["PreferredLink"], CpuId = (string)user["CpuId"] });
                case "get_users":
                    return Results.Json(users.Select(u => new { ID = (int)u["ID"], Username = (string)u["Username"], Role = (string)u["Role"], PreferredLink = (string)u["PreferredLink"], CpuId = (string)u["CpuId"] }));
                case "get_visible_buttons":
                    return Results.Json(roles[(string)form["role"] ?? ""]?.AsArray().Select(b => (string)b) ?? Enumerable.Empty<string>());
                default:
                    return Results.BadRequest();
            }
        }).RequireHost(Host);

        app.MapPost("/updateuser.php", (HttpRequest request) =>
        {
            var form = request.Form;
            var user = Find(form["username"]);
            if ((string)form["action"] != "update_user" || user == null)
                return Results.Json(new { status = "error", message = "Kullanıcı bulunamadı." });
            if (!string.IsNullOrEmpty(form["email"])) user["Email"] = (string)form["email"];
            if (!string.IsNullOrEmpty(form["password"])) user["Password"] = (string)form["password"];
            return Results.Json(new { status = "success" });
        }).RequireHost(Host);
    }
}
