/*
 * Runs the built Updater as a separate process in a fresh folder and checks what it changed on
 * disk. The test writes update files and a list.json manifest into the shared updates folder, then
 * seeds the app folder with an outdated file, an unchanged file, an old log and a fake
 * CalsaRix.exe script. After the Updater exits, it checks the rewritten log, the replaced and
 * untouched files, the rejected entries and the removed update_temp folder, then waits for
 * CalsaRix to start.
 */
using System.Diagnostics;
using System.Security.Cryptography;
using Xunit;

namespace ElroRa.Tests
{
    /// <summary>The Updater run as its users run it, against the update stand-in (tests/run serves its folder).</summary>
    public class UpdaterTests
    {
        [Fact]
        public void UpdaterReplacesOutdatedFilesSkipsBadOnesAndStartsCalsaRix()
        {
            string updates = TestEnv.UpdatesFolder;
            string app = TestEnv.NewFolder("updater");
            foreach (var file in Directory.GetFiles(TestEnv.UpdaterBuild))
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));

            File.WriteAllText(Path.Combine(updates, "new.txt"), "new content");
            File.WriteAllText(Path.Combine(updates, "same.txt"), "same");
            File.WriteAllText(Path.Combine(updates, "bad.txt"), "bad");
            // The all-zero hash cannot match the contents "bad", Size 99 is not the 3 bytes of
            // bad.txt, and "../outside.txt" points above the app folder, so none of these three
            // should be written.
            File.WriteAllText(Path.Combine(updates, "list.json"), @"[
                {""RelativePath"": ""data/new.txt"", ""File"": ""new.txt""},
                {""RelativePath"": ""same.txt""},
                {""RelativePath"": ""badhash.txt"", ""File"": ""bad.txt"", ""Hash"": """ + new string('0', 64) + @"""},
                {""RelativePath"": ""badsize.txt"", ""File"": ""bad.txt"", ""Size"": 99},
                {""RelativePath"": ""../outside.txt"", ""File"": ""new.txt""}]");
            Directory.CreateDirectory(Path.Combine(app, "data"));
            File.WriteAllText(Path.Combine(app, "data", "new.txt"), "old content");
            File.WriteAllText(Path.Combine(app, "same.txt"), "same");
            // Saved so the test can show that same.txt, which already matches, was not rewritten.
            var sameTime = File.GetLastWriteTimeUtc(Path.Combine(app, "same.txt"));
            File.WriteAllText(Path.Combine(app, "updater_log.txt"), "previous run");
            // The fake CalsaRix.exe is a shell script that writes started.txt beside itself once
            // it runs, so chmod must make it executable.
            File.WriteAllText(Path.Combine(app, "CalsaRix.exe"), "#!/bin/sh\necho started > \"$(dirname \"$0\")/started.txt\"\n");
            Process.Start("chmod", $"+x \"{Path.Combine(app, "CalsaRix.exe")}\"").WaitForExit();

            var run = Process.Start(new ProcessStartInfo(Path.Combine(app, "Updater")) { WorkingDirectory = app, UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit so that a full pipe cannot
            // block the Updater.
            run.StandardOutput.ReadToEnd();
            Assert.True(run.WaitForExit(60000));

            string log = File.ReadAllText(Path.Combine(app, "updater_log.txt"));
            // The log from the earlier run must be replaced, not appended to.
            Assert.DoesNotContain("previous run", log);
            Assert.Equal("new content", File.ReadAllText(Path.Combine(app, "data", "new.txt")));
            Assert.Equal(sameTime, File.GetLastWriteTimeUtc(Path.Combine(app, "same.txt")));
            Assert.Contains("Dosya zaten güncel: same.txt", log);
            Assert.False(File.Exists(Path.Combine(app, "badhash.txt")));
            Assert.False(File.Exists(Path.Combine(app, "badsize.txt")));
            Assert.Contains("Geçersiz dosya yolu, atlanıyor: ../outside.txt", log);
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(app), "outside.txt")));
            Assert.False(Directory.Exists(Path.Combine(app, "update_temp")));
            // Polled, because CalsaRix may write started.txt after the Updater has already exited.
            TestEnv.WaitFor(() => File.Exists(Path.Combine(app, "started.txt")));
        }
    }
}
