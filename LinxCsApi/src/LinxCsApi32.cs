using System;
using System.Runtime.InteropServices;
using System.Text;
using static LinxCsApi.LinxCsApi;

namespace LinxCsApi
{
  /// <summary>
  /// Implementation of all functions in LinX C Api
  /// </summary>
  static internal class LinxCsApi32
    {
        #region Constants
        public const string LinXDllImportAttribute = "LinXApi.dll";
        #endregion

        /// <summary>
        /// Application/Library version
        /// </summary>
        /// <param name="_pVersion_U32">Version of the library</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetVersion", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetVersion(ref uint _pVersion_U32);

        /// <summary>
        /// Perform the initialization of LinX library.
        /// This function must be called prior any other LinX API functions.
        /// </summary>
        /// <param name="_pLinxInitializeParam_X">Parameter to initialize the library</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_Initialize", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_Initialize(ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X);

        /// <summary>
        /// Get initialization parameters currently in use.
        /// </summary>
        /// <param name="_pLinxInitializeParam_X">Currently used parameteres to initialize</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInitializeParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetInitializeParam(ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X);

        /// <summary>
        /// Shutdown the LinX library after closing resources used by it (channels, connections...)
        /// </summary>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_Shutdown", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_Shutdown();

        /// <summary>
        /// Set ID X as UMID
        /// </summary>
        /// <param name="_pId_U8">Buffer containing UMID</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetIdUmID", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetIdUmID(byte[] _pId_U8, ref LINX_ID _pId_X);

        /// <summary>
        /// Set ID X as UMID
        /// </summary>
        /// <param name="_Size_U32">Size in bytes of the UMID. Must fit in a 10bytes ID</param>
        /// <param name="_pId_U8">UMID</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetUmid", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetUmid(uint _Size_U32, byte[] _pId_U8, ref LINX_ID _pId_X);

        /// <summary>
        /// Set ID X as LSM and to specific machine
        /// Warning: 'NumMachine" must be of type DDC (Xt HHMM) or Server (IP Address) using 'LINX_SetIpAddress' function
        /// </summary>
        /// <param name="_NumLsm_U32">Number of the LSM</param>
        /// <param name="_Camera_U8">Camera to which the LSM refers</param>
        /// <param name="_NumMachine_U32">Number of the machine owning the LSM</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetIdLsm", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetIdLsm(uint _NumLsm_U32, byte _Camera_U8, uint _NumMachine_U32, ref LINX_ID _pId_X);

        /// <summary>
        /// Set ID as VAR
        /// Warning: 'NumMachine" must be of type DDC (Xt HHMM) or Server (IP Address) using 'LINX_SetIpAddress' function
        /// </summary>
        /// <param name="_Size_U32">Size of 'pId_U8' array, must be less or equal than 256-1 bytes</param>
        /// <param name="_pId_U8">User data</param>
        /// <param name="_NumMachine_U32">Number of the machine for reference</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LinX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetIdVar", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetIdVar(uint _Size_U32, byte[] _pId_U8, uint _NumMachine_U32, ref LINX_ID _pId_X);

        /// <summary>
        /// Set ID as SERVER or WORKTATION containing specific IP Address.
        /// Warning: No checking are made on IP Address validity
        /// </summary>
        /// <param name="_NumMachine_U32">IP address of machine to identify</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetMchId", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetMchId(uint _NumMachine_U32, ref LINX_ID _pId_X);

        /// <summary>
        /// Set ID as PLAYLIST
        /// Warning: 'NumMachine" must be of type DDC (Xt HHMM) or Server (IP Address) using 'LINX_SetIpAddress' function
        /// </summary>
        /// <param name="_NumPlaylist_U32">Playlist number</param>
        /// <param name="_NumMachine_U32">Number of the machine for reference</param>
        /// <param name="_pId_X">OUT ID X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetPlaylistId", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetPlaylistId(uint _NumPlaylist_U32, uint _NumMachine_U32, ref LINX_ID _pId_X);

        /// <summary>
        /// Turn a playlist into a playlist element and set the position inside it
        /// </summary>
        /// <param name="_Position_U32">Position of the playlist element in the playlist</param>
        /// <param name="_pId_X">ID X to transform</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetPlaylistElementId", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetPlaylistElementId(uint _Position_U32, ref LINX_ID _pId_X);

        /// <summary>
        /// ID X to string
        /// </summary>
        /// <param name="_pId_X">Input ID X</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pString_c, OUT:Chars writen in _pString_c (including end character)</param>
        /// <param name="_pString_c">OUT: Text representation of Id X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_IdToString", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_IdToString(ref LINX_ID _pId_X, ref uint _pNbMaxChar_U32, StringBuilder _pString_c);

        /// <summary>
        /// Generate ID X of type: Server (IP Address), Machine (IP Address), LSM (Timecode) or Clip (Timecode).
        /// </summary>
        /// <param name="IdType_E">[IN] Type of id to generate</param>
        /// <param name="_pId_X">[OUT] OUT ID X </param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GenerateId", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GenerateId(LINX_ID_TYPE IdType_E, ref LINX_ID _pId_X);

        /// <summary>
        /// Get time embedded in the ID in the form of a timecode: Clip Id will give timecode of Vtr load and Lsm Id will give timecode of record start
        /// </summary>
        /// <param name="_pId_X">IN ID X</param>
        /// <param name="_pTimecode_X">[OUT]LINX Timecode</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetIdTime", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetIdTime(ref LINX_ID _pId_X, ref LINX_TIMECODE _pTimecode_X);

        /// <summary>
        /// Set IP address as used in an ID or in a connection
        /// </summary>
        /// <param name="_Ip1_U8">IP Address byte 1</param>
        /// <param name="_Ip2_U8">IP Address byte 2</param>
        /// <param name="_Ip3_U8">IP Address byte 3</param>
        /// <param name="_Ip4_U8">IP Address byte 4</param>
        /// <param name="_Port_U16">Port number of linx server, if 0 init default port 1030 else is set to _Port_U16</param>
        /// <param name="_pIpAddress_X">[OUT] Return IP Address with Port set</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetIpAddress", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetIpAddress(byte _Ip1_U8, byte _Ip2_U8, byte _Ip3_U8, byte _Ip4_U8, ushort _Port_U16, ref LINX_IPADDRESS _pIpAddress_X);

        /// <summary>
        /// Convert ip address to string
        /// </summary>
        /// <param name="_pIpAddress_X">IN IP Address</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pString_c, OUT:Chars writen in _pString_c (including end character)</param>
        /// <param name="_pString_c">OUT IP Address as string</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_IpAdressToString", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_IpAdressToString(ref LINX_IPADDRESS _pIpAddress_X, ref uint _pNbMaxChar_U32, StringBuilder _pString_c);

        /// <summary>
        /// Set timecode as used in logical channel or in an ID using date or time zone
        /// </summary>
        /// <param name="_TimecodeStandard_E">Standard of the timecode</param>
        /// <param name="_TimecodeType_E">Timecode type</param>
        /// <param name="_Day_U8">TC part</param>
        /// <param name="_Month_U8">TC part</param>
        /// <param name="_Year_U16">TC part</param>
        /// <param name="_Hour_U8">TC part</param>
        /// <param name="_Minute_U8">TC part</param>
        /// <param name="_Second_U8">TC part</param>
        /// <param name="_Frame_U8">TC part</param>
        /// <param name="_Parity_U8">TC parity flag</param>
        /// <param name="_UserArg_U64">User argument</param>
        /// <param name="_pTimecode_X">[OUT] LINX TIMECODE</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTimecode", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTimecode(LINX_TIMECODE_STANDARD _TimecodeStandard_E, LINX_TIMECODE_TYPE _TimecodeType_E, byte _Day_U8, byte _Month_U8, UInt16 _Year_U16, byte _Hour_U8, byte _Minute_U8, byte _Second_U8, byte _Frame_U8, byte _Parity_U8, ulong _UserArg_U64, ref LINX_TIMECODE _pTimecode_X);

        /// <summary>
        /// Set timecode user argument
        /// </summary>
        /// <param name="_pTimecode_X">Timecode</param>
        /// <param name="_UserArg_U64">User argument</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTimecodeUserArg", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTimecodeUserArg(ref LINX_TIMECODE _pTimecode_X, ulong _UserArg_U64);

        /// <summary>
        /// Get timecode user argument
        /// </summary>
        /// <param name="_pTimecode_X">[IN] Timecode</param>
        /// <param name="_pUserArg_U64">[OUT] User argument</param> 
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTimecodeUserArg", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetTimecodeUserArg(ref LINX_TIMECODE _pTimecode_X, ref ulong _pUserArg_U64);
        
        /// <summary>
        /// Convert a timecode into a printable string
        /// </summary>
        /// <param name="_pTimecodeIn_X">Timecode value to convert</param>
        /// <param name="_ShowDate_B">Flag telling if the output string should contain date</param>
        /// <param name="_ShowStandard_B">Flag telling if the output string should contain standard</param>
        /// <param name="_ShowUserArgInfo_B">Flag telling if the output string should contain user argument info</param>
        /// <param name="_pNbMaxChar_U32">[IN] Max chars to return in _pString_c, [OUT] Chars writen in _pString_c (including end character)</param>
        /// <param name="_pString_c">[OUT] Timecode in string formart</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_TimecodeToString", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_TimecodeToString(ref LINX_TIMECODE _pTimecodeIn_X, Boolean _ShowDate_B, Boolean _ShowStandard_B, Boolean _ShowUserArgInfo_B, ref uint _pNbMaxChar_U32, System.Text.StringBuilder _pString_c);

        /// <summary>
        /// Add or substract a timecode from another timecode.
        /// </summary>
        /// <param name="_pTimecodeIn_X">Timecode to modify</param>
        /// <param name="_TimecodeOperation_E">Operation to apply</param>
        /// <param name="_pTimecodeArg_X">Timecode to be applied</param>
        /// <param name="_pTimecodeOut_X">[OUT] The resulting timecode</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_TimecodeOperation", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_TimecodeOperation(ref LINX_TIMECODE _pTimecodeIn_X, LINX_TIMECODE_OPERATION _TimecodeOperation_E, ref LINX_TIMECODE _pTimecodeArg_X, ref LINX_TIMECODE _pTimecodeOut_X);

        /// <summary>
        /// Get or Set parameters available in long integer format (but for API they are of type 64 bits)
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">Set or Get parameter</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter identifier</param>
        /// <param name="_pValue_U64">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_c, OUT:Chars written in _pToString_c (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_U64</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableLongIntegerParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableLongIntegerParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref ulong _pValue_U64, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in 32bits integer format
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pValue_U32">IN: Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_C, OUT:Chars writen in _pToString_C (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_U32</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableIntegerParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableIntegerParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref uint _pValue_U32, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in string format
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pWideCharFlag_U32">IN:Force use of windows unicode string, 0=> char, 1=> widechar UTF16 (WCharT currently not supported)</param>
        /// <param name="_pValue_c">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_C, OUT:Chars writen in _pToString_C (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_c</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableStringParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableStringParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref uint _pWideCharFlag_U32, StringBuilder _pValue_c, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in unicode string format
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pWideCharFlag_U32">IN:Force use of windows unicode string, 0=> char, 1=> widechar UTF16 (WCharT currently not supported)</param>
        /// <param name="_pValue_c">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_C, OUT:Chars writen in _pToString_C (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_c</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableStringParamUni", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableStringParamUni(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref uint _pWideCharFlag_U32, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder _pValue_c, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in timecode format
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pValue_X">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_c,OUT:Chars writen in _pToString_c (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableTimecodeParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableTimecodeParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref LINX_TIMECODE _pValue_X, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in ID X format (server Id for spip, logical channel Id for channel) 
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pWideCharFlag_U32">IN:0=> char, 1=> widechar (WCharT Currently not supported)</param>
        /// <param name="_pValue_X">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_c, OUT:Chars writen in _pToString_c (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableIdParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableIdParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref uint _pWideCharFlag_U32, ref LINX_ID _pValue_X, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get or Set parameters available in IP address 
        /// </summary>
        /// <param name="_pChannelConnectionId">Connection ID obtain from LINX_OpenChannel</param>
        /// <param name="_SetValue_B">If true the function set else get operation</param>
        /// <param name="_ParamTableId_E">ID of the Table (xt, spip, channel)</param>
        /// <param name="_ParamId_E">Parameter Identifier</param>
        /// <param name="_pValue_X">IN:Value of the parameter to set, OUT:Value of the parameter returned from get operation</param>
        /// <param name="_pNbMaxChar_U32">IN:Max chars to return in _pToString_c, OUT:Chars writen in _pToString_c (including end character)</param>
        /// <param name="_pToString_c">OUT:Text representation of _pValue_X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTableIpAddressParam", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTableIpAddressParam(IntPtr _pChannelConnectionId, bool _SetValue_B, LINX_PARAMTABLEID _ParamTableId_E, LINX_PARAMID _ParamId_E, ref LINX_IPADDRESS _pValue_X, ref uint _pNbMaxChar_U32, StringBuilder _pToString_c);

        /// <summary>
        /// Get the event family from a given event 
        /// </summary>
        /// <param name="_EventId_E">Received event </param>
        /// <param name="_pEventFamily_E">Event family returned</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetEventFamFromEvent", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetEventFamFromEvent(LINX_EVENTID _EventId_E, ref LINX_EVENT_FAMILY _pEventFamily_E);

        /// <summary>
        /// Convert result of GET_CH_PLAYRECRIGHT command to channels configuration parameters 
        /// </summary>
        /// <param name="_NbSpipPorts_U32">Number of physical port</param>
        /// <param name="_pPlayRecRights_X">Result of GET_CH_PLAYRECRIGHT command</param>
        /// <param name="_pNbChannels_U32">IN/OUT: Number of logical channels</param>
        /// <param name="_pChannelsConfig_X">[out] Channels configuration parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ConvertPlRecRightsToChInfo", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ConvertPlRecRightsToChInfo(uint _NbSpipPorts_U32, LINX_SERVERPLAYRECRIGHT[] _pPlayRecRights_X, ref uint _pNbChannels_U32, [In, Out] LINX_CHANNELS_CONFIG[] _pChannelsConfig_X);

        /// <summary>
        /// Get clip identifier source and destination member from 'LINX_EventPlayCompleted_CB' event information 
        /// </summary>
        /// <param name="_pEvent_X">Event received containing playback data</param>
        /// <param name="_pInfoPlay_X">[out] INFO PLAY parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInfoPlayFromEvent", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetInfoPlayFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOPLAY _pInfoPlay_X);

        /// <summary>
        /// Get clip identifier member from 'LINX_EventRecordCompleted_CB' event information 
        /// </summary>
        /// <param name="_pEvent_X">Event received containing playback data</param>
        /// <param name="_pInfoRec_X">[out] INFO REC parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInfoRecFromEvent", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetInfoRecFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOREC _pInfoRec_X);

        /// <summary>
        /// Get clip identifier member from 'LINX_EventLtcCompleted_CB' event information 
        /// </summary>
        /// <param name="_pEvent_X">Event received containing playback data</param>
        /// <param name="_pInfoLtc_X">[out] INFO LTC parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInfoLtcFromEvent", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetInfoLtcFromEvent(ref LINX_EVENT _pEvent_X, ref LINX_INFOLTC _pInfoLtc_X);

        /// <summary>
        /// Get 'plrec_right' information member from GET_CH_PLAYRECRIGHT command event information 
        /// </summary>
        /// <param name="_pEvent_X">Event received containing playback data</param>
        /// <param name="_pNbPhysicalPorts_U32">[in/out] IN nb SPIP physical port, OUT nb physical port(s) retreived in _pPlayRecRights_X</param>
        /// <param name="_pPlayRecRights_X"> [in/out] for each physical port</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetPlayRecRightsFromEvent", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetPlayRecRightsFromEvent(ref LINX_EVENT _pEvent_X, ref uint _pNbPhysicalPorts_U32, [In, Out] LINX_SERVERPLAYRECRIGHT[] _pPlayRecRights_X);

        /// <summary>
        /// Create an IP connection with the Xt server (to handle command transaction)
        /// </summary>
        /// <param name="_pTargetIp_X">IP address of XtServer</param>
        /// <param name="_ppConnectionId">[out] Identifier of IP connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_IpConnect", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_IpConnect(ref LINX_IPADDRESS _pTargetIp_X, ref IntPtr _ppConnectionId);

        /// <summary>
        /// Close a IP connection with the Xt server (previously open with LINX_IpConnect)
        /// </summary>
        /// <param name="_pConnectionId">Identifier of IP connection (previously obtained with LINX_IpConnect)</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_IpDisconnect", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_IpDisconnect(IntPtr _pConnectionId);

        /// <summary>
        /// Make a command transaction with the Xt server (send command, sleep, return result)
        /// </summary>
        /// <param name="_pConnectionId">Identifier of IP connection (previously obtained with LINX_IpConnect)</param>
        /// <param name="_TimeOut_U32">Timeout for this transaction in ms</param>
        /// <param name="_Cmd_E">Command to be sent</param>
        /// <param name="_NbArg_U32">Number of arguments in _pArg_U32</param>
        /// <param name="_pArg_U32">Input parameter (arguments of command)</param>
        /// <param name="_pPayloadSize_U32">IN/OUT: size in bytes of payload</param>
        /// <param name="_pPayload_U8">[out] Output parameter. (Result of command in payload)</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_MakeCommandTransaction", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_MakeCommandTransaction(IntPtr _pConnectionId, uint _TimeOut_U32, LINX_CMDID _Cmd_E, uint _NbArg_U32, uint[] _pArg_U32, ref uint _pPayloadSize_U32, byte[] _pPayload_U8);

        /// <summary>
        /// Connect serial RS422 or SDI port (to send SPIP command on serial or SDI port)
        /// </summary>
        /// <param name="_pConnectionId">Identifier of IP connection</param>
        /// <param name="_pTargetIp_X">IP Address of SPIP server</param>
        /// <param name="_DspId_E">SPIP physical port identifier</param>
        /// <param name="_SpipProtocol_E">Select SPIP protocol type (RS 422 or SDI)</param>
        /// <param name="_ppSpipConnectionId">[out] Identifier of SPIP connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ConnectDspPort", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ConnectDspPort(IntPtr _pConnectionId, ref LINX_IPADDRESS _pTargetIp_X, LINX_SPIPPORT _DspId_E, LINX_SPIPPROTOCOL _SpipProtocol_E, ref IntPtr _ppSpipConnectionId);

        /// <summary>
        /// Read DSP port to get response from DSP after Spip command
        /// </summary>
        /// <param name="_pSpipConnectionId">Identifier of SPIP connection (previously obtained with LINX_ConnectDspPort)</param>
        /// <param name="_pNbToRead_U32">[in] Max size in bytes of output array [out] Size in bytes read in output array</param>
        /// <param name="_pBuffer_U8">[out] Bytes read</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ReadDspPort", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ReadDspPort(IntPtr _pSpipConnectionId, ref uint _pNbToRead_U32, byte[] _pBuffer_U8);

        /// <summary>
        /// Write into DSP port to send Spip command
        /// </summary>
        /// <param name="_pSpipConnectionId">Identifier of SPIP connection (previously obtained with LINX_ConnectDspPort)</param>
        /// <param name="_NbToWrite_U32">Size in byte of the buffer to be written</param>
        /// <param name="_pBuffer_U8">Buffer to be written</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_WriteDspPort", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_WriteDspPort(IntPtr _pSpipConnectionId, uint _NbToWrite_U32, byte[] _pBuffer_U8);

        /// <summary> 
        /// Purge DSP port to flush read or write buffer
        /// </summary>
        /// <param name="_pSpipConnectionId">Identifier of SPIP connection (previously obtained with LINX_ConnectDspPort)</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PurgeDspPort", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_PurgeDspPort(IntPtr _pSpipConnectionId);

        /// <summary>
        /// Disconnect serial port (to stop sending SPIP command)
        /// </summary>
        /// <param name="_pSpipConnectionId">Identifier of SPIP connection (previously obtained with LINX_ConnectDspPort)</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_DisconnectDspPort", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_DisconnectDspPort(IntPtr _pSpipConnectionId);

        /// <summary>
        /// The list of valid configurations stored in the server
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pNbValidConfig_U32">[IN] Total available configurations on the DLL [OUT] Number of config found on the server</param>
        /// <param name="_pListOfConfig_X">Configurations read from the server (used defined array LINX_SERVERCONFIGINFO[DLL Constant LINX_MAX_SERVER_CONFIG])</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetListOfConfig", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetListOfConfig(IntPtr _pChannelConnectionId, ref uint _pNbValidConfig_U32, IntPtr _pListOfConfig_X);

        /// <summary>
        /// Configuration currently applied, known for the server used through the channel connection
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pCurrentConfigIndex_U32">Index of current config _pListOfConfig_X array</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetCurrentConfig", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetCurrentConfig(IntPtr _pChannelConnectionId, ref uint _pCurrentConfigIndex_U32);

        /// <summary>
        /// Set the configuration to apply, via the channel connection as a default start at boot up
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pConfig_X">Configuration to set</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_DefineDefaultConfig", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_DefineDefaultConfig(IntPtr _pChannelConnectionId, ref LINX_SERVERCONFIGINFO _pConfig_X);

        /// <summary>
        /// Apply a operation to the server corresponding to the configuration previously set by LINX_DefineDefaultConfig function on Channel Connection 
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ApplyDefaultConfig", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ApplyDefaultConfig(IntPtr _pChannelConnectionId);

        /// <summary>
        /// Configuration currently applied for selected slot by channel connection
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pConfig_X">[out] Configuration returned</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetCurrentConfigEx", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetCurrentConfigEx(IntPtr _pChannelConnectionId, ref LINX_SERVERCONFIGINFOEX _pConfig_X);

        /// <summary>
        /// Execute a discover broadcast message
        /// </summary>
        /// <param name="_pNbXtDetected_U32">[IN]Array size _pListOfXt_X, [OUT]Number of Xt detected</param>
        /// <param name="_pListOfXt_X">Array of all Xt detected: allocate ((sizeof(LINX_DISCOVER_RESULT))*_pNbXtDetected_U32) for _pListOfXt_X</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_DiscoverServer", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_DiscoverServer(ref uint _pNbXtDetected_U32, IntPtr _pListOfXt_X);

        /// <summary>
        /// Send a command to server to ensure that communication is still established.
        /// If LinxResCode_NETWORK_ACCESS_FAILED is detected, server must be reconnected.
        /// </summary>
        /// <param name="_ppConnectionId"> Identifier of connection</param>
        /// <returns>LINX Result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_KeepAlive", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_KeepAlive(IntPtr _ppConnectionId);

        /// <summary>
        /// Get a server parameters available in LINX_SERVERPARAM format
        /// </summary>
        /// <param name="_pConnectionId">Identifier of Ip connection</param>
        /// <param name="_pXtServerParam_X">XT server parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetServerParameters", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetServerParameters(IntPtr _pConnectionId, ref LINX_SERVERPARAM _pXtServerParam_X);

        /// <summary>
        /// Open a physical channel on Server
        /// </summary>
        /// <param name="_pConnectionId">[IN]Identifier of IP connection</param>
        /// <param name="_Channel_E">[IN]Requested physical channel</param>
        /// <param name="_pDspId_E">[IN]Dsp port to open, [OUT]Dsp port really open</param>
        /// <param name="_pNotifyCallback">[IN]Notify callback dedicated to processing the received event</param>
        /// <param name="_pNotifyUserArg">[IN]User defined value to be returned by event in a parameter</param>
        /// <param name="_ppChannelConnectionId">[OUT] Identifier of channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_OpenPhysicalChannel", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_OpenPhysicalChannel(IntPtr _pConnectionId, LINX_PHYSICAL_CHANNEL _Channel_E, ref LINX_SPIPPORT _pDspId_E, LINX_EVENT_CALLBACK _pNotifyCallback, IntPtr _pNotifyUserArg, ref IntPtr _ppChannelConnectionId);

        /// <summary>
        /// Check whether a physical channel is online
        /// </summary>
        /// <param name="_pChannelConnectionId">[IN]Identifier of Channel connection</param>
        /// <param name="_DspId_E">[IN]Physical port</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_IsChannelOnline", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_IsChannelOnline(IntPtr _pChannelConnectionId, LINX_SPIPPORT _DspId_E);

        /// <summary>
        /// Close a physical channel
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ClosePhysicalChannel", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ClosePhysicalChannel(IntPtr _pChannelConnectionId);

        /// <summary>
        /// Get physical channel state
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pPhysicalChannelState_X">[OUT] Physical channel state</param>
        /// <returns>LINX result code</returns>
	    [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetPhysicalChannelState", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetPhysicalChannelState(IntPtr _pChannelConnectionId, ref LINX_PHYSICALCHANNEL_STATE _pPhysicalChannelState_X);

        /// <summary>
        /// Get all LINX channel statistics counters
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pChannelStat_X">[out] channel stat counter requested</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetChannelStatistics", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetChannelStatistics(IntPtr _pChannelConnectionId, ref LINX_CHANNEL_STATISTICS _pChannelStat_X);

        /// <summary>
        /// Get LTC timecode value provided by LTC input
        /// Must be used in conjunction with LINX_SetWorkStation_LTCINSRC option otherwise api return LinxResCode_BAD_XT_CONFIGURATION
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pTcInSrc_X">[out] Current Timecode on LTC</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetServerLtcInput", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetServerLtcInput(IntPtr _pChannelConnectionId, ref LINX_TIMECODE _pTcInSrc_X);

        /// <summary>
        /// Get send server capacity
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pCapacityInField_U32">[OUT]Total capacity in fields</param>
        /// <param name="_pPercentageCapacity_U32">[OUT]Total capacity in percentage</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetServerCapacity", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetServerCapacity(IntPtr _pChannelConnectionId, ref uint _pCapacityInField_U32, ref uint _pPercentageCapacity_U32);

        /// <summary>
		/// Send clip to remote vtr. After it, remote vtr must call  LINX_PushClipInfo
		/// </summary>
		/// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
		/// <param name="_pClipIdSrc_X">Clip to send</param>
		/// <param name="_pClipIdDst_X">Clip ID that wiil be returned by target vtr</param>
		/// <param name="_pIpTgt_X">Ip address of target vtr</param>
        /// <param name="_CopyShort_B">Push complete clip for Copy short operation</param>
        /// <param name="_pTicket_U32">[OUT]Ticket of current operation generated automatically</param>		
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PushClip", CallingConvention = CallingConvention.Cdecl)]
		public extern static uint LINX_PushClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_IPADDRESS _pIpTgt_X, bool _CopyShort_B, ref uint _pTicket_U32);

		/// <summary>
		///Send Clip metadatas to target vtr
		/// </summary>
		/// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
		/// <param name="_Ticket_U32">Ticket of copy operation returned by LINX_PushClip</param>
		/// <param name="_pPushClipInfo_X">Informations to send</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PushClipInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static uint LINX_PushClipInfo(IntPtr _pChannelConnectionId, uint _Ticket_U32, ref LINX_PUSHCLIPINFO _pPushClipInfo_X);

		/// <summary>
		/// Send all Clip metadatas to target vtr
		/// </summary>
		/// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
		/// <param name="_pNbInfo_U32">[IN] Nb _pPushClipInfo_X item, [OUT] Nb info sent</param>
		/// <param name="_pPushClipInfo_X">Informations to send</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PushAllClipInfo", CallingConvention = CallingConvention.Cdecl)]
		public extern static uint LINX_PushAllClipInfo(IntPtr _pChannelConnectionId, ref uint _pNbInfo_U32, [In, Out] LINX_PUSHCLIPINFO [] _pPushClipInfo_X);

		/// <summary>
		/// Copy a Clip on local vtr to a Clip on remote vtr
		/// </summary>
		/// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
		/// <param name="_pClipIdSrc_X">Input clip</param>
		/// <param name="_pTcInSrc_X">Begin timecode</param>
		/// <param name="_pTcOutSrc_X">End timecode</param>
		/// <param name="_pClipIdDst_X">Output clip</param>
		/// <param name="_pTcInDst_X">Destination timecode</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CopyClip", CallingConvention = CallingConvention.Cdecl)]
		public extern static uint LINX_CopyClip (IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_TIMECODE _pTcInDst_X);

        /// <summary>
        /// Create a clip
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pClipIdSrc_X">Input clip</param>
        /// <param name="_pTcInSrc_X">Source timecode in</param>
        /// <param name="_pTcOutSrc_X">Source timecode out</param>
        /// <param name="_pClipIdDst_X">[out] Destination Clip</param>
        /// <param name="_pTcInDst_X">Destination timecode in</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CreateClip", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_CreateClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X, ref LINX_ID _pClipIdDst_X, ref LINX_TIMECODE _pTcInDst_X);

        /// <summary>
        /// Delete a clip from LinX database
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pClipId_X">Clip Identifier to be deleted</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_DeleteClip", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_DeleteClip(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X);

        /// <summary>
        /// Unlock the Vtr once the file write is over
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pClipId_X">Clip to unlock</param>
        /// <param name="_pTcOutDst_X">End position of the recorded clip</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StopClipCreation", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StopClipCreation(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, ref LINX_TIMECODE _pTcOutDst_X);

        /// <summary>
        /// Set Clip as protected to prevent delete
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pClipId_X">Clip to change protected state</param>
        /// <param name="_Protected_B">Set or reset protection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetClipProtectFlag", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetClipProtectFlag(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, bool _Protected_B);

        /// <summary>
        /// Set Server Option
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_Option_E">LINX available option, valid flags combination depends on it</param>
        /// <param name="_Flag_U32">Flags corresponding to option</param>
        /// <param name="_Value_U32">value to set in server for the option+flags combination</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetOption", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetOption(IntPtr _pChannelConnectionId, LINX_OPTION _Option_E, uint _Flag_U32, uint _Value_U32);

        /// <summary>
        /// Set clip archive status flag
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pClipId_X">Clip to set archive status flag</param>
        /// <param name="_pArchiveValues_X">Archive states and texts of clip</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetArchiveStatus", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetArchiveStatus(IntPtr _pChannelConnectionId, ref LINX_ID _pClipId_X, ref LINX_CLIP_ARCHIVE_VALUES _pArchiveValues_X);

        /// <summary>
        /// Start INFO_PLAY session with the server(call it only at the beginning of INFO_PLAY session)
        /// Must be call before channel is open by LINX_OpenLogicalChannel.
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_Channel_E">Logical Channel to open</param>
        /// <param name="_pInfoPlay_X">INFO PLAY parameters for the channel</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StartInfoPlaySession", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StartInfoPlaySession(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _Channel_E, ref LINX_INFOPLAY _pInfoPlay_X);

        /// <summary>
        /// Start INFO_REC session with the server(call it only at the beginning of INFO_REC session)
        /// Must be call before channel is open by LINX_OpenLogicalChannel.
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_Channel_E">Logical Channel to open</param>
        /// <param name="_pInfoRec_X">INFO REC parameters for the channel</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StartInfoRecSession", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StartInfoRecSession(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _Channel_E, ref LINX_INFOREC _pInfoRec_X);

        /// <summary>
        /// Start INFO_LTC session with the server(call it only at the beginning of INFO_LTC session)
        /// Must be call before channel is open by LINX_OpenLogicalChannel.
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_pInfoLtc_X">INFO LTC parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StartInfoLtcSession", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StartInfoLtcSession(IntPtr _pChannelConnectionId, ref LINX_INFOLTC _pInfoLtc_X);

        /// <summary>
        /// Database synchronisation. It will transfer Clips or Lsm from server to xt. This enable LINX_LookForRecord use
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be synchronized</param>
        /// <param name="_pNbElemInDatabase_U32">[OUT]Number of clip in database</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SynchronizeDatabase", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SynchronizeDatabase(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref uint _pNbElemInDatabase_U32);

        /// <summary>
        /// Database synchronisation with sorting. It will transfer Clips or Lsm from server to xt. This enable LINX_LookForRecord use
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be synchronized</param>
        /// <param name="_pNbElemInDatabase_U32">[OUT]Number of clip in database</param>
        /// <param name="_Arg_U32">Number of mch IDs in pArg_U32 array</param>
        /// <param name="_pArg_U32">List of mch IDs to synchronize</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SynchronizeDatabaseEx", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SynchronizeDatabaseEx(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref uint _pNbElemInDatabase_U32, uint _Arg_U32, uint[] _pArg_U32);

        /// <summary>
        /// Database synchronisation with callback. It will transfer Clips or Lsm from server to xt. This enable LINX_LookForRecord use
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be synchronized</param>
        /// <param name="_pNbElemInDatabase_U32">[OUT]Number of clip in database</param>
        /// <param name="_Arg_U32">Number of mch IDs in pArg_U32 array</param>
        /// <param name="_pArg_U32">List of mch IDs to synchronize</param>
        /// <param name="_pSynchroCallback_F">Pointer to call back function to manage synchronisation process</param>
        /// <param name="_pSynchroUserArg">[Optional] UserArgument to be transfered to the callback function</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SynchronizeDatabaseCB", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SynchronizeDatabaseCB(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref uint _pNbElemInDatabase_U32, uint _Arg_U32, uint[] _pArg_U32, LINX_SYNCHRODB_CALLBACK _pSynchroCallback_F, IntPtr _pSynchroUserArg);

        /// <summary>
        /// Start database iteration, use LINX_GetNextRecordMetadata to get each record, LINX_GetCurrentRowTableParamMetadata to get record item value
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be iterated</param>
        /// <param name="_pNbElemInDatabase_U32">Number of clip in database after start iteration operation</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetFirstRecordMetadata", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetFirstRecordMetadata(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref uint _pNbElemInDatabase_U32);

        /// <summary>
        /// Get next record in database iteration, use LINX_GetCurrentRowTableParamMetadata to get record item value
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be iterated</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetNextRecordMetadata", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetNextRecordMetadata(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E);

        /// <summary>
        /// Search a record into current Clip or Lsm database. Current record is now this record, use Get xxx TableParam to get record items values
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to be search</param>
        /// <param name="_pId_X">Id of record to search</param>
        /// <param name="_LoadMetatdataInTableParam_B">Load data in open channel table param or only set as current record</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_LookForRecord", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_LookForRecord(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref LINX_ID _pId_X, bool _LoadMetatdataInTableParam_B);

        /// <summary>
        /// Begin a transaction in order to add new clip(s) or lsm in xt linx database
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_DatabaseId_E">Database to update</param>
        /// <param name="_pId_X">Id of new record to add</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_BeginUpdateTransaction", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_BeginUpdateTransaction(IntPtr _pChannelConnectionId, LINX_DATABASEID _DatabaseId_E, ref LINX_ID _pId_X);

        /// <summary>
        /// Commit update transaction (commit local database to true database)
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CommitUpdateTransaction", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_CommitUpdateTransaction(IntPtr _pChannelConnectionId);

        /// <summary>
        /// Rollback update transaction (cancel local database)
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_RollbackUpdateTransaction", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_RollbackUpdateTransaction(IntPtr _pChannelConnectionId);

        /// <summary>
        /// Clear server LinX database, can be used to maintain coherence with server
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_ServerTable_E">LinX table to be cleared</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ClearServerTable", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ClearServerTable(IntPtr _pChannelConnectionId, LINX_SERVER_TABLE _ServerTable_E);

        /// <summary>
        /// Create Audio/Video logical channel
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of Channel connection</param>
        /// <param name="_LogicalChannel_E">Av channel ID to be open</param>
        /// <param name="_OpenMode_E">Open mode of channel -Recording(Push vtr) or Playing(Pull vtr)</param>
        /// <param name="_ppAvChannelConnectionId">[out] Id of logical channel</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_OpenLogicalChannel", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_OpenLogicalChannel(IntPtr _pChannelConnectionId, LINX_LOGICAL_CHANNEL _LogicalChannel_E, LINX_CHANNEL_OPENMODE _OpenMode_E, ref IntPtr _ppAvChannelConnectionId);

        /// <summary>
        /// Close Av logical channel
        /// </summary>
        /// <param name="_pAvChannelConnectionId">Identifier of logical channel connection</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_CloseLogicalChannel", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_CloseLogicalChannel(IntPtr _pAvChannelConnectionId);

        /// <summary>
        /// Get Av logical channel state
        /// </summary>
        /// <param name="_pAvChannelConnectionId">Identifier of logical channel connection</param>
        /// <param name="_pLogicalChannelState_X">[OUT] Av channel state</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetLogicalChannelState", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetLogicalChannelState(IntPtr _pAvChannelConnectionId, ref LINX_LOGICALCHANNEL_STATE _pLogicalChannelState_X);

        /// <summary>
        /// Get Av logical channel state including current clip and filed position
        /// </summary>
        /// <param name="_pAvChannelConnectionId">Identifier of logical channel connection</param>
        /// <param name="_pLogicalChannelStateEx_X">[OUT] Av channel state</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetLogicalChannelStateEx", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetLogicalChannelStateEx(IntPtr _pAvChannelConnectionId, ref LINX_LOGICALCHANNEL_STATE_EX _pLogicalChannelStateEx_X);

        /// <summary>
        /// Preload a clip and prepare player to play the clip (it will not play it).
        /// Return LinxResCode_CMD_NAK if clip not found
        /// </summary>
        /// <param name="_pAvChannelConnectionId">Identifier of av logical channel connection</param>
        /// <param name="_pClipIdSrc_X">Source Clip ID</param>
		/// <param name="_pTcInSrc_X">Start timecode value</param>
	    /// <param name="_pTcOutSrc_X">Stop timecode value</param>
        /// <returns>LINX result code</returns>
	    [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PreloadClip", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_PreloadClip(IntPtr _pAvChannelConnectionId, ref LINX_ID _pClipIdSrc_X, ref LINX_TIMECODE _pTcInSrc_X, ref LINX_TIMECODE _pTcOutSrc_X);

        /// <summary>
        /// Execute a command on logical channel using multi-thread mechanism (OpenLogicalChannel open two thread per logical channel - Controller & Notifier).
        /// This function post an event into the controller thread dedicated to the logical channel and transfer it the command (PLAY,RECORD,STOP...) plus its options.
        /// Controller thread process the command to realy run it to the Server.
        /// </summary>
        /// <param name="_pAvChannelConnectionId">Identifier of AV Channel connection</param>
        /// <param name="_ChannelControlOp_E">Command to be sent</param>
        /// <param name="_pChannelControlParam_X">Parameters related to command sent</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ManageLogicalChannel", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ManageLogicalChannel(IntPtr _pAvChannelConnectionId, LINX_CHANNEL_CONTROL_OP _ChannelControlOp_E, ref LINX_CHANNEL_CONTROL_PARAM _pChannelControlParam_X);

        /// <summary>
        /// Execute a command on logical channel using single-thread mecanism (OpenLogicalChannel open one thread per logical channel - Notifier).
        /// Please note that logical channel can't work with multi-transaction if it is not truely dedicated to spip command. If random multi-command rely on the Xt you can used the '[LINX_ManageLogicalChannel]'
        /// </summary>
        /// <param name="_pSpipConnectionId">Identifier of Av Channel connection (but internally we have to use SPIP connection)</param>
        /// <param name="_Cmd1_U8">First part of SPIP command</param>
        /// <param name="_Cmd2_U8">Second part of SPIP command</param>
        /// <param name="_NbData_U32">Number of bytes in _pData_U8</param>
        /// <param name="_pData_U8">Additional bytes used for SPIP command</param>
        /// <param name="_pCallbackArg">Value transfered to user defined callback function if available</param>
        /// <param name="_pNbResultData_U32">[IN]Size of _pResultData_U8, [OUT]Number of bytes in array _pResultData_U8</param>
        /// <param name="_pResultData_U8">[out] Array containing DSP port reply</param>
        /// <returns>LINX result code</returns>
	    [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_MakeSpipTransaction", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_MakeSpipTransaction(IntPtr _pSpipConnectionId, byte _Cmd1_U8, byte _Cmd2_U8, uint _NbData_U32, byte[] _pData_U8, IntPtr _pCallbackArg, ref uint _pNbResultData_U32, byte[] _pResultData_U8);

        /// <summary>
        /// Open a playlist editor (create or open existing one).
        /// The playlist can't be edited if it has not been opened in edit mode.
        /// </summary>
        /// <param name="_pChannelConnectionId">Identifier of av channel connection</param>
        /// <param name="_pPlaylistId_X">[IN]Id of playlist to open, [OUT]Playlist id opened (can be different playlist id, playlist id absolute value can be used)</param>
        /// <param name="_pOpenParam_X">Open playlist parameters</param>
        /// <param name="_ppPlaylistChannelId">OUT, new ID of playlist channel opened</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_OpenPlaylist", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_OpenPlaylist(IntPtr _pChannelConnectionId, ref LINX_ID _pPlaylistId_X, ref LINX_PLAYLISTOPENPARAM _pOpenParam_X, ref IntPtr _ppPlaylistChannelId);

        /// <summary>
        /// Manage playlist elements.Insert or update or delete row(s) from playlist editor.
        /// The playlist can't be edited if it has not been opened in edit mode.Update event will not return update operation result.
        /// For synchronous event- After return from insert playlist element, the playlist position parameter will be the position of inserted element
        /// </summary>
        /// <param name="_pPlaylistChannelId">Identifier of playlist channel</param>
        /// <param name="_PlaylistElementOp_E">Command to be sent</param>
        /// <param name="_pPlaylistOpParam_X">Generic parameter structure, doc of PlaylistElementOp_E parameters (union To specify accordingly to command sent)!!</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ManagePlaylistElement", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ManagePlaylistElement(IntPtr _pPlaylistChannelId, LINX_PLAYLISTELEMENTOP _PlaylistElementOp_E, ref LINX_PLAYLISTELEMENTOPPARAM _pPlaylistOpParam_X);

        /// <summary>
        /// Preload a playlist and stop at beginning of this playlist.
        /// Only one playlist may be played at a time, only neaded when playlist channel opened in cut2cut mode
        /// </summary>
        /// <param name="pLogicalChannelConnectionId">Identifier of av channel connection</param>
        /// <param name="_pPreloadParam_X">Playlist preload parameters</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_PreloadPlaylist", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_PreloadPlaylist(IntPtr pLogicalChannelConnectionId, ref LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X);

        /// <summary>
        /// Close playlist editor
        /// </summary>
        /// <param name="_pPlaylistChannelId">Identifier of playlist channel</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_ClosePlaylist", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_ClosePlaylist(IntPtr _pPlaylistChannelId);

        /// <summary>
        /// Delete playlist from LinX database
        /// </summary>
        /// <param name="_pPlaylistChannelId">Identifier of playlist channel</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_DeletePlaylist", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_DeletePlaylist(IntPtr _pPlaylistChannelId);

        /// <summary>
        /// Access to the local playlist structure (from LINX_OpenPlaylist until LINX_ClosePlaylist)
        /// </summary>
        /// <param name="_pPlaylistChannelId">Identifier of playlist channel</param>
        /// <param name="_TagArrayOp_E">Parameter access operation to be performed-Get or-Set , single or all tags</param>
        /// <param name="_pTag_X">IN, located tag in time Line/track to be accessed, OUT, set to all 1's if _TagArrayOp_E = TAG_ARRAY_OP_GET_SINGLE_TAG and no tag found throw timecode and track</param>
        /// <param name="_pVal_U32">Value to set or returned value</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_AccessTagArray", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_AccessTagArray(IntPtr _pPlaylistChannelId, LINX_TAGARRAYOP _TagArrayOp_E, ref LINX_TAG _pTag_X, ref uint _pVal_U32);

        /// <summary>
        /// Compute tag value to set GPI tag
        /// </summary>
        /// <param name="_pTc_X">Timecode of BPM take in account for tag computing</param>
        /// <param name="_Nb_U8">Specified number of GPIO port, 0 0xFF, Warning: 0, WT dependancy</param>
        /// <param name="_Type_E">GPIO type to set, low/high /after high / After low</param>
        /// <param name="_pTag_X">[OUT] Computed GPI</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagGPI", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagGPI(ref LINX_TIMECODE _pTc_X, byte _Nb_U8, LINX_GPI_TYPE _Type_E, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive GPI information from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] Computed GPI tag</param>
        /// <param name="_pTc_X">[IN] Timecode computed TC OUT to be used for BPM</param>
        /// <param name="_pNb_U8">[OUT] Specified number of GPIO port, 0 0xFF, Warning: 0, WT dependancy</param>
        /// <param name="_pType_E">GPIO type, low/high /after high / After low"</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagGPI", CallingConvention = CallingConvention.Cdecl)]
	    public extern static uint LINX_GetTagGPI(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref byte _pNb_U8, ref LINX_GPI_TYPE _pType_E);

        /// <summary>
        /// Compute tag value for set audio swap tag
        /// </summary>
        /// <param name="_pTc_X">Timecode, set at position audio swap take in account for tag computing</param>
        /// <param name="_pAudioOutputMap_E">array to set or get audio channel position</param>
        /// <param name="_MapSize_U32">size if array used to set or get audio channel</param>
        /// <param name="_Duration_U16">Duration of gpio (cut audio track)</param>
        /// <param name="_pTag_X">[OUT] Computed Tag value</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagAudioSwap", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagAudioSwap(ref LINX_TIMECODE _pTc_X, LINX_AUDIO_CHANNEL[] _pAudioOutputMap_E, uint _MapSize_U32, UInt16 _Duration_U16, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive audio swap information from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] Computed AUDIO SWAP tag</param>
        /// <param name="_pTc_X">[IN] Timecode</param>
        /// <param name="_pAudioOutputMap_E">array containing audio channel position</param>
        /// <param name="_pMapSize_U32">[IN/OUT] size if array used to get audio channel</param>
        /// <param name="_pDuration_U16">[OUT] Duration of audio swap or 0 if last tag of playlist</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagAudioSwap", CallingConvention = CallingConvention.Cdecl)]
	    public extern static uint LINX_GetTagAudioSwap(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In, Out] LINX_AUDIO_CHANNEL[] _pAudioOutputMap_E, ref uint _pMapSize_U32, ref UInt16 _pDuration_U16);

        /// <summary>
        /// Compute tag value for set hide tag
        /// </summary>
        /// <param name="_pTc_X">Timecode, set at position hide take in account for tag computing</param>
        /// <param name="_Hide_B">Define hide or show of video</param>
        /// <param name="_pTag_X">[OUT] Computed hidden tag</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagHide", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagHide(ref LINX_TIMECODE _pTc_X, bool _Hide_B, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive hide information from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] hide tag</param>
        /// <param name="_pTc_X">[IN] Timecode</param>
        /// <param name="_pHide_B">[OUT] Hide video</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagHide", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetTagHide(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref bool _pHide_B);


        /// <summary>
        /// Compute tag value for set mute tag
        /// </summary>
        /// <param name="_pTc_X">Timecode, set at position mute take in account for tag computing</param>
        /// <param name="_Mute_B">Enable or not mute</param>
        /// <param name="_pTag_X">[OUT] Computed mute tag</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagMute", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagMute(ref LINX_TIMECODE _pTc_X, bool _Mute_B, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive mute information from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] mute tag</param>
        /// <param name="_pTc_X">[IN] Timecode</param>
        /// <param name="_pMute_B">[OUT] Mute enabled</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagMute", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetTagMute(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, ref bool _pMute_B);

        /// <summary>
        /// Compute tag value for audio input gain tag
        /// </summary>
        /// <param name="_pTc_X">Timecode, set at position audio input gain take in account for tag computing</param>
        /// <param name="_pGainArray_S16">The input audio gain table (not a OFDT table!) always 16 elements. To set only element i put a non zero value at i</param>
        /// <param name="_ArrayElemCnt_U32"> size of _pGainArray_S16 to send to xt, must be = 16, set it to norminal value to work properly</param>
        /// <param name="_pTag_X">[OUT] Output computed tag</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagAudioInputGain", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagAudioInputGain(ref LINX_TIMECODE _pTc_X, short[] _pGainArray_S16, uint _ArrayElemCnt_U32, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive audio input gain tag from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] audio input gain tag</param>
        /// <param name="_pTc_X">[IN] Timecode</param>
        /// <param name="_pGainArray_S16">[IN/OUT] The input audio gain table (not a OFDT table!) always 16 elements</param>
        /// <param name="_pArrayElemCnt_U32">[IN] Max array size, [OUT] Size of _pGainArray_S16 returned to be = 16</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagAudioInputGain", CallingConvention = CallingConvention.Cdecl)]
	    public extern static uint LINX_GetTagAudioInputGain(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In, Out]  short [] _pGainArray_S16, ref uint _pArrayElemCnt_U32);

        /// <summary>
        /// Compute tag value to set trigger tag
        /// </summary>
        /// <param name="_pTc_X">Timecode, set at position trigger take in account for tag computing</param>
        /// <param name="_pId_U8">ID string terminated by zero </param>
        /// <param name="_IdSize_U32">Max Id size, depend on tag format : 5 for Xt tag, 25 for PDL trigger</param>
        /// <param name="_Type_U8">Type of trigger</param>
        /// <param name="_pTag_X">[OUT] Computed Tag</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_SetTagTrigger", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_SetTagTrigger(ref LINX_TIMECODE _pTc_X, byte[] _pId_U8, uint _IdSize_U32, byte _Type_U8, ref LINX_TAG _pTag_X);

        /// <summary>
        /// Retreive trigger tag information from tag
        /// </summary>
        /// <param name="_pTag_X">[IN] Tag</param>
        /// <param name="_pTc_X">[IN] Timecode</param>
        /// <param name="_pId_U8">[IN/OUT] ID string terminated by zero </param>
        /// <param name="_pIdSize_U32">Max size of _pId_U8, [OUT] size of _pId_U8 used</param>
        /// <param name="_pType_U8">Type of trigger</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetTagTrigger", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetTagTrigger(ref LINX_TAG _pTag_X, ref LINX_TIMECODE _pTc_X, [In, Out] byte[] _pId_U8, ref uint _pIdSize_U32, ref byte _pType_U8);
        
        /// <summary>
        /// Convert an result code value into a printable string
        /// </summary>
        /// <param name="_ResCode_U32">LinX result code to convert to text</param>
        /// <param name="_pNbMaxChar_U32">[IN]Max chars to return in _pString_c, [OUT]Chars writen in _pString_c (including end character)</param>
        /// <param name="_pString_c">Text representation of the result code</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetResCodeStringBuf", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetResCodeStringBuf(uint _ResCode_U32, ref uint _pNbMaxChar_U32, StringBuilder _pString_c);

        /// <summary>
        /// Convert event id enum to a printable string
        /// </summary>
        /// <param name="_EventId_E">[IN] Event id for wich a string need to be returned</param>
        /// <param name="_pNbMaxChar_U32">[IN]Max chars to return in _pString_c, [OUT]Chars writen in _pString_c (including end character)</param>
        /// <param name="_pString_c">Text representation of event id</param>
        /// <returns>LINX result code</returns>
        [DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetEventStringBuf", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetEventStringBuf(LINX_EVENTID _EventId_E, ref uint _pNbMaxChar_U32, StringBuilder _pString_c);

		/// <summary>
		/// Set internal the counter init Value to be start and incremented at start internal counter command
		/// </summary>
		/// <param name="pLogicalChannelConnectionId">[IN] Av logical channel Connection ID given by LINX_OpenLogicalChannel</param>
		/// <param name="initValue">[IN] The initialization value of counter</param>
		/// <returns>LINX result code</returns>
		[DllImport(LinXDllImportAttribute, EntryPoint = "LINX_InitInternalCounter", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_InitInternalCounter(IntPtr pLogicalChannelConnectionId, uint initValue);

		/// <summary>
		/// Start internal counter: if a timecode is in LTC input, this time code will be only decoded, if not LTC input, the internal counter continuously increment the counter
		/// </summary>
		/// <param name="pChannelConnectionId">[IN] Av logical channel Connection ID given by LINX_OpenLogicalChannel</param>
		/// <param name="currentTc">[OUT] return the current timecode read or generated</param>
		/// <returns>LINX result code</returns>
		[DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StartInternalCounter", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StartInternalCounter(IntPtr pChannelConnectionId, ref LINX_TIMECODE currentTc);

		/// <summary>
		/// Stop internal counter
		/// </summary>
		/// <param name="pChannelConnectionId">[IN] Av logical channel Connection ID given by LINX_OpenLogicalChannel</param>
		/// <param name="currentTc">[OUT] return the current timecode read or generated</param>
		/// <returns>LINX result code</returns>
		[DllImport(LinXDllImportAttribute, EntryPoint = "LINX_StopInternalCounter", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_StopInternalCounter(IntPtr pChannelConnectionId, ref LINX_TIMECODE currentTc);

		/// <summary>
		/// Calculate the internal counter value corresponding to a timecode and the current timecode and counter values
		/// </summary>
		/// <param name="pLogicalChannelConnectionId">[IN] Av logical channel Connection ID given by LINX_OpenLogicalChannel</param>
		/// <param name="tcStart">[IN] The timecode for wich we would like to known corresponding internal counter value</param>
		/// <param name="counterStart">[OUT] Internal counter value corresponding to time code given  </param>
		/// <returns>LINX result code</returns>
		[DllImport(LinXDllImportAttribute, EntryPoint = "LINX_GetInternalCounterForTcStart", CallingConvention = CallingConvention.Cdecl)]
        public extern static uint LINX_GetInternalCounterForTcStart(IntPtr pLogicalChannelConnectionId, ref LINX_TIMECODE tcStart, ref LINX_TIMECODE counterStart);

    }
}
