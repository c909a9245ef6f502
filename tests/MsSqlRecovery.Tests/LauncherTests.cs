/*
 * Each test writes the shared config with XmlSerializer, starts the built launcher as a mono child
 * process, and checks the text the entry program prints or the exception the launcher reports.
 * xUnit builds a new instance for each test, so the constructor saves the current config and
 * copies the entry program into a fresh temp folder. Dispose then puts the config back or deletes
 * it, and removes that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using galraRix.Bootstrapper.MsSqlRecovery;
using Xunit;

namespace galraRix.Tests
{
    /// <summary>
    /// Runs the built launcher under mono against the machine-wide AutoUpdaterConfig.xml. All tests that touch that
    /// file stay in this class, so they never run in parallel; a file that was there before is put back.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        private const string EntryPoint = "MsSqlRecoveryEntry.exe";
        /// <summary>
        /// The trailing slash is trimmed so the path matches the printed base line, whose trailing
        /// slash is also trimmed before comparing.
        /// </summary>
        private static readonly string LauncherFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        private static readonly string ConfigFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Caltario", "AutoUpdaterConfig.xml");

        private readonly byte[] mSavedConfig;
        private readonly string mEntryFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public LauncherTests()
        {
            // Null records that no config existed, which tells Dispose to delete the file instead
            // of restoring saved bytes.
            mSavedConfig = File.Exists(ConfigFile) ? File.ReadAllBytes(ConfigFile) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            // The entry program lives apart from the launcher, as the auto-updater installs it.
            Directory.CreateDirectory(mEntryFolder);
            File.Copy(Path.Combine(LauncherFolder, EntryPoint), Path.Combine(mEntryFolder, EntryPoint));
        }

        public void Dispose()
        {
            if (mSavedConfig != null)
                File.WriteAllBytes(ConfigFile, mSavedConfig);
            else
                File.Delete(ConfigFile);
            Directory.Delete(mEntryFolder, true);
        }

        [Fact]
        public void RunsTheConfiguredEntryInItsOwnDomain()
        {
            WriteConfig(mEntryFolder, EntryPoint);

            // Each line loses a trailing carriage return and slash, so Windows line ends and the
            // base directory's separator don't break the exact matches below.
            var lines = RunLauncher(true, "first", "second").Split('\n').Select(l => l.TrimEnd('\r', '/')).ToList();

            Assert.Contains("arg: first", lines);
            Assert.Contains("arg: second", lines);
            Assert.Contains("domain: IbMsSqlRecovery", lines);
            // The entry's domain is expected to take the launcher folder as its base, while its
            // config file sits beside the copied entry program.
            Assert.Contains("base: " + LauncherFolder, lines);
            Assert.Contains("config: " + Path.Combine(mEntryFolder, EntryPoint) + ".config", lines);
        }

        [Fact]
        public void FailsOnAMissingEntryPointOrFile()
        {
            // A config without an entry point makes the launcher exit nonzero with
            // ArgumentNullException; with no config file at all, it reports FileNotFoundException.
            WriteConfig(mEntryFolder, null);
            Assert.Contains("System.ArgumentNullException", RunLauncher(false));

            File.Delete(ConfigFile);
            Assert.Contains("System.IO.FileNotFoundException", RunLauncher(false));
        }

        private static void WriteConfig(string lastSuccessfulExecutionPath, string entryPoint)
        {
            var cfg = new AutoUpdaterConfig { LastSuccessfulExecutionPath = lastSuccessfulExecutionPath, MsSqlRecoveryEntryPoint = entryPoint };
            using (var file = File.Create(ConfigFile))
                new XmlSerializer(typeof(AutoUpdaterConfig)).Serialize(file, cfg);
        }

        private static string RunLauncher(bool succeeds, params string[] args)
        {
            var launcher = Path.Combine(LauncherFolder, "MsSqlRecovery.exe");
            var start = new ProcessStartInfo("mono", "\"" + launcher + "\" " + string.Join(" ", args))
                            {
                                UseShellExecute = false,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                            };
            using (var process = Process.Start(start))
            {
                // Standard error drains on a task while standard output is read, so neither full
                // pipe can stall the child; the combined output serves as the assert message.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd() + error.Result;
                process.WaitForExit();
                Assert.True(succeeds == (process.ExitCode == 0), output);
                return output;
            }
        }
    }
}
