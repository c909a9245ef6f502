/*
 * Reads a small XML settings file from the machine-wide application data folder into an
 * AutoUpdaterConfig object with XmlSerializer. Load builds the fixed path, opens the file and
 * deserializes it. The two string properties carry the values read from the file.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace galraRix.Bootstrapper.MsSqlRecovery
{
    public class AutoUpdaterConfig
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills in the properties.
        /// </summary>
        public AutoUpdaterConfig()
        {
        }

        string mLastSuccessfulExecutionPath;
        string mMsSqlRecoveryEntryPoint;

        public string LastSuccessfulExecutionPath
        {
            get { return mLastSuccessfulExecutionPath; }
            set { mLastSuccessfulExecutionPath = value; }
        }

        public string MsSqlRecoveryEntryPoint
        {
            get { return mMsSqlRecoveryEntryPoint; }
            set { mMsSqlRecoveryEntryPoint = value; }
        }

        /// <summary>
        /// The path is CommonApplicationData, then the Caltario subfolder, then
        /// AutoUpdaterConfig.xml.
        /// </summary>
        private static string GetAutoUpdaterConfigFilename()
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            var caltarioFolder = Path.Combine(appData, "Caltario");
            return Path.Combine(caltarioFolder, "AutoUpdaterConfig.xml");
        }

        public static AutoUpdaterConfig Load()
        {
            var xs = new XmlSerializer(typeof(AutoUpdaterConfig));
            // File.OpenRead throws if the file does not exist. With DTDs prohibited, a DOCTYPE in
            // the file makes the reader throw an XmlException, and nothing external is resolved.
            using (var file = File.OpenRead(GetAutoUpdaterConfigFilename()))
            using (var reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (AutoUpdaterConfig)xs.Deserialize(reader);
            }
        }
    }
}
