/*
 * Adds further native calls to the LinX bindings, together with the packed structs and enums they
 * exchange, and chooses between two native bindings according to process bitness. Each public
 * static method on LinxCsPrivateApi tests is64bits, which is computed once from IntPtr.Size. It
 * forwards its arguments unchanged to LinxCsPrivateApi32 in a 32-bit process and to
 * LinxCsPrivateApi64 otherwise, and returns the native result code as it is. Every struct uses
 * sequential layout with Pack = 1, so field order and fixed array lengths have to match the native
 * definitions byte for byte. Each struct's int-argument constructor ignores its argument; most of
 * them set defaults and allocate every ByValArray field at its SizeConst length, which default(T)
 * would leave null.
 */
using System;
using System.Runtime.InteropServices;

namespace LinxCsPrivateApi
{

    /// <summary>
    /// Holds the shared structs and enums as nested types, plus the dispatching static methods. It
    /// has no instance members.
    /// </summary>
    public class LinxCsPrivateApi
    {
        /// <summary>
        /// Evaluated once, when the class is first used. IntPtr.Size is 8 in a 64-bit process and 4
        /// in a 32-bit one, so in a 32-bit process every method below calls LinxCsPrivateApi32.
        /// </summary>
        static bool is64bits = IntPtr.Size == 8;

        #region Structure_Definitions

        /// <summary>
        /// The packed size is 144 bytes: 12 for CFG_PARAM_ID, which has three 4-byte fields, 4 for
        /// Value_U32 and 128 for pValue_C. LINX_CONFIG_PARAM_VALUES repeats this struct 16 times.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PARAM_DATA
        {
            public CFG_PARAM_ID ParamId_X;							// identify the param
            public uint Value_U32;									// value for numeric param
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] pValue_C;								// value for string param
                                                                  // Default constructor
            public PARAM_DATA(int _NotUsed_i)
            {
                // The int argument is ignored. It exists only so the struct has a constructor that
                // allocates pValue_C, since default(PARAM_DATA) leaves the array null and a
                // ByValArray field has to be allocated at its SizeConst length of 128.
                ParamId_X = new CFG_PARAM_ID();
                Value_U32 = 0;
                pValue_C = new Byte[128];
                // Writes zero into all 128 bytes, so the string value starts out as an empty,
                // NUL-terminated buffer.
                for (int Loop_i = 0; Loop_i < 128; Loop_i++)
                {
                    pValue_C[Loop_i] = 0;
                }
            }
        }


        /// <summary>
        /// In the packed layout the entries come before the count: 16 × 144 = 2304 bytes of
        /// PARAM_DATA, then NbParam_U32 at offset 2304, for 2308 bytes in all.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_CONFIG_PARAM_VALUES
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public PARAM_DATA[] pParamData_X;								// param id and associated value
            public uint NbParam_U32;												// number of param id

            // Default constructor
            public LINX_CONFIG_PARAM_VALUES(int _NotUsed_i)
            {
                // The count starts at 16, the full array length, rather than at zero.
                NbParam_U32 = 16;
                pParamData_X = new PARAM_DATA[16];
                for (int Loop_i = 0; Loop_i < 16; Loop_i++)
                {
                    // Each element needs its own PARAM_DATA(0) so that its nested pValue_C is
                    // allocated too. new PARAM_DATA[16] on its own would leave all sixteen buffers
                    // null.
                    pParamData_X[Loop_i] = new PARAM_DATA(0);
                }
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_SETLIMITS_PARAM
        {
            public LinxCsApi.LinxCsApi.LINX_TIMECODE LimitIn_X;												// logcal timecode limits in
            public LinxCsApi.LinxCsApi.LINX_TIMECODE LimitOut_X;												// logcal timecode limits out
            public uint NbMultiChannel_U32;														// number of logical channels
            /// <summary>
            /// SizeConst is tied to LinxCsApi's LINX_LOGICAL_CHANNEL_SIZE, so both the array built
            /// in the constructor and the native field length follow that one constant.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LinxCsApi.LinxCsApi.LINX_LOGICAL_CHANNEL_SIZE)]
            public LinxCsApi.LinxCsApi.LINX_LOGICAL_CHANNEL[] pMultiChannel_E;					// logical channels

            // Default constructor
            public LINX_SETLIMITS_PARAM(int _NotUsed_i)
            {
                LimitIn_X = new LinxCsApi.LinxCsApi.LINX_TIMECODE(0);
                LimitOut_X = new LinxCsApi.LinxCsApi.LINX_TIMECODE(0);
                // Starts at zero channels even though the array is fully allocated. The caller
                // fills the first entries of pMultiChannel_E and sets the count to match.
                NbMultiChannel_U32 = 0;
                pMultiChannel_E = new LinxCsApi.LinxCsApi.LINX_LOGICAL_CHANNEL[LinxCsApi.LinxCsApi.LINX_LOGICAL_CHANNEL_SIZE];

            }
        }

        /// <summary>
        /// Values run upward from 0 in declaration order: RESOURCEASSOCIATION_ADDED is 0,
        /// CONFIGCHANGED 6, REMOTECTRLCFG_CHANGED 10 and MAX 11, so inserting a member shifts every
        /// value after it. The uint base already fixes the size at 4 bytes, and ALIGNON32BITS sits
        /// at UInt32.MaxValue.
        /// </summary>
        public enum LINX_LSMTEVENTID : uint
        {
            LINX_LSMTEVENTID_RESOURCEASSOCIATION_ADDED = 0,
            LINX_LSMTEVENTID_RESOURCEASSOCIATION_REMOVED,
            LINX_LSMTEVENTID_PENDINGCLIP_UNDER_CREATION,
            LINX_LSMTEVENTID_PENDINGCLIP_UPDATED,
            LINX_LSMTEVENTID_PENDINGCLIP_CANCELED,
            LINX_LSMTEVENTID_PENDINGCLIP_SAVED,
            LINX_LSMTEVENTID_CONFIGCHANGED,
            LINX_LSMTEVENTID_CLIPLOADED,
            LINX_LSMTEVENTID_PLAYLISTLOADED,
            LINX_LSMTEVENTID_SELECTEDBANKCHANGED,
            LINX_LSMTEVENTID_REMOTECTRLCFG_CHANGED,
            LINX_LSMTEVENTID_MAX,
            LINX_LSMTEVENTID_ALIGNON32BITS = UInt32.MaxValue
        }

        public enum LINX_REMOTE_FXMODE : uint																											// Remote FxMode
        {
            LINX_REMOTE_FX_NONE = 0,																															// Remote is not in Fx Mode, simple play mode
            LINX_REMOTE_FX_MIX_WIPE,																															// Remote is in Mix/Wipe Fx mode
            LINX_REMOTE_FX_PAINT,																																// Remote is in Paint Fx Mode
            LINX_REMOTE_FX_TARGET,																																// Remote is in Target Fx Mode
            LINX_REMOTE_FX_SPLIT,																																// Remote is in Split Fx Mode
            LINX_REMOTE_FX_LOGO,																																// Remote is in Logo Fx Mode
            LINX_REMOTE_FX_OFSL,																																// Remote is in OFSL Fx Mode
            LINX_REMOTE_FX_ALIGNON32BITS = UInt32.MaxValue																								// For alignment purposes shouldn't be used
        } ;


        /// <summary>
        /// The values run 0 to 3, from NONE through KEY and LEVER to ALL. Twelve of these fill
        /// pPlayControl_E in LINX_LSMT_REMOTESTATE.
        /// </summary>
        public enum LINX_REMOTE_PLAY_CTRL : uint
        {
            LINX_REMOTE_PLAY_CTRL_NONE = 0,																														// No keys nor lever can control play mode (only LSM-T command)
            LINX_REMOTE_PLAY_CTRL_KEY,																																// Keys can control play mode in addition with LSM-T commands
            LINX_REMOTE_PLAY_CTRL_LEVER,																															// Lever can control play mode in addition with LSM-T commands
            LINX_REMOTE_PLAY_CTRL_ALL,																															// Both Keys and lever can control play mode in addition with LSM-T commands
            LINX_REMOTE_PLAY_CTRL_ALIGNON32BITS = UInt32.MaxValue																								// For alignment purposes shouldn't be used
        }

        /// <summary>
        /// Packed to 224 bytes: four UInt16 fields (8), Version_U32 (4), FxMode_E as a 4-byte uint
        /// enum (4), twelve 4-byte pPlayControl_E entries (48) and forty spare UInt32 (160).
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_LSMT_REMOTESTATE
        {
            public UInt16 Remote_U16;																															// Remote number that this status is refering to (0..5)
            public UInt16 Machine_U16;																															// Machine number to which this remote is attached (0..x)
            public UInt16 Page_U16;																															// Current Page
            public UInt16 Bank_U16;																															// Current bank
            public UInt32 Version_U32;																															// LSM-T version
            public LINX_REMOTE_FXMODE FxMode_E;																							// Affected Fx mode
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public LINX_REMOTE_PLAY_CTRL[] pPlayControl_E;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public UInt32[] pSpare_U32;

            // Default constructor
            public LINX_LSMT_REMOTESTATE(int _NotUsed_i)
            {
                // 0xFFFF lies outside the 0..5 range given in this field's comment, so a struct
                // built here and not yet filled by LINX_GetInitialRemoteState does not carry a
                // valid remote number.
                Remote_U16 = 0xFFFF;
                Machine_U16 = 0;
                Page_U16 = 0;
                Bank_U16 = 0;
                Version_U32 = 0;
                FxMode_E = LINX_REMOTE_FXMODE.LINX_REMOTE_FX_NONE;
                pPlayControl_E = new LINX_REMOTE_PLAY_CTRL[12];
                // Sets all 12 entries to LINX_REMOTE_PLAY_CTRL_NONE, which is 0.
                for (int Loop_i = 0; Loop_i < 12; Loop_i++)
                {
                    pPlayControl_E[Loop_i] = LINX_REMOTE_PLAY_CTRL.LINX_REMOTE_PLAY_CTRL_NONE;
                }
                // The spare words stay zero but still have to be allocated at 40 entries to match
                // the layout.
                pSpare_U32 = new UInt32[40];
            }
        }

        /// <summary>
        /// NUMERIC is 0 and CHAR is 1. The UInt32 base keeps ParamType_E at 4 bytes inside
        /// CFG_PARAM_ID.
        /// </summary>
        public enum CFG_PARAM_TYPE : UInt32
        {
            CFG_PARAM_TYPE_NUMERIC = 0,
            CFG_PARAM_TYPE_CHAR
        }
        /// <summary>
        /// Three 4-byte fields, 12 bytes packed, placed at the start of every PARAM_DATA. It has no
        /// arrays and so no constructor, and its defaults are all zero, which makes ParamType_E
        /// start as CFG_PARAM_TYPE_NUMERIC.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CFG_PARAM_ID
        {
            public UInt32 CfgParam_32; 														// identify the element if needed (tracknumber, mask channel)
            public UInt32 ParamExtraValue_U32;
            public CFG_PARAM_TYPE ParamType_E;
        }

        public enum LINX_COPY_MODE : UInt32																												// COPY Clip mode :Real time or not
        {
            LINX_COPY_MODE_LONG = 0,																															// Copy operation is not real time
            LINX_COPY_MODE_SHORT,																																// Copy operation is real time
            LINX_COPY_MODE_ALIGNON32BITS = UInt32.MaxValue																								// For alignment purposes shouldn't be used
        }

        public enum LINX_CLIP_OPERATION : UInt32																											// Clip operation: copy or move
        {
            LINX_CLIP_OPERATION_COPY = 0,																															// Copy operation
            LINX_CLIP_OPERATION_MOVE,															                                    //Move operation
            LINX_CLIP_OPERATION_ALIGNON32BITS = UInt32.MaxValue																								// For alignment purposes shouldn't be used
        }

        /// <summary>
        /// Packed to 24 bytes: two 4-byte enums followed by four spare UInt32.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_COPY_CLIP_PARAM																															// Copy clip parameters
        {
            public LINX_CLIP_OPERATION ClipOperation_E;                                                                                                  //Copy or Move
            public LINX_COPY_MODE CopyMode_E;									                                                                // short vs. long operation.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public uint[] pSpare_U32;																														// to pass additional parameter

            // Default constructor
            public LINX_COPY_CLIP_PARAM(int _NotUsed_i)
            {
                // The defaults choose copy (0) in long mode (0), the same values
                // default(LINX_COPY_CLIP_PARAM) would hold. The difference is the spare array,
                // which only this constructor allocates.
                ClipOperation_E = LINX_CLIP_OPERATION.LINX_CLIP_OPERATION_COPY;
                CopyMode_E = LINX_COPY_MODE.LINX_COPY_MODE_LONG;
                pSpare_U32 = new uint[4];
            }
        }

        /// <summary>
        /// A single UInt32, so it has no array to allocate.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_PLAYLIST_ARCHIVE_VALUES
        {

            public UInt32 PlaylistArchiveStatus_U32;																												// Playlist Archive status
            //Structure constructor
            public LINX_PLAYLIST_ARCHIVE_VALUES(int _NotUsed_i)
            {
                // The constructor sets UInt32.MaxValue, whereas
                // default(LINX_PLAYLIST_ARCHIVE_VALUES) gives 0. The two ways of creating the
                // struct therefore send different statuses to LINX_SetPlaylistArchiveStatus.
                PlaylistArchiveStatus_U32 = UInt32.MaxValue;
            }

        }

        /// <summary>
        /// With Pack = 1, the three single-byte fields are followed directly by the first UInt32
        /// array with no padding, so that array's offset need not be a multiple of 4. The native
        /// struct has to be packed the same way for the later fields to line up.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_LSMT_CONFIG
        {
            public UInt32 PlaylistInsertMode_U32;																												// >= GET_FULL_LSM_CFG_BUILD_VERSION(3,0,2,19)
            public UInt32 pVideoFxDuration_U32;																													// Video Fx durration frame number.
            public UInt32 ConfirmInsDelMsg_U32;																													// Confirm an insert or a delete messageis received.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132)]
            public char[] pKeywordFilename_c;																													// Set keyword filename // >= GET_FULL_LSM_CFG_BUILD_VERSION(3,3,1,23)
            public UInt32 SerialNumberPushTarget1_U32;																											// upper 32 bits serial number of first configured clip server
            public UInt32 SerialNumberPushTarget2_U32;																											// upper 32 bits serial number of second configured clip server			
            public byte ClipEditByNetwork_U8;																													// Enable clip edit.  does not work for this version and above. use LinxCsApi
            public byte ConfirmDelete_U8;																														// Confirm first level delete messages ( system id timecode remote number are identical )															
            public byte DualLsm_U8;																																// Dual LSM mode   0: disable 1:enable                                                                                       // >= GET_FULL_LSM_CFG_BUILD_VERSION(3,3,6,0)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt32[] pPlaylistInsertModeDualLsm_U32;																										// 0: timed,  1:event
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt32[] pVideoFxDurationDualLsm_U32;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt32[] pSerialNumberPushTarget1DualLsm_U32;																									// upper 32 bits serial number of first configured clip server    
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt32[] pSerialNumberPushTarget2DualLsm_U32;																									// upper 32 bits serial number of second configured clip server    
            public byte ConfirmDeleteDualLsm_U8;																												// Confirm first level delete messages ( system id timecode remote number are identical )     

            // Default constructor
            public LINX_LSMT_CONFIG(int _NotUsed_i)
            {
                PlaylistInsertMode_U32 = 0;
                pVideoFxDuration_U32 = 0;
                ConfirmInsDelMsg_U32 = 0;
                // pKeywordFilename_c is a char array marshaled under the struct's default ANSI
                // character set. It is filled with 132 spaces rather than left as zeros.
                pKeywordFilename_c = new char[132];
                for (int Loop_i = 0; Loop_i < 132; Loop_i++)
                {
                    pKeywordFilename_c[Loop_i] = ' ';
                }
                SerialNumberPushTarget1_U32 = 0;
                SerialNumberPushTarget2_U32 = 0;
                ClipEditByNetwork_U8 = 0;
                ConfirmDelete_U8 = 0;
                DualLsm_U8 = 0;
                // Each of the four dual-LSM arrays is allocated at its SizeConst of 2 and left at
                // zero.
                pPlaylistInsertModeDualLsm_U32 = new uint[2];
                pVideoFxDurationDualLsm_U32 = new uint[2];
                pSerialNumberPushTarget1DualLsm_U32 = new uint[2];
                pSerialNumberPushTarget2DualLsm_U32 = new uint[2];
                ConfirmDeleteDualLsm_U8 = 0;
            }
        };

        /// <summary>
        /// Wraps exactly one LINX_LSMT_CONFIG with nothing after it, so its packed layout is
        /// identical to that struct's.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_LSMT_STARTSESSION
        {
            public LINX_LSMT_CONFIG m_Lsmt_Config_X;

            public LINX_LSMT_STARTSESSION(int _NotUsed_i)
            {
                // Passes the ignored argument on so that the nested config allocates its own
                // arrays. Without this call the nested char and UInt32 arrays would be null.
                m_Lsmt_Config_X = new LINX_LSMT_CONFIG(_NotUsed_i);
            }
        };

        #endregion


        #region Api Access

        /// <summary>
        /// This method and every one below it share the same two-line shape: the 32-bit binding
        /// when is64bits is false, LinxCsPrivateApi64 otherwise. Ref arguments are passed through,
        /// so native writes reach the caller's variables, and the native result code is returned
        /// unchanged.
        /// </summary>
        public static uint LINX_LoadClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_ID _pId_X, ref LinxCsApi.LinxCsApi.LINX_TIMECODE _Timecode_X, uint _ChannelParam_U32)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_LoadClipLsmt(_ChannelConnectionId, _NumRemote_U16, ref _pId_X, ref _Timecode_X, _ChannelParam_U32);
            return LinxCsPrivateApi64.LINX_LoadClipLsmt(_ChannelConnectionId, _NumRemote_U16, ref _pId_X, ref _Timecode_X, _ChannelParam_U32);
        }
        /// <summary>
        /// The preload parameter struct comes from LinxCsApi and is passed through by reference,
        /// together with the remote number and channel parameter.
        /// </summary>
        public static uint LINX_LoadPlayListLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X, uint _ChannelParam_U32)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_LoadPlayListLsmt(_ChannelConnectionId, _NumRemote_U16, ref _pPreloadParam_X, _ChannelParam_U32);
            return LinxCsPrivateApi64.LINX_LoadPlayListLsmt(_ChannelConnectionId, _NumRemote_U16, ref _pPreloadParam_X, _ChannelParam_U32);
        }
        /// <summary>
        /// The mode is taken as a raw uint, not as LINX_REMOTE_FXMODE, so a caller holding that
        /// enum has to cast it. For example, LINX_REMOTE_FX_MIX_WIPE becomes 1.
        /// </summary>
        public static uint LINX_ChangeRemoteCtrlChannelLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelMask_U32, uint _FxMode_U32)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_ChangeRemoteCtrlChannelLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelMask_U32, _FxMode_U32);
            return LinxCsPrivateApi64.LINX_ChangeRemoteCtrlChannelLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelMask_U32, _FxMode_U32);
        }
        /// <summary>
        /// The local address bytes cross as a pointer with no length parameter.
        /// </summary>
        public static uint LINX_SelectMachineLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, byte[] _LocalIpAdr, UInt16 _NumMachine_U16)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_SelectMachineLsmt(_ChannelConnectionId, _NumRemote_U16, _LocalIpAdr, _NumMachine_U16);
            return LinxCsPrivateApi64.LINX_SelectMachineLsmt(_ChannelConnectionId, _NumRemote_U16, _LocalIpAdr, _NumMachine_U16);
        }
        /// <summary>
        /// The caller should build the struct with LINX_LSMT_REMOTESTATE(0) first so that its two
        /// arrays exist at 12 and 40 entries. The 224-byte result is then copied back into that
        /// variable.
        /// </summary>
        public static uint LINX_GetInitialRemoteState(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsPrivateApi.LINX_LSMT_REMOTESTATE _pLsmtRemoteState_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_GetInitialRemoteState(_ChannelConnectionId, _NumRemote_U16, ref _pLsmtRemoteState_X);
            return LinxCsPrivateApi64.LINX_GetInitialRemoteState(_ChannelConnectionId, _NumRemote_U16, ref _pLsmtRemoteState_X);
        }
        /// <summary>
        /// Takes two clip IDs by reference and no mode struct. LINX_CopyMoveClip below adds one.
        /// </summary>
        public static uint LINX_NetMoveClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdSrc_X, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdDst_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_NetMoveClip(_ChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X);
            return LinxCsPrivateApi64.LINX_NetMoveClip(_ChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X);
        }
        /// <summary>
        /// The mode struct should come from LINX_COPY_CLIP_PARAM(0) so that pSpare_U32 is allocated
        /// at 4 entries.
        /// </summary>
        public static uint LINX_CopyMoveClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdSrc_X, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdDst_X, ref LinxCsPrivateApi.LINX_COPY_CLIP_PARAM _pCopyClipParam_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_CopyMoveClip(_ChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X, ref _pCopyClipParam_X);
            return LinxCsPrivateApi64.LINX_CopyMoveClip(_ChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X, ref _pCopyClipParam_X);
        }
        /// <summary>
        /// The destination is a machine number rather than an address, and _pTicket_U32 receives a
        /// number back through the ref.
        /// </summary>
        public static uint LINX_GenericPushClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pId_X, uint _MachineIdDest_U32, ref uint _pTicket_U32)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_GenericPushClip(_ChannelConnectionId, ref _pId_X, _MachineIdDest_U32, ref _pTicket_U32);
            return LinxCsPrivateApi64.LINX_GenericPushClip(_ChannelConnectionId, ref _pId_X, _MachineIdDest_U32, ref _pTicket_U32);
        }
        /// <summary>
        /// The limits struct should come from LINX_SETLIMITS_PARAM(0) so that pMultiChannel_E is
        /// allocated at LINX_LOGICAL_CHANNEL_SIZE entries.
        /// </summary>
        public static uint LINX_SetLimits(IntPtr _ChannelConnectionId, ref LinxCsPrivateApi.LINX_SETLIMITS_PARAM _pParams_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_SetLimits(_ChannelConnectionId, ref _pParams_X);
            return LinxCsPrivateApi64.LINX_SetLimits(_ChannelConnectionId, ref _pParams_X);
        }
        /// <summary>
        /// The struct carries 2308 packed bytes in each direction. Building it with
        /// LINX_CONFIG_PARAM_VALUES(0) first makes sure all 16 PARAM_DATA entries and their
        /// 128-byte buffers exist.
        /// </summary>
        public static uint LINX_GetConfigParamValues(IntPtr _ChannelConnectionId, ref LinxCsPrivateApi.LINX_CONFIG_PARAM_VALUES _pConfigParamValues_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_GetConfigParamValues(_ChannelConnectionId, ref _pConfigParamValues_X);
            return LinxCsPrivateApi64.LINX_GetConfigParamValues(_ChannelConnectionId, ref _pConfigParamValues_X);
        }
        /// <summary>
        /// Unlike the others, the archive struct is best created through its constructor, because
        /// only that path sends UInt32.MaxValue.
        /// </summary>
        public static uint LINX_SetPlaylistArchiveStatus(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pPlaylistId_X, ref LINX_PLAYLIST_ARCHIVE_VALUES _pArchiveValues_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_SetPlaylistArchiveStatus(_ChannelConnectionId, ref _pPlaylistId_X, ref _pArchiveValues_X);
            return LinxCsPrivateApi64.LINX_SetPlaylistArchiveStatus(_ChannelConnectionId, ref _pPlaylistId_X, ref _pArchiveValues_X);
        }
        /// <summary>
        /// _LoopMode_U8 is a single byte and is passed as it is.
        /// </summary>
        public static uint LINX_PlayLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelParam_U32, byte _LoopMode_U8)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_PlayLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelParam_U32, _LoopMode_U8);
            return LinxCsPrivateApi64.LINX_PlayLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelParam_U32, _LoopMode_U8);
        }
        public static uint LINX_RecueLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelParam_U32)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_RecueLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelParam_U32);
            return LinxCsPrivateApi64.LINX_RecueLsmt(_ChannelConnectionId, _NumRemote_U16, _ChannelParam_U32);
        }
        /// <summary>
        /// CopyLong_B is a byte rather than a bool, so it crosses as one byte and not as the 4-byte
        /// BOOL a bool would become.
        /// </summary>
        public static uint LINX_CopyClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_ID _SourceClip, ref LinxCsApi.LinxCsApi.LINX_ID _DestClip, byte CopyLong_B)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_CopyClipLsmt(_ChannelConnectionId, _NumRemote_U16, ref _SourceClip, ref _DestClip, CopyLong_B);
            return LinxCsPrivateApi64.LINX_CopyClipLsmt(_ChannelConnectionId, _NumRemote_U16, ref _SourceClip, ref _DestClip, CopyLong_B);
        }

        /// <summary>
        /// The address array is taken by ref but forwarded without ref. The callee can change the
        /// array's contents but never replaces the caller's array reference.
        /// </summary>
        public static uint LINX_StartSessionLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref byte[] _pLocalIpAdr_U8, ref LINX_LSMT_STARTSESSION _pLsmtConfig_X)
        {
            if (!is64bits) return LinxCsPrivateApi32.LINX_StartSessionLsmt(_ChannelConnectionId, _NumRemote_U16, _pLocalIpAdr_U8, ref _pLsmtConfig_X);
            return LinxCsPrivateApi64.LINX_StartSessionLsmt(_ChannelConnectionId, _NumRemote_U16, _pLocalIpAdr_U8, ref _pLsmtConfig_X);
        }


        #endregion
    }
    /// <summary>
    /// The bindings used when is64bits is false. Every entry names its native export explicitly
    /// through EntryPoint, each equal to the method name, so renaming a method here leaves the
    /// export it binds unchanged.
    /// </summary>
    internal static class LinxCsPrivateApi32
    {
        /// <summary>
        /// The loader resolves this file name on the first call to any method below. Only the
        /// is64bits check routes calls here, so that happens only in a 32-bit process.
        /// </summary>
        public const string LinXDllImportAttribute = "LinxApi.Dll";

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_LoadClipLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_LoadClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_ID _pId_X, ref LinxCsApi.LinxCsApi.LINX_TIMECODE _Timecode_X, uint _ChannelParam_U32);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_LoadPlayListLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_LoadPlayListLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X, uint _ChannelParam_U32);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ChangeRemoteCtrlChannelLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_ChangeRemoteCtrlChannelLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelMask_U32, uint _FxMode_U32);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SelectMachineLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_SelectMachineLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, byte[] _LocalIpAdr, UInt16 _NumMachine_U16);

        /// <summary>
        /// The remote state struct is not blittable because of its arrays, so the marshaler copies
        /// it in before the call and back out afterwards.
        /// </summary>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInitialRemoteState", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_GetInitialRemoteState(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsPrivateApi.LINX_LSMT_REMOTESTATE _pLsmtRemoteState_X);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_NetMoveClip", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_NetMoveClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdSrc_X, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdDst_X);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CopyMoveClip", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_CopyMoveClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdSrc_X, ref LinxCsApi.LinxCsApi.LINX_ID _pClipIdDst_X, ref LinxCsPrivateApi.LINX_COPY_CLIP_PARAM _pCopyClipParam_X);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GenericPushClip", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_GenericPushClip(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pId_X, uint _MachineIdDest_U32, ref uint _pTicket_U32);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetLimits", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_SetLimits(IntPtr _ChannelConnectionId, ref LinxCsPrivateApi.LINX_SETLIMITS_PARAM _pParams_X);

        /// <summary>
        /// Carries the 2308-byte packed config block, copied in and then back out.
        /// </summary>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetConfigParamValues", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_GetConfigParamValues(IntPtr _ChannelConnectionId, ref LinxCsPrivateApi.LINX_CONFIG_PARAM_VALUES _pConfigParamValues_X);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetPlaylistArchiveStatus", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_SetPlaylistArchiveStatus(IntPtr _ChannelConnectionId, ref LinxCsApi.LinxCsApi.LINX_ID _pPlaylistId_X, ref LinxCsPrivateApi.LINX_PLAYLIST_ARCHIVE_VALUES _pArchiveValues_X);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PlayLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_PlayLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelParam_U32, byte _LoopMode_U8);

        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_RecueLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_RecueLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, uint _ChannelParam_U32);

        /// <summary>
        /// The single-byte copy flag matches the byte used in the LinxCsPrivateApi wrapper.
        /// </summary>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CopyClipLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_CopyClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LinxCsApi.LinxCsApi.LINX_ID _SourceClip, ref LinxCsApi.LinxCsApi.LINX_ID _DestClip, byte CopyLong_B);

        /// <summary>
        /// Takes the address array by value. The wrapper's ref byte[] is dereferenced before this
        /// call.
        /// </summary>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StartSessionLsmt", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LINX_StartSessionLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, byte[] _pLocalIpAdr_U8, ref LinxCsPrivateApi.LINX_LSMT_STARTSESSION _pLsmtConfig_X);
    }
}
