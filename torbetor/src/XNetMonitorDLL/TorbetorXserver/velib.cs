/*
 * Declares value sets and record structs for server, channel, codec, signal and network settings,
 * all internal except VERSION_ENTRY. Most enums set Unknown or their first member to 1 and number
 * later members by position, so a default value of 0 names no member. Several enums share member
 * names but not numbers with each other or with TalraVio.ServerDataTool types, so values moving
 * between them must be matched by name.
 */
using System.Reflection;

namespace XNetMonitorDLL.TorbetorXserver
{
    /// <summary>
    /// Pairs a signal alias with its SignalType and SignalState; a default instance has a null
    /// alias and both enum fields at 0, which neither enum names.
    /// </summary>
    struct AVSIGNAL_ENTRY
    {
        public string Alias_s;
        public SignalType Type_e;
        public SignalState State_e;
    };

    /// <summary>
    /// Explicit, non-contiguous codes declared out of numeric order, e.g. AVCUltra 44 before
    /// AVCIntra50 31; numbers such as 16, 18 to 20 and 24 to 29 are unnamed, and NotApplicable and
    /// Unknown sit at 199 and 200.
    /// </summary>
    enum Codec
    {
        SDMjpegStd = 1,
        IMX30 = 2,
        IMX40 = 3,
        IMX50 = 4,
        HDMjpegTorbetor = 5,
        HDMjpegStd = 6,
        SDMjpegLowRes = 7,
        AvidDNxHD8bLow = 8,
        AvidDNxHD8bHigh = 9,
        AvidDNxHD10bHigh = 10,
        SDMPEG2Intra = 11,
        HDMPEG2Intra = 12,
        HDMJPEG4BandesMSBF = 13,
        AppleProRes422 = 14,
        AppleProRes422HQ = 15,
        AppleProRes422LT = 17,
        DVCPRO = 21,
        DVCPRO50 = 22,
        DVCPROHD = 23,
        AVCIntra100 = 30,
        AVCUltra = 44,
        AVCIntra50 = 31,
        XAVCIntra100 = 34,
        HdXdCam = 32,
        LowResSDMjpegStd = 33,
        NotApplicable = 199,
        Unknown = 200
    };


    /// <summary>
    /// Unknown is 1 and the next twelve members count up from it, so MJPEG_TORBETOR is 2 and
    /// DVCPRO_HD 13; the DNxHR members restart at 41 (SQ 41, HQ 42, HQX 43) and BetaCodec is 64.
    /// </summary>
    enum CodecType
    {
        Unknown = 1,
        MJPEG_TORBETOR,
        MJPEG_Std,
        MJPEG_Proxy,
        MPEG2_IField,
        MPEG2_IFrame,
        IMX,
        Avid_DNxHD_Lo,
        Avid_DNxHD_Hi,
        ProRes422,
        ProRes422_HQ,
        DVCPRO_50,
        DVCPRO_HD,
        AvidDNxHRSQ = 41,
        AvidDNxHRHQ,
        AvidDNxHRHQX,
        BetaCodec = 64
    }

    enum DualLink3DMode
    {
        Unknown = 1,
        On,
        Off
    };

    /// <summary>
    /// Starts at 0, unlike TorbetorPrdtState, and places Idling at 5, so Running is 1 here but 2
    /// there.
    /// </summary>
    enum TorbetorElState
    {
        Unknown = 0,
        Running = 1,
        InMaintenance = 2,
        Faulty = 3,
        Disabled = 4,
        Idling = 5,
        Initializing = 6,
        Resetting = 7,
        Halted = 8
    }

    enum FansState
    {
        Unknown = 1,
        NoFans = 2,
        FansOk = 3,
        Fan1Fault = 4,
        Fan2Fault = 5
    }

    enum InterlacedMode
    {
        Unknown = 1,
        Interlaced,
        Progressive
    }

    /// <summary>
    /// Same shape as AVSIGNAL_ENTRY but typed with the IoSignal enums.
    /// </summary>
    struct sIoSignalEntry
    {
        public string m_SignalAlias_s;
        public IoSignalType m_SignalType_e;
        public IoSignalState m_SignalState_e;
    }

    enum IoSignalState
    {
        Unknown = 1,
        NotDetected = 2,
        Detected = 3,
        Degraded = 4,
        IncorrectFormat = 5,
        Failure = 6
    }

    enum IoSignalType
    {
        IoSignalType_Unknown = 1,
        IoSignalType_ReferenceIn = 2,
        IoSignalType_LtcIn = 3,
        IoSignalType_SdtiInOut = 4
    }

    enum NetTypeCfg
    {
        Unknown = 1,
        Client,
        Server,
        Master,
        NotApplicable
    };

    /// <summary>
    /// Same names as NetTypeCfg in a different order: Client is 2 there but 3 here, so converting
    /// with an integer cast changes the meaning.
    /// </summary>
    enum NetTypeOp
    {
        Unknown = 1,
        NotApplicable,
        Client,
        Server,
        Master
    };

    enum RecordingMode
    {
        Unknown = 1,
        Global,
        PerChannel
    }
    /// <summary>
    /// Na, not Unknown, takes 1 here; Unknown is 2.
    /// </summary>
    enum ScanMode
    {
        Na = 1,
        Unknown,
        Other,
        Progressive,
        Interlaced
    };

    enum ServerType
    {
        Unknown = 1,
        XT2_6U,
        XT2_4U,
        XL2_6U,
        XS_5U
    };

    enum SignalState
    {
        Unknown = 1,
        Valid,
        Corrupted,
        Missing
    };

    enum SignalType
    {
        Unknown = 1,
        RefInBlackBurst,
        RefInTriLevel,
        LtcIn,
        VideoIn,
        AudioAnalogIn,
        AudioAESIn,
        AudioEmbedIn
    };

    enum StrType
    {
        Unknown = 1,
        Internal,
        External
    };

    /// <summary>
    /// Pairs an integer id with a name; the only public type in this file.
    /// </summary>
    public struct VERSION_ENTRY
    {
        public int Id_i;
        public string Name_s;
    };

    enum VideoStd
    {
        Unknown = 1,
        PAL,
        NTSC,
        NTSCJ
    };

    enum XsrvAvChn3DUsage
    {
        Unknown = 1,
        Yes,
        No
    };

    enum XsrvAvChnCtrlMode
    {
        Unknown = 1,
        NotApplicable,
        Primary,
        Secondary,
        Parallel
    };

    enum XsrvAvChnOsdCtrl
    {
        Unknown = 1,
        NotApplicable,
        Main,
        Secondary
    };
    /// <summary>
    /// Numbered by position, so Slsm10X is 7 and Slsm8X 8, not following the multiplier in the
    /// name.
    /// </summary>
    enum XsrvAvChnSlsmType
    {
        Unknown = 1,
        NotApplicable,
        Slsm2X,
        Slsm3X,
        Slsm4X,
        Slsm6X,
        Slsm10X,
        Slsm8X
    }

    enum XsrvAvChnState
    {
        Unknown = 1,
        RecIdle,
        Recording,
        Idle,
        Live,
        EmptyPlaylist,
        Cueing,
        Ready,
        Playing
    };

    enum XsrvAvChnTwinRecUsage
    {
        Unknown = 1,
        Yes,
        No
    };
   enum XsrvAvChnType
    {
        Unknown = 1,
        Player,
        Recorder
    };

   enum XsrvAvChnWiringType
   {
       Unknown = 1,
       SingleLinkSdi,
       DualLinkSdi,
       DualLinkSdiTorbetor,
       ThreeGLevelA,
       ThreeGLevelB,
       ThreeGLevelBTorbetor
   };

   enum XsrvCfgMode
   {
       Unknown = 1,
       MulticamLSM,
       LsmReplayOnly,
       SportLight,
       Server,
       Spotbox,
       VideoDelay,
       TwoChannelVTR,
       XSense,
       NeXT
   }

   enum XsrvClipDefCopyMode
   {
       Unknown = 1,
       Sdti,
       GigE
   }

   enum XsrvDualLsmMode
   {
       Unknown = 1,
       NotApplicable,
       Enabled,
       Disabled
   }

   enum XsrvTimeSyncCfg
   {
       Unknown = 1,
       Yes,
       No
   }
    enum XsrvVideoEncodBitDepth {
        BitDepthUnknown = 1,
        BitDepth8Bit = 2,
        BitDepth10Bit = 3
    }

   enum XsrvVideoStd
   {
       Unknown = 1,
       SD525,
       SD625,
       HD720,
       HD1080,
       UHDTV4K
   }

   /// <summary>
   /// PAL is pinned to 3, so NTSC is 4 and the value 2 names no member.
   /// </summary>
   enum XsrvVideoSystem
   {
       Unknown = 1,
       PAL =3,
       NTSC
   }

   /// <summary>
   /// Counts up by position from Unknown 1 to 21 like TalraVio.ServerDataTool.XsvrAvChnCfg, but
   /// value 20 is named SuperMotion6xTorbetorParity here and UltraMotion6xTorbetorParity there.
   /// </summary>
   enum XsvrAvChnCfg
   {
       Unknown = 1,
       Recorder,
       Player,
       RecDualLink,
       PlayDualLink,
       Rec3DDualLink,
       Play3DDualLink,
       SuperMotion3xTorbetorParityDeprecated,
       SuperMotion3xIdenticalParity,
       SuperMotion3xTorbetorParity,
       SuperMotion2xTorbetorParity,
       Rec3D,
       Play3D,
       SuperMotion3xDualLinkTorbetorParity,
       SuperMotion2xDualLinkTorbetorParity,
       SuperMotion3x3DDualLinkTorbetorParity,
       SuperMotion2x3DDualLinkTorbetorParity,
       SuperMotion3x3DTorbetorParity,
       SuperMotion2x3DTorbetorParity,
       SuperMotion6xTorbetorParity,
       UltraMotion10xTorbetorParity
   };
}
