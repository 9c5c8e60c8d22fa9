/*
 * Collects SNMP OIDs for XT element and XT server agents, built when the type initializes by
 * prefixing two private root strings, plus a few integer limits. The class is internal to its
 * assembly and has only an empty constructor. Every OID string is private, so only the public
 * limits are reachable from other types. Column OIDs end in a dot so that a row index can be
 * appended.
 */
namespace XNetMonitorDLL.TorbetorXserver
{
    /// <summary>
    /// Provides management of hardware, network and audio/video
    /// functions on TORBETOR XT servers.
    /// </summary>
    class CTorbetorElementXtMib
    {
        public CTorbetorElementXtMib()
        { }

        private static int S_MaxCode_i = 55;

        /// <summary>
        /// These public limits are mutable static ints that any code in the assembly can change at
        /// runtime. Nothing here ties them to the OID strings or checks an index against them.
        /// </summary>
        public static int S_MaxRaid_i = 3;

        public static int S_MaxDisk_i = 15;

        public static int S_MaxController_i = 6;

        public static int S_MaxSignal_i = 2;

        public static int S_MaxChn = 6;

        /// <summary>
        /// Static field initializers run in textual order, so each root must stay above the fields
        /// that interpolate it; if a root were moved below them it would still be null when read,
        /// and the derived OIDs would lose their prefix.
        /// </summary>
        private static string S_OIDRootElementMib = "1.3.6.1.4.1.5353.2.1.";

        /// <summary>
        /// Interpolated once when the type initializes: the root plus 1.1 gives
        /// 1.3.6.1.4.1.5353.2.1.1.1. The fields are not readonly, and reassigning the root later
        /// does not rebuild this value.
        /// </summary>
        private static string S_OIDElType = $"{S_OIDRootElementMib}1.1";

        private static string S_OIDElState = $"{S_OIDRootElementMib}1.5";

        private static string S_OIDElSn = $"{S_OIDRootElementMib}1.3";

        private static string S_OIDElSoftwareRev = $"{S_OIDRootElementMib}1.4";

        private static string S_OIDAgentSoftRevision = $"{S_OIDRootElementMib}3.3";

        /// <summary>
        /// Column prefix: appending signal index 1 gives 1.3.6.1.4.1.5353.2.1.4.1.1.2.1.
        /// </summary>
        private static string S_OIDIoSignalAlias = $"{S_OIDRootElementMib}4.1.1.2.";

        private static string S_OIDIoSignalType = $"{S_OIDRootElementMib}4.1.1.3.";

        private static string S_OIDIoSignalState = $"{S_OIDRootElementMib}4.1.1.4.";

        /// <summary>
        /// Second root, for XT server objects; the ordering rule above applies to every field that
        /// interpolates it.
        /// </summary>
        private static string S_OIDRootXtMib = "1.3.6.1.4.1.5353.3.1.";

        private static string S_OIDAsRedundantPsu = $"{S_OIDRootXtMib}1.2";

        /// <summary>
        /// The root plus 2.1.1.2. gives 1.3.6.1.4.1.5353.3.1.2.1.1.2., to which the caller appends
        /// an interface index.
        /// </summary>
        private static string S_OIDConIpAddress = $"{S_OIDRootXtMib}2.1.1.2.";

        private static string S_OIDConIpMask = $"{S_OIDRootXtMib}2.1.1.3.";

        private static string S_OIDConDefGateway = $"{S_OIDRootXtMib}2.1.1.4.";

        private static string S_OIDConController = $"{S_OIDRootXtMib}2.2.1.3.";

        private static string S_OIDConState = $"{S_OIDRootXtMib}2.2.1.4.";

        /// <summary>
        /// Scalars in this class carry no .0 instance suffix, unlike the MIB_XSERVER scalars, which
        /// all end in .0.
        /// </summary>
        private static string S_OIDAvNbInChannel = $"{S_OIDRootXtMib}3.1";

        private static string S_OIDAvNbOutChannel = $"{S_OIDRootXtMib}3.2";

        private static string S_OIDAvNbAudioChannel = $"{S_OIDRootXtMib}3.3";

        private static string S_OIDAv3DMode = $"{S_OIDRootXtMib}3.4";

        private static string S_OIDChnDescr = $"{S_OIDRootXtMib}3.5.1.2.";

        private static string S_OIDChnCodecFormat = $"{S_OIDRootXtMib}3.5.1.3.";

        private static string S_OIDChnCompBitRate = $"{S_OIDRootXtMib}3.5.1.4.";

        private static string S_OIDChnVideoStandard = $"{S_OIDRootXtMib}3.5.1.5.";

        private static string S_OIDChnScanLines = $"{S_OIDRootXtMib}3.5.1.6.";

        private static string S_OIDChnScanMode = $"{S_OIDRootXtMib}3.5.1.7.";

        private static string S_OIDChnState = $"{S_OIDRootXtMib}3.5.1.8.";

        private static string S_OIDChnRecTimeToDiskFull = $"{S_OIDRootXtMib}3.5.1.9.";

        private static string S_OIDChnTimeCode = $"{S_OIDRootXtMib}3.5.1.12.";

        private static string S_OIDXNeNumber = $"{S_OIDRootXtMib}4.1";

        private static string S_OIDXNetName = $"{S_OIDRootXtMib}4.2";

        private static string S_OIDXNetSpeed = $"{S_OIDRootXtMib}4.3";

        private static string S_OIDXNetType = $"{S_OIDRootXtMib}4.4";

        private static string S_OIDXNetClipEdit = $"{S_OIDRootXtMib}4.5";

        private static string S_OIDXNetNbLocalClip = $"{S_OIDRootXtMib}4.6";

        private static string S_OIDXNetNbLocalClipState = $"{S_OIDRootXtMib}4.8";

        private static string S_OIDXNetNbNetClip = $"{S_OIDRootXtMib}4.9";

        private static string S_OIDXNetDbState = $"{S_OIDRootXtMib}4.10";

        private static string S_OIDXNetConState = $"{S_OIDRootXtMib}4.11";

        private static string S_OIDXNetTrafficState = $"{S_OIDRootXtMib}4.12";

        private static string S_OIDStrType = $"{S_OIDRootXtMib}5.1";

        private static string S_OIDStrNominalcap = $"{S_OIDRootXtMib}5.3";

        private static string S_OIDStrRemaincap = $"{S_OIDRootXtMib}5.4";

        private static string S_OIDStrCapStatus = $"{S_OIDRootXtMib}5.6";

        private static string S_OIDStrRedundantPsu = $"{S_OIDRootXtMib}5.7";

        private static string S_OIDStrFans = $"{S_OIDRootXtMib}5.8";

        private static string S_OIDStrThermal = $"{S_OIDRootXtMib}5.9";

        /// <summary>
        /// RAID column prefixes: appending RAID index 1 here gives 1.3.6.1.4.1.5353.3.1.5.10.1.2.1.
        /// </summary>
        private static string S_OIDStrRaidRebuild = $"{S_OIDRootXtMib}5.10.1.2.";

        private static string S_OIDStrRaidReadRetry = $"{S_OIDRootXtMib}5.10.1.3.";

        private static string S_OIDStrRaidReadFailed = $"{S_OIDRootXtMib}5.10.1.4.";

        private static string S_OIDStrRaidWriteRetry = $"{S_OIDRootXtMib}5.10.1.5.";

        private static string S_OIDStrRaidWriteFailed = $"{S_OIDRootXtMib}5.10.1.6.";

        /// <summary>
        /// Disk columns are declared out of column order (6, 4, 8, 7, 3, 5); this is harmless
        /// because each one depends only on the root above.
        /// </summary>
        private static string S_OIDStrDskCapacity = $"{S_OIDRootXtMib}5.11.1.6.";

        private static string S_OIDStrDskSN = $"{S_OIDRootXtMib}5.11.1.4.";

        private static string S_OIDStrDskState = $"{S_OIDRootXtMib}5.11.1.8.";

        private static string S_OIDStrDskTemperature = $"{S_OIDRootXtMib}5.11.1.7.";

        private static string S_OIDStrDskModel = $"{S_OIDRootXtMib}5.11.1.3.";

        private static string S_OIDStrDskRevLevel = $"{S_OIDRootXtMib}5.11.1.5.";
    }
}
