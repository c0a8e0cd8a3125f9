namespace ElroRa.Tests
{
    /// <summary>Folders of the test run; tests/run sets them and starts the stand-in server.</summary>
    internal static class TestEnv
    {
        public static string Root => Environment.GetEnvironmentVariable("CALSARIX_ROOT");
        public static string UpdatesFolder => Environment.GetEnvironmentVariable("UPDATES");
        public static string UpdaterBuild => Path.Combine(Root, "002_Updater", "bin", "Debug", "net10.0");

        public static string NewFolder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "calsarix-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("condition not met");
                Thread.Sleep(100);
            }
        }
    }
}
