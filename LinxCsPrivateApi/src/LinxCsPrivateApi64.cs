/*
 * Declares 64-bit P/Invoke bindings to functions exported by the native LinxApi64.Dll, each using
 * the Cdecl calling convention and handing the native UInt32 result straight back to the caller.
 * The struct types passed by ref come from the statically imported LinxCsApi and LinxCsPrivateApi
 * classes, so their managed layouts must match what the native side expects. No managed logic sits
 * between caller and DLL, so argument checks, error handling and call order are left to the
 * callers.
 */
using System;
using System.Runtime.InteropServices;
using static LinxCsApi.LinxCsApi;
using static LinxCsPrivateApi.LinxCsPrivateApi;

// ReSharper disable All

namespace LinxCsPrivateApi
{
    /// <summary>
    /// All members bind lazily to the same module, so a missing DLL or export only surfaces on the
    /// first call to that member, as DllNotFoundException or EntryPointNotFoundException.
    /// </summary>
    static class LinxCsPrivateApi64
    {
        /// <summary>
        /// Shared by every DllImport attribute below, so changing it retargets all bindings at
        /// once.
        /// </summary>
        public const string LinXDllImportAttribute = "LinxApi64.Dll";

        /// <summary>
        /// Struct arguments passed by ref reach the native function as pointers, and any change it
        /// makes to them is visible to the caller after return.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_LoadClipLsmt")]
        public static extern UInt32 LINX_LoadClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LINX_ID _pId_X, ref LINX_TIMECODE _Timecode_X, UInt32 _ChannelParam_U32);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_LoadPlayListLsmt")]
        public static extern UInt32 LINX_LoadPlayListLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X, UInt32 _ChannelParam_U32);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_ChangeRemoteCtrlChannelLsmt")]
        public static extern UInt32 LINX_ChangeRemoteCtrlChannelLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, UInt32 _ChannelMask_U32, UInt32 _FxMode_U32);

        /// <summary>
        /// _LocalIpAdr is marshalled as a pointer to its first element with no length, so the
        /// native side decides how many bytes it reads.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_SelectMachineLsmt")]
        public static extern UInt32 LINX_SelectMachineLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, byte[] _LocalIpAdr, UInt16 _NumMachine_U16);

        /// <summary>
        /// The state comes back by filling the caller's _pLsmtRemoteState_X in place; the return
        /// value carries only the UInt32 result.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_GetInitialRemoteState")]
        public static extern UInt32 LINX_GetInitialRemoteState(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LINX_LSMT_REMOTESTATE _pLsmtRemoteState_X);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_NetMoveClip")]
        public static extern UInt32 LINX_NetMoveClip(IntPtr _ChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_ID _pClipIdDst_X);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_CopyMoveClip")]
        public static extern UInt32 LINX_CopyMoveClip(IntPtr _ChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_COPY_CLIP_PARAM _pCopyClipParam_X);

        /// <summary>
        /// _pTicket_U32 is passed by ref so the native call can write a value back into the
        /// caller's variable.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_GenericPushClip")]
        public static extern UInt32 LINX_GenericPushClip(IntPtr _ChannelConnectionId, ref LINX_ID _pId_X, UInt32 _MachineIdDest_U32, ref UInt32 _pTicket_U32);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_SetLimits")]
        public static extern UInt32 LINX_SetLimits(IntPtr _ChannelConnectionId, ref LINX_SETLIMITS_PARAM _pParams_X);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_GetConfigParamValues")]
        public static extern UInt32 LINX_GetConfigParamValues(IntPtr _ChannelConnectionId, ref LINX_CONFIG_PARAM_VALUES _pConfigParamValues_X);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_SetPlaylistArchiveStatus")]
        public static extern UInt32 LINX_SetPlaylistArchiveStatus(IntPtr _ChannelConnectionId, ref LINX_ID _pPlaylistId_X, ref LINX_PLAYLIST_ARCHIVE_VALUES _pArchiveValues_X);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_PlayLsmt")]
        public static extern UInt32 LINX_PlayLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, UInt32 _ChannelParam_U32, byte _LoopMode_U8);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_RecueLsmt")]
        public static extern UInt32 LINX_RecueLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, UInt32 _ChannelParam_U32);

        /// <summary>
        /// CopyLong_B is declared as a byte rather than bool, so exactly one byte with the caller's
        /// chosen value is sent instead of the default four-byte bool marshalling.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_CopyClipLsmt")]
        public static extern UInt32 LINX_CopyClipLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, ref LINX_ID _SourceClip, ref LINX_ID _DestClip, byte CopyLong_B);

        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LINX_StartSessionLsmt")]
        public static extern UInt32 LINX_StartSessionLsmt(IntPtr _ChannelConnectionId, UInt16 _NumRemote_U16, byte[] _pLocalIpAdr_U8, ref LINX_LSMT_STARTSESSION _pLsmtConfig_X);
    }
}
