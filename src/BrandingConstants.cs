namespace galraRix
{
    internal class BrandingConstants
    {
        public static string[] PossibleTwoWaySyncDirNames;

        static BrandingConstants()
        {
            PossibleTwoWaySyncDirNames = new string[] {"mydocs", "desktop"};
        }

        /// <summary>
        /// For iPort 5 this returns "caltarioseconddaemon-5".
        /// </summary>
        public static string GetRemotingPortName(int iPort)
        {
            return string.Format("{0}daemon-{1}", "caltariosecond", iPort);
        }

        /// <summary>
        /// Same prefix with "cmdline-": port 5 gives "caltariosecondcmdline-5".
        /// </summary>
        public static string GetRemotingIcpName(int iPort)
        {
            return string.Format("{0}cmdline-{1}", "caltariosecond", iPort);
        }
    }
}
