/*
 * Publishes the XSERVER SNMP OID tree as public static strings grouped by section: hardware,
 * connections, audio/video, storage, system, server state, configuration, XNet, GigE and version
 * management. Apart from three literal roots, each string is built when the type initializes by
 * interpolating onto a root or a section prefix. The class derives from CTorbetorXServerMib but
 * adds only its own static members, so the base's private OIDs stay out of reach here. Strings
 * ending in .0 can be queried as written. Strings ending in a dot are prefixes: either section
 * nodes used to build others, or table columns that need a row index appended.
 */
namespace XNetMonitorDLL.TorbetorXserver
{
    using XNetMonitorDLL;

    /// <summary>
    /// Provides management of hardware, network, audio/video and storage on TORBETOR XSERVER
    /// </summary>
    public class MIB_XSERVER : CTorbetorXServerMib
    {
        public MIB_XSERVER()
        { }


        /// <summary>
        /// Public mutable limits, with nothing here checking an index against them.
        /// CTorbetorElementXtMib has its own fields with the same names; there S_MaxRaid_i,
        /// S_MaxDisk_i, S_MaxController_i and S_MaxChn hold 3, 15, 6 and 6 instead.
        /// </summary>
        public static int S_MaxSignal_i = 2;

        public static int S_MaxEncl_i = 5;

        public static int S_MaxRaid_i = 16;

        public static int S_MaxDisk_i = 108;

        public static int S_MaxController_i = 8;

        public static int S_MaxInstalledVersions_i = 10;

        public static int S_MaxRec = 12;

        public static int S_MaxPlayer = 12;
        public static int S_MaxChn = 12;

        /// <summary>
        /// Declaration order matters: static initializers run top to bottom, so each root and
        /// section prefix sits above the fields that interpolate it. Values are fixed when the type
        /// initializes, so later assignments to a root or prefix do not reach the derived strings.
        /// </summary>
        public static string RootElementSrvMib = "1.3.6.1.4.1.5353.3.2.1.";

        public static string SrvHardware = $"{RootElementSrvMib}1.";

        /// <summary>
        /// SrvHardware is the root plus 1., so this reads 1.3.6.1.4.1.5353.3.2.1.1.2.0.
        /// </summary>
        public static string HardRedundantPsu = $"{SrvHardware}2.0";



        public static string SrvConnections = $"{RootElementSrvMib}2.";

        /// <summary>
        /// Two prefixes deep: SrvConnections is the root plus 2., which gives
        /// 1.3.6.1.4.1.5353.3.2.1.2.1.1.2.; appending interface index 3 gives the instance ending
        /// in 1.1.2.3.
        /// </summary>
        public static string ConIpAddress = $"{SrvConnections}1.1.2.";

        public static string ConIpMask = $"{SrvConnections}1.1.3.";

        public static string ConDefGateway = $"{SrvConnections}1.1.4.";

        public static string ConEthOperStatus = $"{SrvConnections}1.1.5.";

        public static string ConEthPhysIfType = $"{SrvConnections}1.1.6.";

        public static string ConIfPhysAddress = $"{SrvConnections}1.1.7.";

        /// <summary>
        /// Columns of a second connections table, under entry node 2.1 rather than the 1.1 used by
        /// the address columns above.
        /// </summary>
        public static string ConType = $"{SrvConnections}2.1.2.";

        public static string ConCtrNumber = $"{SrvConnections}2.1.3.";

        public static string ConController = $"{SrvConnections}2.1.4.";

        public static string ConState = $"{SrvConnections}2.1.5.";

        public static string SignalAlias = $"{SrvConnections}3.1.2.";

        public static string SignalType = $"{SrvConnections}3.1.3.";

        public static string SignalState = $"{SrvConnections}3.1.4.";



        public static string SrvAudioVideo = $"{RootElementSrvMib}3.";

        /// <summary>
        /// Scalar: SrvAudioVideo plus 1.0 gives 1.3.6.1.4.1.5353.3.2.1.3.1.0, usable without an
        /// index.
        /// </summary>
        public static string AvNbInChannel = $"{SrvAudioVideo}1.0";

        public static string AvNbOutChannel = $"{SrvAudioVideo}2.0";

        public static string AvNbAudioChannel = $"{SrvAudioVideo}3.0";

        /// <summary>
        /// Channel columns all share SrvAudioVideo plus 4.1., then a column number, then an
        /// appended channel index. For example, ChnState for channel 2 reads
        /// 1.3.6.1.4.1.5353.3.2.1.3.4.1.13.2.
        /// </summary>
        public static string AvChnDescr = $"{SrvAudioVideo}4.1.2.";

        public static string AvChnCfg = $"{SrvAudioVideo}4.1.3.";

        public static string ChnIntraVideoCodec = $"{SrvAudioVideo}4.1.4.";

        public static string ChnVideoEncodBitDepth = $"{SrvAudioVideo}4.1.5.";

        public static string ChnIntraVideoBitRate = $"{SrvAudioVideo}4.1.6.";

        public static string ChnVideoStandard = $"{SrvAudioVideo}4.1.7.";

        public static string ChnInterlaced = $"{SrvAudioVideo}4.1.8.";

        public static string ChnVideoSystem = $"{SrvAudioVideo}4.1.9.";

        public static string ChnRecTimeToDiskFull = $"{SrvAudioVideo}4.1.10.";

        public static string ChnLtcTimeCode = $"{SrvAudioVideo}4.1.11.";

        public static string ChnUserTimeCode = $"{SrvAudioVideo}4.1.12.";

        public static string ChnState = $"{SrvAudioVideo}4.1.13.";

        public static string ChnPrimaryCtrl = $"{SrvAudioVideo}4.1.14.";

        public static string ChnSecondaryCtrl = $"{SrvAudioVideo}4.1.15.";

        public static string ChnCtrlMode = $"{SrvAudioVideo}4.1.16.";

        public static string ChnOsdCtrl = $"{SrvAudioVideo}4.1.17.";

        public static string ChnRecShare = $"{SrvAudioVideo}4.1.18.";

        public static string ChnLongGopVideoCodec = $"{SrvAudioVideo}4.1.20.";

        public static string ChnLongGopVideoBitRate = $"{SrvAudioVideo}4.1.21.";

        public static string ChnLowResVideoCodec = $"{SrvAudioVideo}4.1.23.";

        public static string ChnLowResVideoBitRate = $"{SrvAudioVideo}4.1.24.";

        public static string ChnType = $"{SrvAudioVideo}4.1.27.";

        public static string ChnWiringType = $"{SrvAudioVideo}4.1.28.";

        public static string Chn3DUsage = $"{SrvAudioVideo}4.1.29.";

        public static string ChnSlsmType = $"{SrvAudioVideo}4.1.30.";

        public static string ChnTwinRecUsage = $"{SrvAudioVideo}4.1.31.";



        public static string SrvStorage = $"{RootElementSrvMib}4.";

        #region public static string Storage

        /// <summary>
        /// Storage scalars sit directly under SrvStorage with .0 appended, e.g.
        /// 1.3.6.1.4.1.5353.3.2.1.4.1.0.
        /// </summary>
        public static string StrNominalcap = $"{SrvStorage}1.0";

        public static string StrRemaincap = $"{SrvStorage}2.0";

        public static string StrCapStatus = $"{SrvStorage}4.0";

        public static string StrType = $"{SrvStorage}5.0";

        public static string StrNbEnclosure = $"{SrvStorage}7.0";

        public static string StrNbRaid = $"{SrvStorage}8.0";

        public static string StrRaidType = $"{SrvStorage}9.0";

        public static string StrNbDisk = $"{SrvStorage}10.0";

        /// <summary>
        /// Enclosure table prefix. Its columns add entry node 1 and a column number, then take an
        /// enclosure index, so StrEncType with index 1 reads 1.3.6.1.4.1.5353.3.2.1.4.11.1.2.1.
        /// </summary>
        public static string SrvStorageEncl = $"{SrvStorage}11.";

        public static string StrEncType = $"{SrvStorageEncl}1.2.";

        public static string StrEncRedundantPsu = $"{SrvStorageEncl}1.5.";

        public static string StrEncFans = $"{SrvStorageEncl}1.6.";

        public static string StrEncThermal = $"{SrvStorageEncl}1.7.";

        public static string SrvStorageRaid = $"{SrvStorage}12.";

        /// <summary>
        /// StrRaidIndex gives 1.3.6.1.4.1.5353.3.2.1.4.12.1.1.; the other RAID columns differ only
        /// in the last number before the appended index.
        /// </summary>
        public static string StrRaidIndex = $"{SrvStorageRaid}1.1.";

        public static string StrRaidStatus = $"{SrvStorageRaid}1.2.";

        public static string StrRaidRebuildProgress = $"{SrvStorageRaid}1.3.";

        public static string StrRaidReadRetry = $"{SrvStorageRaid}1.4.";

        public static string StrRaidReadFailed = $"{SrvStorageRaid}1.5.";

        public static string StrRaidWriteRetry = $"{SrvStorageRaid}1.6.";

        public static string StrRaidWriteFailed = $"{SrvStorageRaid}1.7.";

        public static string SrvStorageDisk = $"{SrvStorage}13.";

        public static string StrDskEnclIndex = $"{SrvStorageDisk}1.2.";

        public static string StrDskEnclLabel = $"{SrvStorageDisk}1.3.";

        public static string StrDskRaidIndex = $"{SrvStorageDisk}1.4.";

        public static string StrDskModel = $"{SrvStorageDisk}1.5.";

        public static string StrDskSN = $"{SrvStorageDisk}1.6.";

        public static string StrDskRevLevel = $"{SrvStorageDisk}1.7.";

        public static string StrDskCapacity = $"{SrvStorageDisk}1.8.";

        public static string StrDskTemperature = $"{SrvStorageDisk}1.9.";

        public static string StrDskState = $"{SrvStorageDisk}1.10.";

        public static string StrLoopRec = $"{SrvStorage}14.0";

        public static string StrRecMode = $"{SrvStorage}15.0";

        public static string StrFieldCounter = $"{SrvStorage}16.0";

        public static string StrFieldCounterStatus = $"{SrvStorage}17.0";

        #endregion


        /// <summary>
        /// System section: the root plus 5., with scalars ending in .0.
        /// </summary>
        public static string SrvSystem = $"{RootElementSrvMib}5.";

        public static string OsRemaincap = $"{SrvSystem}2.0";

        public static string OsCapStatus = $"{SrvSystem}4.0";

        public static string OsRamCap = $"{SrvSystem}5.0";



        /// <summary>
        /// Second root, for server application objects. The base class's S_OIDXsrvAs and
        /// S_OIDXsrvXNet strings sit under this same literal prefix but are written out separately.
        /// </summary>
        public static string RootElementXsrvMib = "1.3.6.1.4.1.5353.3.2.2.";

        public static string AuxState = $"{RootElementXsrvMib}1.";

        /// <summary>
        /// AuxState plus 4.0 gives 1.3.6.1.4.1.5353.3.2.2.1.4.0. Nodes 1 and 2 under AuxState are
        /// the base's admin and log-extraction OIDs, which carry no .0.
        /// </summary>
        public static string FacilityName = $"{AuxState}4.0";


        public static string XSrvCfg = $"{RootElementXsrvMib}2.";

        public static string CfgMode = $"{XSrvCfg}1.0";

        public static string CfgTimeSyncCfg = $"{XSrvCfg}2.0";

        public static string CfgTimeSyncPeriod = $"{XSrvCfg}3.0";

        public static string CfgClipDefCopyMode = $"{XSrvCfg}5.0";

        public static string CfgDualLsmMode = $"{XSrvCfg}6.0";



        public static string XSrvXNet = $"{RootElementXsrvMib}3.";

        public static string XNeNumber = $"{XSrvXNet}1.0";

        public static string XNetName = $"{XSrvXNet}2.0";

        public static string XNetSpeed = $"{XSrvXNet}3.0";

        public static string XNetTypeCfg = $"{XSrvXNet}4.0";

        public static string XNetTypeOp = $"{XSrvXNet}5.0";

        public static string XNetClipEdit = $"{XSrvXNet}6.0";

        /// <summary>
        /// Node 8 under XSrvXNet, skipped between 7.0 and 9.0 here, is the base's
        /// S_OIDXsrvXNetNbLocalClipThreshold, written without .0.
        /// </summary>
        public static string XNetNbLocalClip = $"{XSrvXNet}7.0";

        public static string XNetNbLocalClipState = $"{XSrvXNet}9.0";

        public static string XNetNbNetClip = $"{XSrvXNet}10.0";

        public static string XNetDbState = $"{XSrvXNet}11.0";

        public static string XNetConState = $"{XSrvXNet}12.0";

        public static string XNetTrafficState = $"{XSrvXNet}13.0";




        /// <summary>
        /// GigE section: the second root plus 4., holding two scalars.
        /// </summary>
        public static string XSrvGigE = $"{RootElementXsrvMib}4.";

        public static string GigEOpenConn = $"{XSrvGigE}1.0";

        public static string GigEMaxConn = $"{XSrvGigE}2.0";



        /// <summary>
        /// Third root; in this class only the two version fields below use it, and the base's
        /// S_OIDxtsMtpcHddFreeKBytes also sits under it as a literal.
        /// </summary>
        public static string RootXServerExprMib = "1.3.6.1.4.1.5353.6.1.";

        public static string ExprRemoveVersion = $"{RootXServerExprMib}2.4.0";

        /// <summary>
        /// Column prefix: appending row index 1 gives 1.3.6.1.4.1.5353.6.1.2.5.1.2.1.
        /// </summary>
        public static string ExprVersionName = $"{RootXServerExprMib}2.5.1.2.";
    }
}
