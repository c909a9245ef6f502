// Stand-in for the entry program that the product's auto-updater installs and names in AutoUpdaterConfig.xml; the real
// one is not in this repository. It prints what the launcher hands it, so that a run shows how it was hosted.
using System;

namespace galraRix.Stubs.MsSqlRecoveryEntry
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (var arg in args)
                Console.WriteLine("arg: " + arg);
            Console.WriteLine("domain: " + AppDomain.CurrentDomain.FriendlyName);
            Console.WriteLine("base: " + AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("config: " + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }
    }
}
