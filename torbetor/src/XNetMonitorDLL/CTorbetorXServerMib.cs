/*
 * Keeps OID strings and integer limits for XSERVER and XT agents as private static fields of a
 * class with an empty constructor, which MIB_XSERVER extends. Strings ending in a dot are column
 * prefixes to which a row index is appended; the others name a node as written, with no .0 suffix.
 */
namespace XNetMonitorDLL
{
    using torbetor.services.xnetmonitor.evsserver;

    /// <summary>
    /// TORBETOR XSERVER Provides management of hardware, network, audio/video and storage on XSERVER systems.
    /// </summary>
    public class CTorbetorXServerMib
    {
        public CTorbetorXServerMib()
        { }


        private static int S_NbMaxBoards = 20;

        private static int S_XsrvMaxCode_i = 55;

        /// <summary>
        /// Written out in full rather than derived: with board index 1 appended it reads
        /// 1.3.6.1.4.1.5353.3.2.1.1.1.1.3.1, under the SrvHardware prefix of MIB_XSERVER, so
        /// changing either one leaves the other as it was.
        /// </summary>
        private static string S_OIDHardBoardName = "1.3.6.1.4.1.5353.3.2.1.1.1.1.3.";

        private static string S_OIDHardBoardVersion = "1.3.6.1.4.1.5353.3.2.1.1.1.1.4.";

        private static string S_OIDXsrvAsAdminState = "1.3.6.1.4.1.5353.3.2.2.1.1";

        private static string S_OIDXsrvAsCodDescr = "1.3.6.1.4.1.5353.3.2.2.1.3.1.2.";

        private static string S_OIDXsrvAsCodNumber = "1.3.6.1.4.1.5353.3.2.2.1.3.1.3.";

        private static string S_OIDXsrvAsLogExtractionState = "1.3.6.1.4.1.5353.3.2.2.1.2";

        private static string S_OIDXsrvXNetNbLocalClipThreshold = "1.3.6.1.4.1.5353.3.2.2.3.8";

        private static string S_OIDXsrvStrRemaincapWarning = "1.3.6.1.4.1.5353.3.2.1.4.3";
        private static int S_XtMaxCode_i = 40;

        /// <summary>
        /// Same literal start as the element root in CTorbetorElementXtMib followed by 2.1.1.3.,
        /// but not built from it.
        /// </summary>
        private static string S_OIDElModuleName = "1.3.6.1.4.1.5353.2.1.2.1.1.3.";

        private static string S_OIDElModuleVersion = "1.3.6.1.4.1.5353.2.1.2.1.1.4.";

        private static string S_OIDXtAsAdminState = "1.3.6.1.4.1.5353.3.1.1.1";

        private static string S_OIDXtAsCodDescr = "1.3.6.1.4.1.5353.3.1.1.3.1.2.";

        private static string S_OIDXtAsCodNumber = "1.3.6.1.4.1.5353.3.1.1.3.1.3.";

        private static string S_OIDXtAsLogExtractionState = "1.3.6.1.4.1.5353.3.1.1.4";

        private static string S_OIDXtXNetNbLocalClipThreshold = "1.3.6.1.4.1.5353.3.1.4.7";

        private static string S_OIDXtStrRemaincapWarning = "1.3.6.1.4.1.5353.3.1.5.5";
        private static string S_OIDxtsMtpcHddFreeKBytes = "1.3.6.1.4.1.5353.6.1.2.3";
    }
}
