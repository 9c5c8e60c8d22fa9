/*
 * Declares the managed entry points into the native LinXApi64.dll. Every member is a static extern
 * bound with the cdecl calling convention and returns a UInt32 result code, and data comes back
 * through ref parameters, StringBuilder buffers or caller-supplied arrays. The struct, enum and
 * delegate types in the signatures come from LinxCsApi.LinxCsApi through the using static import.
 * Several calls write an opaque IntPtr into a ref IntPtr parameter, and later calls take that
 * value by value. LINX_IpConnect's output is the kind taken as _pConnectionId by
 * LINX_OpenPhysicalChannel, whose output is taken as _pChannelConnectionId by
 * LINX_OpenLogicalChannel and LINX_OpenPlaylist. Each of these handles has a matching close,
 * disconnect or delete call, and the class holds no field apart from the library name constant.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using static LinxCsApi.LinxCsApi;

//===========================================================================
// Cs wrapper around the LinXApi DLL
//===========================================================================
namespace LinxCsApi
{
    #region LinxCsApi64
    // Cs wrapper around the LinXApi DLL
    //=================================================
    internal static class LinxCsApi64
    {
        /// <summary>
        /// Every DllImport in this class reads its library file name from this one constant, and
        /// the loader resolves it on the first call to any binding. The 32-bit private bindings
        /// elsewhere in this document name a different file.
        /// </summary>
        public const string LinXDllImportAttribute = "LinXApi64.dll";

        /// <summary>
        /// The version number arrives through _pVersion_U32. As with every call here, the returned
        /// UInt32 is only a status code, which LINX_GetResCodeStringBuf can turn into text, so the
        /// output should be read only after checking that code.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
		public static extern UInt32 LINX_GetVersion(ref UInt32 _pVersion_U32);
        /// <summary>
        /// The parameter struct goes by reference, so the native side reads the caller's settings
        /// from it and any values it writes end up in the same variable. LINX_GetInitializeParam
        /// fills the same struct type.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_Initialize(ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetInitializeParam(ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X);
        /// <summary>
        /// Takes no handle at all, unlike the disconnect and close calls further down.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_Shutdown();
        /// <summary>
        /// The byte[] crosses as a pointer to its first element with no length beside it, so the
        /// array has to be at least as long as whatever the native side reads from it.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetIdUmID(byte[] _pId_U8, ref LINX_ID _pId_X);
        /// <summary>
        /// Same output as LINX_SetIdUmID but with an explicit byte count. Only the pointer crosses,
        /// so _Size_U32 should not exceed the array's length.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetUmid(UInt32 _Size_U32, byte[] _pId_U8, ref LINX_ID _pId_X);
        /// <summary>
        /// This call and the next four all write a LINX_ID through their last ref parameter, built
        /// from numbers or bytes. None of them takes a connection handle.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetIdLsm(UInt32 _NumLsm_U32, byte _Camera_U8, UInt32 _NumMachine_U32, ref LINX_ID _pId_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetIdVar(UInt32 _Size_U32, byte[] _pId_U8, UInt32 _NumMachine_U32, ref LINX_ID _pId_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetMchId(UInt32 _NumMachine_U32, ref LINX_ID _pId_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetPlaylistId(UInt32 _NumPlaylist_U32, UInt32 _NumMachine_U32, ref LINX_ID _pId_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetPlaylistElementId(UInt32 _Position_U32, ref LINX_ID _pId_X);
        /// <summary>
        /// Text conversions share one buffer pattern. _pNbMaxChar_U32 carries the buffer size in by
        /// reference and may come back changed. The StringBuilder is marshaled as a writable ANSI
        /// buffer sized from its Capacity, ANSI because DllImport's default CharSet is Ansi. For
        /// example, new StringBuilder(64) with a count of 64 gives the native code room for 64
        /// characters, so the count passed in should not exceed Capacity.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_IdToString(ref LINX_ID _pId_X, ref UInt32 _pNbMaxChar_U32, StringBuilder _pString_c);
        /// <summary>
        /// The ID type enum is passed by value as its underlying integer, and the generated ID is
        /// written into _pId_X.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GenerateId(LINX_ID_TYPE IdType_E, ref LINX_ID _pId_X);
        /// <summary>
        /// Writes into _pTimecode_X the time that belongs to the given ID.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetIdTime(ref LINX_ID _pId_X, ref LINX_TIMECODE _pTimecode_X);
        /// <summary>
        /// The four octets are given in order, followed by the port, and are packed into a
        /// LINX_IPADDRESS. LINX_IpConnect, LINX_ConnectDspPort and LINX_PushClip take that struct.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetIpAddress(byte _Ip1_U8, byte _Ip2_U8, byte _Ip3_U8, byte _Ip4_U8, UInt16 _Port_U16, ref LINX_IPADDRESS _pIpAddress_X);
        /// <summary>
        /// Follows the same size-in, text-out buffer rule as LINX_IdToString.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_IpAdressToString(ref LINX_IPADDRESS _pIpAddress_X, ref UInt32 _pNbMaxChar_U32, StringBuilder _pString_c);
        /// <summary>
        /// Builds a whole timecode from separate fields. Every date and time part except the UInt16
        /// year is a byte, so each can hold at most 255 before any check on the native side. The
        /// 64-bit user argument is stored along with them.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTimecode(LINX_TIMECODE_STANDARD _TimecodeStandard_E, LINX_TIMECODE_TYPE _TimecodeType_E, byte _Day_U8, byte _Month_U8, UInt16 _Year_U16, byte _Hour_U8, byte _Minute_U8, byte _Second_U8, byte _Frame_U8, byte _Parity_U8, UInt64 _UserArg_U64, ref LINX_TIMECODE _pTimecode_X);
        /// <summary>
        /// Replaces only the user argument of an existing timecode. LINX_GetTimecodeUserArg on the
        /// next line reads it back.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTimecodeUserArg(ref LINX_TIMECODE _pTimecode_X, UInt64 _UserArg_U64);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTimecodeUserArg(ref LINX_TIMECODE _pTimecode_X, ref UInt64 _pUserArg_U64);
        /// <summary>
        /// The three bool flags are marshaled as 4-byte Win32 BOOL values by default. The text goes
        /// into the StringBuilder under the same count rule as LINX_IdToString.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_TimecodeToString(ref LINX_TIMECODE _pTimecodeIn_X, bool _ShowDate_B, bool _ShowStandard_B, bool _ShowUserArgInfo_B, ref UInt32 _pNbMaxChar_U32, System.Text.StringBuilder _pString_c);
        /// <summary>
        /// Combines _pTimecodeIn_X with _pTimecodeArg_X according to the operation enum and writes
        /// the result to the separate _pTimecodeOut_X.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_TimecodeOperation(ref LINX_TIMECODE _pTimecodeIn_X, LINX_TIMECODE_OPERATION _TimecodeOperation_E, ref LINX_TIMECODE _pTimecodeArg_X, ref LINX_TIMECODE _pTimecodeOut_X);
        /// <summary>
        /// The AccessTable calls share one shape. _SetValue_B chooses between setting and getting,
        /// the two enums pick the table and the parameter, the value travels through a ref of the
        /// matching type, and _pToString_c receives a text form. This one carries 64-bit integers
        /// and the next one 32-bit integers.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableLongIntegerParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref UInt64 _pValue_U64, ref UInt32 _pNbMaxChar_U32, System.Text.StringBuilder _pToString_c);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableIntegerParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref UInt32 _pValue_U32, ref UInt32 _pNbMaxChar_U32, System.Text.StringBuilder _pToString_c);
        /// <summary>
        /// Here the value itself is a StringBuilder marshaled as ANSI, and _pWideCharFlag_U32
        /// travels beside it by reference.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableStringParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref UInt32 _pWideCharFlag_U32, StringBuilder _pValue_c, ref UInt32 _pNbMaxChar_U32, StringBuilder _pToString_c);
        /// <summary>
        /// The signature differs from LINX_AccessTableStringParam only in the LPWStr attribute on
        /// the value buffer. That value goes across as UTF-16, while _pToString_c stays ANSI.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableStringParamUni(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref UInt32 _pWideCharFlag_U32, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder _pValue_c, ref UInt32 _pNbMaxChar_U32, StringBuilder _pToString_c);
        /// <summary>
        /// Same access shape as the calls above, with the value carried as a LINX_TIMECODE.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableTimecodeParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref LINX_TIMECODE _pValue_X, ref UInt32 _pNbMaxChar_U32, StringBuilder _pToString_c);
        /// <summary>
        /// Carries a LINX_ID value and also passes the wide-character flag that the string variants
        /// use.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableIdParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref UInt32 _pWideCharFlag_U32, ref LINX_ID _pValue_X, ref UInt32 _pNbMaxChar_U32, StringBuilder _pToString_c);
        /// <summary>
        /// Same access shape as the calls above, with the value carried as a LINX_IPADDRESS.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTableIpAddressParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref LINX_IPADDRESS _pValue_X, ref UInt32 _pNbMaxChar_U32, StringBuilder _pToString_c);
        /// <summary>
        /// Maps one event ID to its family and writes the result into the ref enum.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetEventFamFromEvent(LINX_EVENTID _EventId_E, ref LINX_EVENT_FAMILY _pEventFamily_E);
        /// <summary>
        /// The output array is marked [In, Out] so the marshaler copies what the native side writes
        /// back into the managed elements, even when the element type is not blittable.
        /// _pNbChannels_U32 carries a count, so the array should hold at least that many elements
        /// before the call.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ConvertPlRecRightsToChInfo(UInt32 _NbSpipPorts_U32, LINX_SERVERPLAYRECRIGHT [] _pPlayRecRights_X, ref UInt32 _pNbChannels_U32, [In, Out] LINX_CHANNELS_CONFIG [] _pChannelsConfig_X);
        /// <summary>
        /// This call and the next two extract typed info from a LINX_EVENT passed by reference.
        /// None of them takes a handle.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetInfoPlayFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOPLAY _pInfoPlay_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetInfoRecFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOREC _pInfoRec_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetInfoLtcFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOLTC _pInfoLtc_X);
        /// <summary>
        /// Uses the same [In, Out] pattern as LINX_ConvertPlRecRightsToChInfo, with the port count
        /// going in and out by reference.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetPlayRecRightsFromEvent(ref LINX_EVENT _pEvent_X, ref UInt32 _pNbPhysicalPorts_U32, [In, Out] LINX_SERVERPLAYRECRIGHT[] _pPlayRecRights_X);
        /// <summary>
        /// On success the connection handle is written into the ref IntPtr. The managed side treats
        /// it as an opaque value: it only stores it and hands it back, and LINX_IpDisconnect takes
        /// it at the end.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_IpConnect(ref LINX_IPADDRESS _pTargetIp_X, ref IntPtr _ppConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_IpDisconnect(IntPtr _pConnectionId);
        /// <summary>
        /// Only a pointer crosses for _pArg_U32, so _NbArg_U32 tells the native side how many
        /// UInt32 values to read. _pPayloadSize_U32 carries the room in _pPayload_U8 in and may
        /// come back changed. Byte arrays are blittable, so they are pinned and native writes to
        /// them are visible after the call without [Out].
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_MakeCommandTransaction(IntPtr _pConnectionId, UInt32 _TimeOut_U32, LINX_CMDID _Cmd_E, UInt32 _NbArg_U32, UInt32[] _pArg_U32, ref UInt32 _pPayloadSize_U32, byte[] _pPayload_U8);
        /// <summary>
        /// Writes a second kind of handle into _ppSpipConnectionId. LINX_ReadDspPort,
        /// LINX_WriteDspPort, LINX_PurgeDspPort, LINX_MakeSpipTransaction and
        /// LINX_DisconnectDspPort take it.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ConnectDspPort(IntPtr _pConnectionId, ref LINX_IPADDRESS _pTargetIp_X, LINX_SPIPPORT _DspId_E, LINX_SPIPPROTOCOL _SpipProtocol_E, ref IntPtr _ppSpipConnectionId);
        /// <summary>
        /// The read count goes in by reference as the buffer's room and may come back with a
        /// different number. The pinned byte array receives the data.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ReadDspPort(IntPtr _pSpipConnectionId, ref UInt32 _pNbToRead_U32, byte [] _pBuffer_U8);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_WriteDspPort(IntPtr _pSpipConnectionId, UInt32 _NbToWrite_U32, byte [] _pBuffer_U8);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PurgeDspPort(IntPtr _pSpipConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_DisconnectDspPort(IntPtr _pSpipConnectionId);
        /// <summary>
        /// Unlike the array parameters elsewhere, the list here is a raw IntPtr. The caller
        /// allocates the unmanaged block itself, for example with Marshal.AllocHGlobal, and reads
        /// the entries back with Marshal.PtrToStructure. The count travels in _pNbValidConfig_U32.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetListOfConfig(IntPtr _pChannelConnectionId, ref UInt32 _pNbValidConfig_U32, IntPtr _pListOfConfig_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetCurrentConfig(IntPtr _pChannelConnectionId, ref UInt32 _pCurrentConfigIndex_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_DefineDefaultConfig(IntPtr _pChannelConnectionId, ref LINX_SERVERCONFIGINFO _pConfig_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ApplyDefaultConfig(IntPtr _pChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetCurrentConfigEx(IntPtr _pChannelConnectionId, ref LINX_SERVERCONFIGINFOEX _pConfig_X);
        /// <summary>
        /// Uses the same raw-pointer pattern as LINX_GetListOfConfig. It takes no connection
        /// handle, and the count of detected servers arrives through _pNbXtDetected_U32.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_DiscoverServer(ref UInt32 _pNbXtDetected_U32, IntPtr _pListOfXt_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_KeepAlive(IntPtr _ppConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetServerParameters(IntPtr _pConnectionId, ref LINX_SERVERPARAM _pXtServerParam_X);
        /// <summary>
        /// The delegate is marshaled as a native function pointer. If the native side calls it
        /// after this call returns, the caller must keep the delegate object referenced for that
        /// whole time, or the garbage collector may collect it. _pNotifyUserArg is passed through
        /// as a plain pointer-sized value, and _pDspId_E is a ref, so the native side can write a
        /// port back.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_OpenPhysicalChannel(IntPtr _pConnectionId, LINX_PHYSICAL_CHANNEL _Channel_E, ref LINX_SPIPPORT _pDspId_E, LINX_EVENT_CALLBACK _pNotifyCallback, IntPtr _pNotifyUserArg, ref IntPtr _ppChannelConnectionId);
        /// <summary>
        /// The answer comes only through the returned UInt32, because the call has no output
        /// parameter.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_IsChannelOnline(IntPtr _pChannelConnectionId, LINX_SPIPPORT _DspId_E);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ClosePhysicalChannel(IntPtr _pChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetPhysicalChannelState(IntPtr _pChannelConnectionId, ref LINX_PHYSICALCHANNEL_STATE _pPhysicalChannelState_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetChannelStatistics(IntPtr _pChannelConnectionId, ref LINX_CHANNEL_STATISTICS _pChannelStat_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetServerLtcInput(IntPtr _pChannelConnectionId, ref LINX_TIMECODE _pTcInSrc_X);
        /// <summary>
        /// Reports the capacity both as a field count and as a percentage, through two separate
        /// refs.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetServerCapacity(IntPtr _pChannelConnectionId, ref UInt32 _pCapacityInField_U32, ref UInt32 _pPercentageCapacity_U32);
        /// <summary>
        /// _pTicket_U32 receives a number that LINX_PushClipInfo then takes by value.
        /// LINX_PushAllClipInfo instead fills an [In, Out] array whose count goes in and out.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PushClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_IPADDRESS _pIpTgt_X, bool _CopyShort_B, ref UInt32 _pTicket_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PushClipInfo(IntPtr _pChannelConnectionId, UInt32 _Ticket_U32, ref LINX_PUSHCLIPINFO _pPushClipInfo_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PushAllClipInfo(IntPtr _pChannelConnectionId, ref uint _pNbInfo_U32, [In, Out] LINX_PUSHCLIPINFO[] _pPushClipInfo_X);
        /// <summary>
        /// LINX_CreateClip on the next line has exactly the same parameter list. Only the entry
        /// point differs.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_CopyClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_TIMECODE _pTcInDst_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_CreateClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_TIMECODE _pTcInDst_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_DeleteClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X);
        /// <summary>
        /// Takes the clip ID and an out-point timecode, both by reference.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StopClipCreation(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, ref LINX_TIMECODE _pTcOutDst_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetClipProtectFlag(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, bool _Protected_B);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetOption(IntPtr _pChannelConnectionId, LINX_OPTION _Option_E, UInt32 _Flag_U32, UInt32 _Value_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetArchiveStatus(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, ref LINX_CLIP_ARCHIVE_VALUES _pArchiveValues_X);
        /// <summary>
        /// This call and the next two take a struct by reference, so any values the native side
        /// writes come back in it. The LTC variant takes no logical channel.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StartInfoPlaySession(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _Channel_E, ref LINX_INFOPLAY _pInfoPlay_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StartInfoRecSession(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _Channel_E, ref LINX_INFOREC _pInfoRec_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StartInfoLtcSession(IntPtr _pChannelConnectionId, ref LINX_INFOLTC _pInfoLtc_X);
        /// <summary>
        /// The three synchronize variants add, in turn, an extra argument array and then a
        /// callback. In all of them the element count comes back through _pNbElemInDatabase_U32.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SynchronizeDatabase(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref UInt32 _pNbElemInDatabase_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SynchronizeDatabaseEx(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref UInt32 _pNbElemInDatabase_U32, UInt32 _Arg_U32, UInt32 [] _pArg_U32);
        /// <summary>
        /// The synchronize callback has the same lifetime rule as the notify callback in
        /// LINX_OpenPhysicalChannel: if it is called later, the caller must keep the delegate
        /// referenced.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SynchronizeDatabaseCB(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref UInt32 _pNbElemInDatabase_U32, UInt32 _Arg_U32, UInt32 [] _pArg_U32, LINX_SYNCHRODB_CALLBACK _pSynchroCallback_F, IntPtr _pSynchroUserArg);
        /// <summary>
        /// Pairs with LINX_GetNextRecordMetadata, which takes the same handle and database but no
        /// ID.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetFirstRecordMetadata(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref UInt32 _pNbElemInDatabase_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetNextRecordMetadata(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_LookForRecord(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref LINX_ID _pId_X, bool _LoadMetatdataInTableParam_B);
        /// <summary>
        /// LINX_CommitUpdateTransaction and LINX_RollbackUpdateTransaction take only the channel
        /// handle and no transaction argument, so they refer to whatever this call began on that
        /// handle.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_BeginUpdateTransaction(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref LINX_ID _pId_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_CommitUpdateTransaction(IntPtr _pChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_RollbackUpdateTransaction(IntPtr _pChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ClearServerTable(IntPtr _pChannelConnectionId, LINX_SERVER_TABLE _ServerTable_E);
        /// <summary>
        /// Writes the logical channel handle into _ppAvChannelConnectionId. That value is taken by
        /// LINX_CloseLogicalChannel, the state queries, LINX_PreloadClip and
        /// LINX_ManageLogicalChannel.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_OpenLogicalChannel(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _LogicalChannel_E, LINX_CHANNEL_OPENMODE _OpenMode_E, ref IntPtr _ppAvChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_CloseLogicalChannel(IntPtr _pAvChannelConnectionId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetLogicalChannelState(IntPtr _pAvChannelConnectionId, ref LINX_LOGICALCHANNEL_STATE _pLogicalChannelState_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetLogicalChannelStateEx(IntPtr _pAvChannelConnectionId, ref LINX_LOGICALCHANNEL_STATE_EX _pLogicalChannelStateEx_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PreloadClip(IntPtr _pAvChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X);
        /// <summary>
        /// The operation is chosen by the enum, and its parameters travel in a struct by reference,
        /// which the native side may write back into.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ManageLogicalChannel(IntPtr _pAvChannelConnectionId, LINX_CHANNEL_CONTROL_OP _ChannelControlOp_E, ref LINX_CHANNEL_CONTROL_PARAM _pChannelControlParam_X);
        /// <summary>
        /// Sends two command bytes plus _NbData_U32 data bytes. _pNbResultData_U32 goes in as the
        /// room in the result array and may come back changed. _pCallbackArg is passed through
        /// unchanged.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_MakeSpipTransaction(IntPtr _pSpipConnectionId, byte _Cmd1_U8, byte _Cmd2_U8, UInt32 _NbData_U32, byte [] _pData_U8, IntPtr _pCallbackArg, ref UInt32 _pNbResultData_U32, byte [] _pResultData_U8);
        /// <summary>
        /// Writes a playlist handle. LINX_ManagePlaylistElement, LINX_AccessTagArray,
        /// LINX_ClosePlaylist and LINX_DeletePlaylist take it.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_OpenPlaylist(IntPtr _pChannelConnectionId, ref LINX_ID _pPlaylistId_X, ref LINX_PLAYLISTOPENPARAM _pOpenParam_X, ref System.IntPtr _ppPlaylistChannelId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ManagePlaylistElement(IntPtr _pPlaylistChannelId, LINX_PLAYLISTELEMENTOP _PlaylistElementOp_E, ref LINX_PLAYLISTELEMENTOPPARAM _pPlaylistOpParam_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_PreloadPlaylist(IntPtr pLogicalChannelConnectionId, ref LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_ClosePlaylist(IntPtr _pPlaylistChannelId);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_DeletePlaylist(IntPtr _pPlaylistChannelId);
        /// <summary>
        /// The one tag call that takes a playlist handle. It combines the operation enum with a
        /// LINX_TAG and a UInt32, both by reference.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_AccessTagArray(IntPtr _pPlaylistChannelId, LINX_TAGARRAYOP _TagArrayOp_E, ref LINX_TAG _pTag_X, ref UInt32 _pVal_U32);
        /// <summary>
        /// Each LINX_SetTag call builds a LINX_TAG from a timecode and typed fields, and the
        /// matching LINX_GetTag call reads the same fields back. None of them takes a handle.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagGPI(ref LINX_TIMECODE _pTc_X, byte _Nb_U8, LINX_GPI_TYPE _Type_E, ref LINX_TAG _pTag_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagGPI(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref byte _pNb_U8, ref LINX_GPI_TYPE _pType_E);
        /// <summary>
        /// The audio map is an input-only array with its element count in _MapSize_U32.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagAudioSwap(ref LINX_TIMECODE _pTc_X, LINX_AUDIO_CHANNEL [] _pAudioOutputMap_E, UInt32 _MapSize_U32, UInt16 _Duration_U16, ref LINX_TAG _pTag_X);
        /// <summary>
        /// The getter marks the map [In, Out] and takes the size by reference, so the array must be
        /// allocated before the call with room for the count passed in.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagAudioSwap(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In,Out] LINX_AUDIO_CHANNEL[] _pAudioOutputMap_E, ref UInt32 _pMapSize_U32, ref UInt16 _pDuration_U16);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagHide(ref LINX_TIMECODE _pTc_X, bool _Hide_B, ref LINX_TAG _pTag_X);
        /// <summary>
        /// The ref bool is marshaled as a 4-byte BOOL, both when it goes in and when it comes back.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagHide(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref bool _pHide_B);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagMute(ref LINX_TIMECODE _pTc_X, bool _Mute_B, ref LINX_TAG _pTag_X);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagMute(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref bool _pMute_B);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagAudioInputGain(ref LINX_TIMECODE _pTc_X, Int16 [] _pGainArray_S16, UInt32 _ArrayElemCnt_U32, ref LINX_TAG _pTag_X);
        /// <summary>
        /// Fills a caller-allocated Int16 array. _pArrayElemCnt_U32 carries the element count in
        /// and out.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagAudioInputGain(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In, Out] Int16 [] _pGainArray_S16, ref UInt32 _pArrayElemCnt_U32);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_SetTagTrigger(ref LINX_TIMECODE _pTc_X, byte [] _pId_U8, UInt32 _IdSize_U32, byte _Type_U8, ref LINX_TAG _pTag_X);
        /// <summary>
        /// The ID bytes come back in the [In, Out] array, with _pIdSize_U32 carrying its size in
        /// and out.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetTagTrigger(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In, Out]byte [] _pId_U8, ref UInt32 _pIdSize_U32, ref byte _pType_U8);
        /// <summary>
        /// Turns any result code returned by this class into text, using the same buffer rule as
        /// LINX_IdToString.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetResCodeStringBuf(UInt32 _ResCode_U32, ref UInt32 _pNbMaxChar_U32, System.Text.StringBuilder _pString_c);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetEventStringBuf(LINX_EVENTID _EventId_E, ref UInt32 _pNbMaxChar_U32, System.Text.StringBuilder _pString_c);
        /// <summary>
        /// This call and the three after it act on an internal counter. Start and Stop take the
        /// handle and a current timecode by reference.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_InitInternalCounter(IntPtr pLogicalChannelConnectionId, UInt32 initValue);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StartInternalCounter(IntPtr pChannelConnectionId, ref LINX_TIMECODE currentTc);
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_StopInternalCounter(IntPtr pChannelConnectionId, ref LINX_TIMECODE currentTc);
        /// <summary>
        /// Reads a counter value for a given start timecode and writes it into counterStart.
        /// </summary>
        [DllImport(LinXDllImportAttribute, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 LINX_GetInternalCounterForTcStart(IntPtr pLogicalChannelConnectionId, ref LINX_TIMECODE tcStart, ref LINX_TIMECODE counterStart);
    }
    #endregion
}
