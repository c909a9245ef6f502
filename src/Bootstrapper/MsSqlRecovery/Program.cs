/*
 * Entry point that reads the updater settings, points a Bootstrapper at the configured executable
 * and waits for it to finish.
 */
using System.IO;
using System.Reflection;

namespace galraRix.Bootstrapper.MsSqlRecovery
{
    internal static class Program
    {
        private static AutoUpdaterConfig cfg;

        private static void Main(string[] args)
        {
            // Load additional information
            cfg = AutoUpdaterConfig.Load();

            // Configure the bootstrapper
            var boot = new Bootstrapper();
            // The new domain's base is this bootstrapper's own folder.
            boot.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // If MsSqlRecoveryEntryPoint is a rooted path, Path.Combine returns it as is and
            // ignores LastSuccessfulExecutionPath.
            boot.PathToExecutable = Path.Combine(cfg.LastSuccessfulExecutionPath, cfg.MsSqlRecoveryEntryPoint);

            // Execute the actual application
            boot.ExecuteApplication(args);
            boot.Join();
        }
    }
}
