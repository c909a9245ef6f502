/*
 * Keeps a fixed set of named Guid values as public static fields, plus a helper that turns any
 * Guid into a lowercase, hyphenated string. The static initializer sets the fields on first access
 * to the class. Nothing in the class reads the fields itself. ToVerboseForm works on whatever Guid
 * it is given, not only on these.
 */
using System;

namespace galraRix
{
    internal class BrandingGuids
    {
        /// <summary>
        /// Each value is parsed from its string once, during type initialization. The letter case
        /// in these strings does not affect the resulting Guid, and equality compares the 128-bit
        /// value, not the text.
        /// </summary>
        public static Guid VirtualDrive = new Guid("B8EE691A-72C5-45aa-AF90-5321CD3D69C2");
        public static Guid ContextMenu = new Guid("C4C6D994-78A9-4abf-ABAE-746596E7061D");
        public static Guid SynchronizedOverlay = new Guid("E4278CA1-4AA1-43af-890B-3F129053271E");
        public static Guid SynchronizationPendingOverlay = new Guid("12F97B40-3E48-41a6-9452-355FA8102991");
        public static Guid IB24Marker = new Guid("EFD45389-C6A2-4e5b-9143-88BDF1F04280");
        public static Guid IB24ColumnProvider = new Guid("9CEA020E-E7B4-4f00-BFD4-84C5EDD31C3A");
        public static Guid IB24ShellView = new Guid("5B90399A-8572-4f9b-B7B4-B797F3A6D9B3");
        public static Guid QuickLaunchShortcut = new Guid("F940E895-8709-4e11-BEEB-E54CDE80C4E2");

        public static Guid AppDataCaltario = new Guid("61928D91-C389-432f-938D-0C80624817C7");
        public static Guid AppDataCaltarioOther = new Guid("08B36E5F-3FA4-4850-8FD6-5356A924A905");

        public static Guid PendingTransfers = new Guid("A90EE9FB-703B-47e6-A739-747DA2B20453");
        public static Guid ExecuteLocally = new Guid("85F12FE4-53DF-4995-AFFD-CA035E827D15");

        public static Guid ProgramFilesCaltario = new Guid("87799AC2-BDC6-4e26-9A31-05B3220550F1");
        public static Guid ProgramFilesCaltarioProduct = new Guid("AAAC7CBB-B4E7-4ec9-BB7A-168A5F48FB4B");

        public static Guid ExecAndDlls = new Guid("BC40C95D-E28E-4d9c-9BE8-6F2572B746FF");
        public static Guid Dlls32 = new Guid("62CBE62F-78D8-49d0-885D-E7CFD1B7F52F");
        public static Guid Dlls64 = new Guid("75569B60-C3B4-447a-BD26-891FFFEA6689");
        public static Guid Service = new Guid("BCAB24EF-1FD5-4ea5-9B61-99DB2E64E6BD");
        public static Guid AutoUpdater = new Guid("63C5DEDF-92E9-4e24-B319-A8AF43FC9C59");
        public static Guid Shell64 = new Guid("1A2ABB72-E169-42e0-8C34-8BC72002BC53");

        public static Guid Shell32 = new Guid("35DD7003-B192-4025-AA3C-8C4D38178F5D");
        public static Guid Starters = new Guid("BC17FFB0-1C75-402f-9B30-B0C92BC1F269");
        public static Guid GacProgramFiles = new Guid("0B38E28C-7F05-44d6-AD21-41D5F883589F");

        public static Guid ApiComTlb = new Guid("1F8F69E0-A580-4370-A043-B1938CC21450");
        public static Guid ApiComRegasm = new Guid("70200EB9-B36A-4ebb-BDAD-36F893C6FB22");
        public static Guid ApiGac = new Guid("60D35DED-5A2C-4580-A32A-DC8F69788FE0");

        public static Guid DesktopAppShortcut = new Guid("5E0340E8-5BDF-44c6-A4B8-F04D50B6934A");
        public static Guid DesktopVDShortcut = new Guid("AA432830-3FDC-43a4-9416-9B749D04C0C0");
        public static Guid MenuStartShortcut = new Guid("BACD67A0-774E-4e7b-BA98-E518D111C981");

        public static Guid OverlayEntries = new Guid("C93E5D5C-3363-42dd-9118-CFD199BF7596");
        public static Guid RegistryApplicationSettings = new Guid("BDE083BB-CE2B-4217-8AE6-4F631F638391");
        public static Guid Autorun = new Guid("F4F8DFBE-EBB5-49dd-8E9E-7EB1E58215C6");
        public static Guid UpgradeCode = new Guid("E6341D62-0F32-4a52-AE56-3BC9DFC2D633");

        public static Guid ApiInterface = new Guid("70E9459B-7D93-441d-A12C-019F2A640C01");
        public static Guid ApiFactoryInterface = new Guid("E431F282-A208-4a56-A23B-1C39B1AB4045");
        public static Guid ApiFactory = new Guid("DBC495A4-7E34-4a99-A1DD-AE5C1E53EDAB");
        public static Guid ApiSecuredInterfaceFactory = new Guid("2D532F1F-A704-460c-BCE9-4FFF2B94985B");

        public static Guid INetItemInfo = new Guid("0B485A55-3AB6-4d36-B31F-741E225B7520");
        public static Guid NetFolderInfo = new Guid("CD27A4FA-18C4-4b90-97A7-DF6C017F738F");
        public static Guid NetFileInfo = new Guid("C30E2116-196F-4d04-8C9B-F427EB399109");

        public static Guid IFileVersion = new Guid("C2E606B8-EB5C-436c-9C8C-36ECEC465A75");
        public static Guid FileVersion = new Guid("0B3EA873-2929-43c3-80AB-02D8CA76F8DC");
        public static Guid ApiWrapper = new Guid("A582297A-07E0-4f8b-BBEB-1AD29CFF2E9F");

        /// <summary>
        /// Builds the 8-4-4-4-12 hyphenated layout by slicing the 32-digit "N" string, so the hex
        /// letters always come out in lowercase. For example, VirtualDrive is declared in uppercase
        /// but is returned in lowercase.
        /// </summary>
        public static string ToVerboseForm(Guid g)
        {
            // "N" gives exactly 32 hex digits with no hyphens or braces, so every Substring offset
            // below is always in range.
            var s = g.ToString("N");
            // The slices start at 0, 8, 12, 16, 18 and 20 through 30, and the format joins them
            // into groups of 8, 4, 4, 4 and 12. For example, N string
            // "0123456789abcdef0123456789abcdef" becomes "01234567-89ab-cdef-0123-456789abcdef".
            return string.Format("{0}-{1}-{2}-{3}{4}-{5}{6}{7}{8}{9}{10}", s.Substring(0, 8), s.Substring(8, 4),
                                 s.Substring(12, 4), s.Substring(16, 2), s.Substring(18, 2), s.Substring(20, 2), s.Substring(22, 2),
                                 s.Substring(24, 2), s.Substring(26, 2), s.Substring(28, 2), s.Substring(30, 2));
        }
    }
}
