// Stand-in server for the services CalsaRix and its Updater call, which can't be had here:
// updates.example (the update list and files), userportal.example (sign-in), app.inspection-portal.example (Portal.cs), and the routes the other files add.
// It answers every name on 127.0.0.1, https on 443 and http on 80; /etc/hosts points the names here
// (stubs/setup.sh). Usage: StubServer --cert server.pfx --updates DIR
using System.Net;
using Stubs;

var options = args.Select((a, i) => (a, i)).Where(p => p.a.StartsWith("--") && p.i + 1 < args.Length)
    .ToDictionary(p => p.a.Substring(2), p => args[p.i + 1]);
string Option(string name, string fallback) => options.TryGetValue(name, out var v) ? v : fallback;

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
// Answers keep their property names as written (the program reads "CpuId", "ID", ...).
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, int.Parse(Option("http-port", "80")));
    k.Listen(IPAddress.Loopback, int.Parse(Option("https-port", "443")), l => l.UseHttps(Option("cert", "server.pfx"), ""));
});
var app = builder.Build();

string dataDir = Option("data", Path.Combine(AppContext.BaseDirectory, "data"));
Updates.Map(app, Option("updates", Path.Combine(dataDir, "updates")));
Users.Map(app, dataDir);
Portal.Map(app, dataDir);
PatDetail.Map(app, dataDir);
PortalReports.Map(app, dataDir);
Grounding.Map(app, dataDir);
Thermal.Map(app, dataDir);

app.Run();
