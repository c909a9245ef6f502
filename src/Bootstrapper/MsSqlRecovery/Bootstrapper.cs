/*
 * Runs another .NET executable inside a separate AppDomain on its own STA thread. Callers set
 * ApplicationBase and PathToExecutable, then call ExecuteApplication, then Join. The thread reads
 * both fields only when it starts running.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace galraRix.Bootstrapper.MsSqlRecovery
{
    public class Bootstrapper
    {
        private readonly TraceSource mTraceSource = new TraceSource("MsSqlRecoveryBootstrapper");
        private AppDomain mAppDomain;
        private Thread mThread;

        private string mApplicationBase;
        private string mPathToExecutable;

        public void ExecuteApplication(string[] args)
        {
            // The delegate runs on the new thread, so the domain creation and the whole run of the
            // target assembly stay off the caller's thread.
            mThread = new Thread(delegate()
                                     {
                                         // Probing and PrivateBinPath both point at the
                                         // bootstrapper's base folder, and the config file is the
                                         // target path plus ".config".
                                         var setup = new AppDomainSetup
                                                         {
                                                             ApplicationBase = mApplicationBase,
                                                             PrivateBinPath = ApplicationBase,
                                                             ConfigurationFile = mPathToExecutable + ".config",
                                                         };

                                         mAppDomain = AppDomain.CreateDomain("IbMsSqlRecovery", null, setup);
                                         // ExecuteAssembly runs the target's entry point with the
                                         // same args and returns only when that entry point
                                         // returns.
                                         mAppDomain.ExecuteAssembly(PathToExecutable, null, args);
                                     }
                                     );
            mThread.SetApartmentState(ApartmentState.STA);
            mThread.Start();
        }

        public string ApplicationBase
        {
            get { return mApplicationBase; }
            set { mApplicationBase = value; }
        }

        public string PathToExecutable
        {
            get { return mPathToExecutable; }
            set { mPathToExecutable = value; }
        }

        /// <summary>
        /// Blocks until the hosted program's entry point finishes. mThread is null until
        /// ExecuteApplication has run, so calling this first throws a NullReferenceException.
        /// </summary>
        public void Join()
        {
            mThread.Join();
        }
    }
}
