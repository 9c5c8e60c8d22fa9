/*
 * Managed binding for a native LINX library. It mirrors the library's data layouts as byte-packed
 * sequential structs, its codes as 32-bit enums and UInt32 constants, and its functions as static
 * methods on LinxCsApi. Each static wrapper with a native counterpart reads is64bits, set once
 * from IntPtr.Size. It forwards its arguments unchanged to LinxCsApi32 in a 32-bit process or
 * LinxCsApi64 in a 64-bit one, and returns the DWORD status as is. Calls that yield text or arrays
 * have public overloads that allocate a fixed-size StringBuilder or unmanaged block, call a
 * private overload, then copy the result into a string or struct array. The structs' ToString and
 * CompareTo call back into these helpers, so formatting and ordering of ids, addresses and
 * timecodes go through the bound library, while IntPtr handles returned by connect and open calls
 * become the first argument of most later calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using DWORD = System.UInt32;
using UINT8 = System.Byte;
using UINT32 = System.UInt32;
using UINT16 = System.UInt16;
using UINT64 = System.UInt64;

namespace LinxCsApi
{
public class LinxCsApi
{ 
	/// <summary>
	/// Address and port in the native layout. With Pack=1 the four address bytes are followed
	/// directly by the 16-bit port, 6 bytes in all. Equality compares both parts, but ordering
	/// through IComparable looks only at the address, so two values with the same address and
	/// different ports compare as 0 yet are not Equal.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_IPADDRESS : System.IComparable
	{
		/// <summary>
		/// Inline array of exactly four bytes in address order. Equals and CompareTo index it
		/// directly, so it must be allocated, as the int constructor does.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pIpAddress_U8 ;
		public ushort IpPort_U16 ;
		/// <summary>
		/// The int argument is ignored; it only gives the struct a constructor that allocates
		/// pIpAddress_U8, since default(LINX_IPADDRESS) leaves that array null and the port at 0.
		/// </summary>
		public LINX_IPADDRESS(int _NotUsed_i)
		{
			pIpAddress_U8 = new byte[4];
			IpPort_U16 = 0;
		}
		/// <summary>
		/// Formatting is delegated to LINX_IpAdressToString, which always assigns its out string
		/// from its 4096-character buffer, so the "?IP?" initial value is overwritten before it is
		/// returned.
		/// </summary>
		public override string ToString()
		{
			string Tmp = "?IP?";
			LinxCsApi.LINX_IpAdressToString(ref this,out Tmp);
			return Tmp;
		}
		/// <summary>
		/// Orders by address only. The cast throws InvalidCastException for anything that is not a
		/// boxed LINX_IPADDRESS, and NullReferenceException for null.
		/// </summary>
		int System.IComparable.CompareTo(System.Object _Object_O)
		{
			LinxCsApi.LINX_IPADDRESS ToCmp = (LinxCsApi.LINX_IPADDRESS)_Object_O;
			UINT32 Me = (UINT32)System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(this.pIpAddress_U8, 0));
			UINT32 ToCompare = (UINT32)System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ToCmp.pIpAddress_U8, 0));
			if ((Me == ToCompare))
			{
				return 0;
			} else {
				// With distinct unsigned values the result is -1 when this address sorts first and
				// 1 when it sorts after.
				return ((Me < ToCompare))?-1 : 1;
			}
		}
		/// <summary>
		/// Anything that is not a boxed LINX_IPADDRESS, null included, is unequal; a match is
		/// unboxed and handed to the typed overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( obj is LINX_IPADDRESS ) 										return Equals((LINX_IPADDRESS) obj);
			else																return false;
		}
		/// <summary>
		/// Compares the four address bytes one by one, then the port. Both values need an allocated
		/// array, otherwise this throws NullReferenceException.
		/// </summary>
		public bool Equals(LINX_IPADDRESS x)
		{
			return ( x.pIpAddress_U8[0] == this.pIpAddress_U8[0] && x.pIpAddress_U8[1] == this.pIpAddress_U8[1] && x.pIpAddress_U8[2] == this.pIpAddress_U8[2] && x.pIpAddress_U8[3] == this.pIpAddress_U8[3]  && x.IpPort_U16 == this.IpPort_U16);
		}
		public override int GetHashCode()
		{
			return ((this.pIpAddress_U8 == null) ? 0 : BitConverter.ToInt32(this.pIpAddress_U8, 0)) ^ this.IpPort_U16;
		}
	}
	/// <summary>
	/// Identifier of any kind in LINX_ID_TYPE, 76 bytes packed: a 4-byte type, a 4-byte significant
	/// length, a 64-byte body and a 4-byte machine number. Only the first IdSize_U32 body bytes
	/// take part in Equals, and the order used by CompareTo comes from the text the bound formatter
	/// produces.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_ID : System.IComparable
	{
		/// <summary>
		/// UInt32 enum, so the type takes 4 bytes. CompareTo branches on it and Equals requires it
		/// to match.
		/// </summary>
		public LINX_ID_TYPE IdType_E;
		/// <summary>
		/// Number of leading pId_U8 bytes that count. Equals reads that many bytes from both
		/// values, so it has to stay within the 64-byte array.
		/// </summary>
		public uint IdSize_U32;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=64)]
		public byte[] pId_U8;
		/// <summary>
		/// The machine number is part of Equals, next to type and size.
		/// </summary>
		public UInt32 NumMachine_U32 ;
		/// <summary>
		/// Starts as an empty UMID: type LINX_ID_TYPE_UMID, size 0, machine 0 and 64 zero bytes.
		/// Any two values built this way are Equal, because no body byte is compared at size 0.
		/// </summary>
		public LINX_ID(int _NotUsed_i)
		{
			IdType_E = LinxCsApi.LINX_ID_TYPE.LINX_ID_TYPE_UMID;
			IdSize_U32 = 0;
			pId_U8 = new byte[64];
			NumMachine_U32 = 0;
		}
		/// <summary>
		/// Text comes from LINX_IdToString with a 4096-character buffer; "?ID?" is replaced by that
		/// call's out assignment.
		/// </summary>
		public override string ToString()
		{
			string Tmp = "?ID?";
			LinxCsApi.LINX_IdToString(ref this, out Tmp);
			return Tmp;
		}
		/// <summary>
		/// Non-LINX_ID arguments, null included, are unequal; a match goes to the typed overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( obj is LINX_ID ) 												return Equals((LINX_ID) obj);
			else																return false;
		}
		/// <summary>
		/// Type, size and machine must match before the bodies are compared. The loop then stops at
		/// the first differing byte, and equality means it ran all IdSize_U32 steps. With size 3,
		/// bodies 01 02 03 09 and 01 02 03 07 are Equal because index 3 lies past the size, while
		/// 01 02 04 differs at index 2 and gives false.
		/// </summary>
		public bool Equals(LINX_ID x)
		{
			bool Result = false;
			if ( (x.IdType_E == this.IdType_E) && (x.IdSize_U32 == this.IdSize_U32) && (x.NumMachine_U32 == this.NumMachine_U32) )
			{
				uint i;
				for (i=0; (i<x.IdSize_U32); i++)
				{
					if (x.pId_U8[i] != this.pId_U8[i]) 							break;
				}
				Result = ( i == x.IdSize_U32 );
			}
			return Result;
		}
		/// <summary>
		/// Orders by the formatted text using String.Compare's culture-sensitive comparison, not by
		/// the raw bytes. The cast throws for a non-LINX_ID argument.
		/// </summary>
		int System.IComparable.CompareTo(System.Object _Object_O)
		{
			LinxCsApi.LINX_ID ToCmp = (LinxCsApi.LINX_ID)_Object_O;
			// Only this value's type picks the branch. For variable ids the first three characters
			// of both texts are dropped before comparing; a text shorter than three characters
			// makes Substring throw ArgumentOutOfRangeException.
			if (this.IdType_E == LinxCsApi.LINX_ID_TYPE.LINX_ID_TYPE_VAR)
			{
				return String.Compare(this.ToString().Substring(3), ToCmp.ToString().Substring(3));
			}
			else
			{
				return String.Compare(this.ToString(), ToCmp.ToString());
			}
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	/// <summary>
	/// Timecode in the native layout, 25 bytes packed: standard and type enums, the calendar date,
	/// time down to the frame, a parity byte and a 64-bit user value. The zero point built by the
	/// int constructor is what IsNull recognises.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_TIMECODE : System.IComparable
	{
		public LINX_TIMECODE_STANDARD TimecodeStandard_E;
		public LINX_TIMECODE_TYPE TimecodeType_E;
		public byte Day_U8 ;
		public byte Month_U8 ;
		public ushort Year_U16 ;
		public byte Hour_U8 ;
		public byte Minute_U8 ;
		public byte Second_U8 ;
		public byte Frame_U8 ;
		public byte Parity_U8 ;
		public ulong UserArg_U64 ;
		/// <summary>
		/// Sets the reference value 1 January 1970 00:00:00 frame 0, with parity and user value 0,
		/// PAL standard and analog LTC type.
		/// </summary>
		public LINX_TIMECODE(int _NotUsed_i)
		{
			TimecodeStandard_E = LinxCsApi.LINX_TIMECODE_STANDARD.LINX_TIMECODE_STANDARD_PAL;
			TimecodeType_E = LinxCsApi.LINX_TIMECODE_TYPE.LINX_TIMECODE_TYPE_ANAL_LTC;
			Day_U8 = 1;
			Month_U8 = 1;
			Year_U16 = 1970;
			Hour_U8 = 0;
			Minute_U8 = 0;
			Second_U8 = 0;
			Frame_U8 = 0;
			Parity_U8 = 0;
			UserArg_U64 = 0;
		}
		/// <summary>
		/// True for exactly the date, time, parity and user value the int constructor sets,
		/// whatever the standard and type are. An NTSC drop-frame timecode at 1/1/1970 00:00:00:00
		/// with user value 0 still counts as null, while a user value of 1 makes it non-null.
		/// </summary>
		public bool IsNull()
		{
			return ( (Day_U8 == 1) && (Month_U8 == 1) && (Year_U16 == 1970) && (Hour_U8 == 0) &&
				(Minute_U8 == 0) && (Second_U8 == 0) && (Frame_U8 == 0) && (Parity_U8 == 0) &&
				(UserArg_U64 == 0) );
		}
		/// <summary>
		/// Shows date and standard but not the user value, through the bound formatter and its
		/// 4096-character buffer.
		/// </summary>
		public override string ToString()
		{
			string Tmp = "?TC?";
			LinxCsApi.LINX_TimecodeToString(ref this, true, true, false, out Tmp);
			return Tmp;
		}
		/// <summary>
		/// Forwards the date and standard choices and always passes false for the user-value flag.
		/// </summary>
		public string ToString(Boolean _ShowDate_B, Boolean _ShowStandard_B, Boolean _Duration_B)
		{
			string Tmp = "?TC?";
			LinxCsApi.LINX_TimecodeToString(ref this, _ShowDate_B, _ShowStandard_B, false, out Tmp);
			return Tmp;
		}
		/// <summary>
		/// Non-timecode arguments, null included, are unequal; a match goes to the typed overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( obj is LINX_TIMECODE ) 										return Equals((LINX_TIMECODE) obj);
			else																return false;
		}
		/// <summary>
		/// Compares standard, type, date, time, frame and parity. UserArg_U64 is not compared, so
		/// timecodes that differ only in their user value are Equal, even though IsNull does look
		/// at it.
		/// </summary>
		public bool Equals(LINX_TIMECODE x)
		{
			bool Result = false;
			if ( (x.TimecodeStandard_E == this.TimecodeStandard_E) &&
				(x.TimecodeType_E == this.TimecodeType_E) &&
				(x.Day_U8 == this.Day_U8) &&
				(x.Month_U8 == this.Month_U8) &&
				(x.Year_U16 == this.Year_U16) &&
				(x.Hour_U8 == this.Hour_U8) &&
				(x.Minute_U8 == this.Minute_U8) &&
				(x.Second_U8 == this.Second_U8) &&
				(x.Frame_U8 == this.Frame_U8) &&
				(x.Parity_U8 == this.Parity_U8) )
			{
				Result = true;
			}
			return Result;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Orders by the formatted text, date and standard included, using culture-sensitive
		/// String.Compare. The order therefore follows that text rather than the field values
		/// numerically.
		/// </summary>
		int System.IComparable.CompareTo(System.Object _Object_O)
		{
			LinxCsApi.LINX_TIMECODE ToCmp = (LinxCsApi.LINX_TIMECODE)_Object_O;
			return String.Compare(this.ToString(), ToCmp.ToString());
		}
	}
	/// <summary>
	/// Argument block for LINX_ManageLogicalChannel. It is 509 bytes packed: a 25-byte timecode, a
	/// 76-byte id, two 4-byte counters, 12 four-byte channel enums, 8 argument words, a 256-byte
	/// string and 16 spare words.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_CHANNEL_CONTROL_PARAM
	{
		/// <summary>
		/// Nested structs are laid out inline, not by reference: the 25 timecode bytes come first,
		/// then the 76 id bytes.
		/// </summary>
		public LINX_TIMECODE Timecode_X ;
		public LINX_ID ClipId_X ;
		public UInt32 DeferedTime_U32 ;
		public UInt32 NbMultiChannel_U32 ;
		/// <summary>
		/// SizeConst uses LINX_LOGICAL_CHANNEL_SIZE, so this inline array holds 12 four-byte enum
		/// slots; the constructor allocates exactly that many.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=LINX_LOGICAL_CHANNEL_SIZE)]
		public LinxCsApi.LINX_LOGICAL_CHANNEL[] pMultiChannel_E ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public UInt32[] pArg_U32 ;
		/// <summary>
		/// Embedded fixed text field of 256 characters. With the default ANSI layout it takes 256
		/// bytes and holds at most 255 characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=256)]
		public string pArg_c ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
		public UInt32[] pSpare_U32 ;
		/// <summary>
		/// Allocates every embedded array at its declared length and nests a zero-point timecode
		/// and an empty id; the ignored int argument only makes a constructor possible.
		/// </summary>
		public LINX_CHANNEL_CONTROL_PARAM(int _NotUsed_i)
		{
			Timecode_X = new LINX_TIMECODE(0);
			ClipId_X = new LINX_ID(0);
			DeferedTime_U32 = 0;
			NbMultiChannel_U32 = 0;
			pMultiChannel_E = new LinxCsApi.LINX_LOGICAL_CHANNEL[LINX_LOGICAL_CHANNEL_SIZE];
			pArg_U32 = new UInt32[8];
			pArg_c = "";
			pSpare_U32 = new UInt32[16];
		}
	}
	/// <summary>
	/// Settings block for LINX_Initialize and LINX_GetInitializeParam. Each 4-byte address array is
	/// followed by its own spare word. The tail ends with 3 spare bytes after the CPU mode byte,
	/// then 124 spare words.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_INITIALIZE_PARAM
	{
		public UInt32 NbMaxLinxConnection_U32 ;
		public UInt32 LogFlag_U32 ;
		/// <summary>
		/// Address bytes in order, as in LINX_IPADDRESS but without a port; the same shape repeats
		/// for the other three addresses.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pLocalMtpcIpAddress_U8 ;
		public UInt32 Spare1_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pLocalGbe1IpAddress_U8 ;
		public UInt32 Spare2_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pLocalGbe2IpAddress_U8 ;
		public UInt32 Spare3_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pMulticastIpAddress_U8 ;
		public UInt32 Spare4_U32 ;
		public UInt32 PollingTimeOut_U32 ;
		public UInt32 ConnectTimeout_U32 ;
		public UInt32 HeartbeatTimeout_U32 ;
		public UInt32 IoTimeout_U32 ;
		public UInt32 DiscoverTimeout_U32 ;
		public UInt32 SharedConnectTimeout_U32 ;
		public UInt32 SharedHeartbeatTimeout_U32 ;
		public UInt32 SharedNbMaxConnectRetry_U32 ;
		public UInt32 NbMaxRetry_U32 ;
		public UInt32 RetryTimeout_U32 ;
		/// <summary>
		/// Fixed 256-character field, so at most 255 characters fit once marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=256)]
		public string pLogOutput_c ;
		public UInt32 NbMaxUdpStream_U32 ;
		public UInt32 UdpStreamHeartbeatTimeout_U32 ;
		public UInt32 LogicalChannelStateTransitionPollingTimeout_U32 ;
		public UInt32 LogicalChannelStateTransitionPollingPeriod_U32 ;
		public UInt32 PlaylistOperationStatePollingTimeout_U32 ;
		public UInt32 PlaylistOperationStatePollingPeriod_U32 ;
		/// <summary>
		/// A bool field in a marshalled struct takes 4 bytes by default, so the layout counts it as
		/// a 32-bit value.
		/// </summary>
		public bool ActivateEventCallback_B ;
		public UInt32 SerialNumber_U32 ;
		/// <summary>
		/// Eight-character fixed field: at most seven characters survive marshalling. The same
		/// applies to pPassword_c below.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=8)]
		public string pUserName_c ;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=8)]
		public string pPassword_c ;
		public UInt32 AppFlag_U32 ;
		public UInt32 NbMaxEventToProcessPerPollingPeriod_U32 ;
		public UInt32 SizeOfNotificationReceiveBuffer_U32 ;
		/// <summary>
		/// One byte followed by the three spare bytes in pSpare_U8, which together fill one 32-bit
		/// slot before pSpare_U32.
		/// </summary>
		public byte NonAggressiveCpuUsageMode_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public byte[] pSpare_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=124)]
		public UInt32[] pSpare_U32 ;
		/// <summary>
		/// Zeroes every scalar, empties the strings and allocates each array at its SizeConst
		/// length. The order of these assignments does not affect the layout, which follows
		/// declaration order.
		/// </summary>
		public LINX_INITIALIZE_PARAM(int _NotUsed_i)
		{
			NbMaxLinxConnection_U32 = 0;
			NbMaxUdpStream_U32 = 0;
			LogFlag_U32 = 0;
			pLocalMtpcIpAddress_U8 = new byte[4];
			pLocalMtpcIpAddress_U8[0] = 0;
			pLocalMtpcIpAddress_U8[1] = 0;
			pLocalMtpcIpAddress_U8[2] = 0;
			pLocalMtpcIpAddress_U8[3] = 0;
			Spare1_U32 = 0;
			pLocalGbe1IpAddress_U8 = new byte[4];
			pLocalGbe1IpAddress_U8[0] = 0;
			pLocalGbe1IpAddress_U8[1] = 0;
			pLocalGbe1IpAddress_U8[2] = 0;
			pLocalGbe1IpAddress_U8[3] = 0;
			Spare2_U32 = 0;
			pLocalGbe2IpAddress_U8 = new byte[4];
			pLocalGbe2IpAddress_U8[0] = 0;
			pLocalGbe2IpAddress_U8[1] = 0;
			pLocalGbe2IpAddress_U8[2] = 0;
			pLocalGbe2IpAddress_U8[3] = 0;
			Spare3_U32 = 0;
			pMulticastIpAddress_U8 = new byte[4];
			pMulticastIpAddress_U8[0] = 0;
			pMulticastIpAddress_U8[1] = 0;
			pMulticastIpAddress_U8[2] = 0;
			pMulticastIpAddress_U8[3] = 0;
			Spare4_U32 = 0;
			PollingTimeOut_U32 = 0;
			ConnectTimeout_U32 = 0;
			HeartbeatTimeout_U32 = 0;
			IoTimeout_U32 = 0;
			DiscoverTimeout_U32 = 0;
			SharedConnectTimeout_U32 = 0;
			SharedHeartbeatTimeout_U32 = 0;
			SharedNbMaxConnectRetry_U32 = 0;
			NbMaxRetry_U32 = 0;
			RetryTimeout_U32 = 0;
			UdpStreamHeartbeatTimeout_U32 = 0;
			LogicalChannelStateTransitionPollingTimeout_U32 = 0;
			LogicalChannelStateTransitionPollingPeriod_U32 = 0;
			PlaylistOperationStatePollingTimeout_U32 = 0;
			PlaylistOperationStatePollingPeriod_U32 = 0;
			ActivateEventCallback_B = false;
			SerialNumber_U32 = 0;
			pLogOutput_c = "";
			pUserName_c = "";
			pPassword_c = "";
			AppFlag_U32 = 0;
			NbMaxEventToProcessPerPollingPeriod_U32 = 0;
			SizeOfNotificationReceiveBuffer_U32 = 0;
			NonAggressiveCpuUsageMode_U8 = 0;
			pSpare_U8 = new byte[3];
			pSpare_U32 = new UInt32[124];
		}
	}
	/// <summary>
	/// Physical channel status as filled by LINX_GetPhysicalChannelState. Three version byte arrays
	/// come first, and each of the three logical-channel id arrays is 12 bytes wide and follows its
	/// own count word.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_PHYSICALCHANNEL_STATE
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
		public byte[] pProtocolVersion_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public byte[] pServerVersion_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
		public byte[] pMicroCodeVersion_U8 ;
		public UInt32 Time_U32 ;
		public UInt32 Capacity_U32 ;
		public byte PercentageCapacity_U8 ;
		public UInt32 NbClip_U32 ;
		public byte PortStatus_U8 ;
		public byte SystemStatus_U8 ;
		public byte NumMachine_U8 ;
		public byte ErrorBits_U8 ;
		public UInt32 NbPlayerLogicalChannel_U32 ;
		/// <summary>
		/// Width follows LINX_LOGICAL_CHANNEL_SIZE, so changing that constant changes this layout
		/// and every other one sized by it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=LINX_LOGICAL_CHANNEL_SIZE)]
		public byte[] pPlayerId_U8 ;
		public UInt32 NbRecorderLogicalChannel_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=LINX_LOGICAL_CHANNEL_SIZE)]
		public byte[] pRecorderId_U8 ;
		public UInt32 NbMixPlayerLogicalChannel_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=LINX_LOGICAL_CHANNEL_SIZE)]
		public byte[] pMixPlayerId_U8 ;
		/// <summary>
		/// Allocates the version and id arrays at their declared lengths and zeroes all counters
		/// and status bytes.
		/// </summary>
		public LINX_PHYSICALCHANNEL_STATE(int _NotUsed_i)
		{
			pProtocolVersion_U8 = new byte[2];
			pServerVersion_U8 = new byte[3];
			pMicroCodeVersion_U8 = new byte[2];
			Time_U32 = 0;
			Capacity_U32 = 0;
			PercentageCapacity_U8 = 0;
			NbClip_U32 = 0;
			PortStatus_U8 = 0;
			SystemStatus_U8 = 0;
			NumMachine_U8 = 0;
			ErrorBits_U8 = 0;
			NbPlayerLogicalChannel_U32 = 0;
			NbRecorderLogicalChannel_U32 = 0;
			NbMixPlayerLogicalChannel_U32 = 0;
			pPlayerId_U8 = new byte[LINX_LOGICAL_CHANNEL_SIZE];
			pRecorderId_U8 = new byte[LINX_LOGICAL_CHANNEL_SIZE];
			pMixPlayerId_U8 = new byte[LINX_LOGICAL_CHANNEL_SIZE];
		}
	}
	/// <summary>
	/// Logical channel status as returned by LINX_GetLogicalChannelState, carrying two on-air
	/// timecodes and the on-air clip id inline.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_LOGICALCHANNEL_STATE
	{
		/// <summary>
		/// Marshalled as a 4-byte value by default, not one byte.
		/// </summary>
		public bool Player_B ;
		public byte Status_U8 ;
		public ushort After_U16 ;
		public ushort Before_U16 ;
		public LINX_TIMECODE LtcOnAir_X ;
		public LINX_TIMECODE UsrOnAir_X ;
		public UInt32 TimeLeft_U32 ;
		public UInt32 Time_U32 ;
		public byte Error_U8 ;
		public byte Event_U8 ;
		public byte State_U8 ;
		public ushort Speed_U16 ;
		public LINX_ID ClipIdOnAir_X ;
		public byte AvspChannelId_U8 ;
		/// <summary>
		/// Zeroes the scalars and nests zero-point timecodes and an empty id, so ClipIdOnAir_X has
		/// its 64-byte array.
		/// </summary>
		public LINX_LOGICALCHANNEL_STATE(int _NotUsed_i)
		{
			Player_B = false;
			Status_U8 = 0;
			After_U16 = 0;
			Before_U16 = 0;
			LtcOnAir_X = new LINX_TIMECODE(0);
			UsrOnAir_X = new LINX_TIMECODE(0);
			TimeLeft_U32 = 0;
			Time_U32 = 0;
			Error_U8 = 0;
			Event_U8 = 0;
			State_U8 = 0;
			Speed_U16 = 0;
			ClipIdOnAir_X = new LINX_ID(0);
			AvspChannelId_U8 = 0;
		}
	}
	/// <summary>
	/// Extended logical channel status from LINX_GetLogicalChannelStateEx. It adds three-slot
	/// on-air clip and playlist id arrays, position, loop and timing fields, and 10 spare words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_LOGICALCHANNEL_STATE_EX
	{
		public LinxCsApi.LINX_LOGICAL_CHANNEL Channel_E ;
		public byte Status_U8 ;
		public LINX_TIMECODE LtcOnAir_X ;
		public LINX_TIMECODE UsrOnAir_X ;
		public UInt32 Time_U32 ;
		public byte Error_U8 ;
		public byte Event_U8 ;
		public byte State_U8 ;
		public ushort Speed_U16 ;
		public UInt32 TimeLeft_U32 ;
		public ushort After_U16 ;
		public ushort Before_U16 ;
		/// <summary>
		/// Three LINX_ID values inline, 228 bytes; pTabPlsIdOnAir_X below has the same width.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pTabClipIdOnAir_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pTabPlsIdOnAir_X ;
		public ushort PosNextElem_U16 ;
		public byte WaitOnSM_U8 ;
		public UInt32 InternalLoopId_U32 ;
		public ushort InternalLoopNbRun_U16 ;
		public UInt32 TimeUntilNextBreak_U32 ;
		public UInt32 TimeUntilPlsEnd_U32 ;
		public byte GlobalLoop_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
		public UInt32[] pSpare_U32 ;
		/// <summary>
		/// PosNextElem_U16 and InternalLoopId_U32 start at the largest value of their types, 0xFFFF
		/// and 0xFFFFFFFF, rather than 0 like the other counters.
		/// </summary>
		public LINX_LOGICALCHANNEL_STATE_EX(int _NotUsed_i)
		{
			Channel_E = LinxCsApi.LINX_LOGICAL_CHANNEL.LINX_LOGICAL_NONE_CHANNEL;
			Status_U8 = 0;
			LtcOnAir_X = new LINX_TIMECODE(0);
			UsrOnAir_X = new LINX_TIMECODE(0);
			Time_U32 = 0;
			Error_U8 = 0;
			Event_U8 = 0;
			State_U8 = 0;
			Speed_U16 = 0;
			TimeLeft_U32 = 0;
			After_U16 = 0;
			Before_U16 = 0;
			pTabClipIdOnAir_X = new LINX_ID[3];
			pTabPlsIdOnAir_X = new LINX_ID[3];
			PosNextElem_U16 = 0xFFFF; 
			WaitOnSM_U8 = 0;
			InternalLoopId_U32 = 0xFFFFFFFF; 
			InternalLoopNbRun_U16 = 0;
			TimeUntilNextBreak_U32 = 0;
			TimeUntilPlsEnd_U32 = 0;
			GlobalLoop_U8 = 0;
			pSpare_U32 = new UInt32[10];
		}
	}
	/// <summary>
	/// Counters and last-command data for one channel, read by LINX_GetChannelStatistics; the int
	/// constructor zeroes all of them.
	/// </summary>
	[Serializable,StructLayout( LayoutKind.Sequential, Pack = 1)]
	public struct LINX_CHANNEL_STATISTICS
	{
		public UInt32 NbTxError_U32 ;
		public UInt32 NbRxError_U32 ;
		public UInt32 NbNotifyMessage_U32 ;
		public UInt32 NbNotifyMessageLostUdp_U32 ;
		public UInt32 NbNotifyMessageLostSynchroDb_U32 ;
		public UInt32 NbNotifyReSynchroDbError_U32 ;
		public UInt32 NbDuplicateNotifyMessage_U32 ;
		public UInt32 NbDbConnectRetry_U32 ;
		public UInt32 NbDbConnectRetryMax_U32 ;
		public UInt32 NbRetry_U32 ;
		public UInt32 NbRetryMax_U32 ;
		public UInt32 NbByteTx_U32 ;
		public UInt32 NbByteRx_U32 ;
		public byte LastCmd1_U8 ;
		public byte LastCmd2_U8 ;
		public UInt32 LastExecutionTime_U32 ;
		public UInt32 MaxExecutionTime_U32 ;
		public byte LastNackError_U8 ;
		public byte LastNack1Error_U8 ;
		public LINX_CHANNEL_STATISTICS(int _NotUsed_i)
		{
			NbTxError_U32 = 0;
			NbRxError_U32 = 0;
			NbNotifyMessage_U32 = 0;
			NbNotifyMessageLostUdp_U32 = 0;
			NbNotifyMessageLostSynchroDb_U32 = 0;
			NbNotifyReSynchroDbError_U32 = 0;
			NbDuplicateNotifyMessage_U32 = 0;
			NbDbConnectRetry_U32 = 0;
			NbDbConnectRetryMax_U32 = 0;
			NbRetry_U32 = 0;
			NbRetryMax_U32 = 0;
			NbByteTx_U32 = 0;
			NbByteRx_U32 = 0;
			LastCmd1_U8 = 0;
			LastCmd2_U8 = 0;
			LastExecutionTime_U32 = 0;
			MaxExecutionTime_U32 = 0;
			LastNackError_U8 = 0;
			LastNack1Error_U8 = 0;
		}
	}
	/// <summary>
	/// Archive settings passed to LINX_SetArchiveStatus: a clip byte and three per-essence bytes,
	/// then a clip status word and three per-essence status words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_CLIP_ARCHIVE_VALUES
	{
		public byte SetClip_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public byte[] pSetEssences_U8 ;
		public UInt32 ClipArchiveStatus_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public UInt32[] pEssencesArchiveStatus_U32 ;
		public LINX_CLIP_ARCHIVE_VALUES(int _NotUsed_i)
		{
			SetClip_U8 = 0;
			pSetEssences_U8 = new byte[3];
			pEssencesArchiveStatus_U32 = new UInt32[3];
			ClipArchiveStatus_U32 = 0;
			// The same index addresses one essence slot, 0 to 2, in both arrays.
			for (int i = 0; i < 3; i++)
			{ 
				pSetEssences_U8[i] = 0;
				pEssencesArchiveStatus_U32[i] = 0;
			}
		}
	}
	/// <summary>
	/// Event record handed by reference to LINX_EVENT_CALLBACK and read by
	/// LINX_GetInfoPlayFromEvent, LINX_GetInfoRecFromEvent, LINX_GetInfoLtcFromEvent and
	/// LINX_GetPlayRecRightsFromEvent. A 512-byte payload area and 32 user words follow the ids.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_EVENT
	{
		public LinxCsApi.LINX_EVENTID EventId_E ;
		public byte NumMachineSrc_U8 ;
		public byte NumMachineDst_U8 ;
		public byte ChannelIdSrc_U8 ;
		public byte Spare1_U8 ;
		public ushort ErrorCode_U16 ;
		public ushort Spare2_U16 ;
		public LINX_TIMECODE Tc1_X ;
		public LINX_TIMECODE Tc2_X ;
		/// <summary>
		/// Three ids. ToString prints slot 1 as the LSM id, slot 0 as the UMID and slot 2 as the
		/// variable id.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pClipId1_X ;
		public LINX_ID ClipId2_X ;
		public ushort Before_U16 ;
		public ushort After_U16 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public byte[] pChannelStatus_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=512)]
		public byte[] pCClip_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
		public UInt32[] pUserBinary_U32 ;
		/// <summary>
		/// Builds all three ids and ClipId2_X with new LINX_ID(0), so each carries its 64-byte
		/// array, and sets EventId_E to NONE.
		/// </summary>
		public LINX_EVENT(int _NotUsed_i)
		{
			EventId_E = LinxCsApi.LINX_EVENTID.LINX_EVENTID_NONE;
			NumMachineSrc_U8 = 0;
			NumMachineDst_U8 = 0;
			ChannelIdSrc_U8 = 0;
			Spare1_U8 = 0;
			ErrorCode_U16 = 0;
			Spare2_U16 = 0;
			Tc1_X = new LINX_TIMECODE(0);
			Tc2_X = new LINX_TIMECODE(0);
			pClipId1_X = new LINX_ID[3];
			for (int i = 0; i < 3; i++)
			{
				pClipId1_X[i] = new LINX_ID(0);
			}
			ClipId2_X = new LINX_ID(0);
			Before_U16 = 0;
			After_U16 = 0;
			pChannelStatus_U8 = new byte[4];
			pCClip_U8 = new byte[512];
			pUserBinary_U32 = new UInt32[32];
		}
		/// <summary>
		/// Each argument is formatted through its own ToString, so building this text makes one
		/// bound id-to-text call per id and one timecode-to-text call. The enum prints by name,
		/// e.g. "Event LINX_EVENTID_CLIPADDED on IdLsm ...".
		/// </summary>
		public override string ToString()
		{
			return System.String.Format("Event {0} on IdLsm {1} Umid {2} Var {3} Tc {4}", this.EventId_E, this.pClipId1_X[1], this.pClipId1_X[0], this.pClipId1_X[2], this.Tc1_X );
		}
	}
	/// <summary>
	/// Argument block passed by reference to LINX_SYNCHRODB_CALLBACK during
	/// LINX_SynchronizeDatabaseCB.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SYNCHRO_CALLBACK_PARAM
	{
		public LinxCsApi.LINX_DATABASEID DatabaseId_E ;
		public UInt32 NbRecordsInDb_U32 ;
		public UInt32 Arg_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public UInt32[] pSpare_U32 ;
		public LINX_SYNCHRO_CALLBACK_PARAM(int _NotUsed_i)
		{
			// Starts at LINX_DATABASEID_MAX, a value above the real database ids 0 to 6.
			DatabaseId_E = LinxCsApi.LINX_DATABASEID.LINX_DATABASEID_MAX;
			NbRecordsInDb_U32 = 0;
			Arg_U32 = 0;
			pSpare_U32 = new UInt32[8];
		}
	}
	/// <summary>
	/// Server description, 158 bytes packed: version, 32-character name, three 6-byte addresses, 22
	/// descriptive words and 4 spare words. LINX_DiscoverServer steps through unmanaged memory by
	/// this size.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SERVERINFO
	{
		public UInt32 Version_U32 ;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
		public string pName_c ;
		/// <summary>
		/// Three LINX_IPADDRESS values inline. Equals compares them position by position, ports
		/// included.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_IPADDRESS[] pIpAddress_X ;
		public UInt32 MulticamVersion_U32 ;
		public UInt32 uCodeVersion_U32 ;
		public UInt32 SerialNumber_U32 ;
		public UInt32 NumUser_U32 ;
		public UInt32 NumMachineLocal_U32 ;
		public UInt32 TypeMachine_U32 ;
		public UInt32 TypeSdti_U32 ;
		public UInt32 VideoStandard_U32 ;
		public UInt32 AudioMode_U32 ;
		public UInt32 CodecType_U32 ;
		public UInt32 ConfigType_U32 ;
		public UInt32 NbRemote_U32 ;
		public UInt32 ChannelsBmp_U32 ;
		public UInt32 BmpEssences_U32 ;
		public UInt32 IntraBitRate_U32 ;
		public UInt32 AuxCodec_U32 ;
		public UInt32 AuxBitRate_U32 ;
		public UInt32 LowResCodec_U32 ;
		public UInt32 LowResBitRate_U32 ;
		public UInt32 PlayersBmp_U32 ;
		public UInt32 MixOnOnePlayersBmp_U32 ;
		public UInt32 RecordersBmp_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public UInt32[] pSpare_U32 ;
		/// <summary>
		/// Allocates each address with its own 4-byte array, so Equals can index them.
		/// </summary>
		public LINX_SERVERINFO(int _NotUsed_i)
		{
			Version_U32 = 0;
			pName_c = "";
			pIpAddress_X = new LINX_IPADDRESS[3];
			// Each of the three slots gets a fully built address, not just the array slot.
			for (int i = 0; i < 3; i++)
			{
				pIpAddress_X[i] = new LINX_IPADDRESS(0);
			}
			MulticamVersion_U32 = 0;
			uCodeVersion_U32 = 0;
			SerialNumber_U32 = 0;
			NumUser_U32 = 0;
			NumMachineLocal_U32 = 0;
			TypeMachine_U32 = 0;
			TypeSdti_U32 = 0;
			VideoStandard_U32 = 0;
			AudioMode_U32 = 0;
			CodecType_U32 = 0;
			ConfigType_U32 = 0;
			NbRemote_U32 = 0;
			ChannelsBmp_U32 = 0;
			BmpEssences_U32 = 0;
			IntraBitRate_U32 = 0;
			AuxCodec_U32 = 0;
			AuxBitRate_U32 = 0;
			LowResCodec_U32 = 0;
			LowResBitRate_U32 = 0;
			PlayersBmp_U32 = 0;
			MixOnOnePlayersBmp_U32 = 0;
			RecordersBmp_U32 = 0;
			pSpare_U32 = new UInt32[4];
		}
		public override bool Equals(object obj)
		{
			if ( obj is LINX_SERVERINFO ) 										return Equals((LINX_SERVERINFO) obj);
			else																return false;
		}
		/// <summary>
		/// All scalar fields and the name must match first; pSpare_U32 is never compared. The loop
		/// then stops at the first address that differs, and equality needs every position to
		/// match.
		/// </summary>
		public bool Equals(LINX_SERVERINFO x)
		{
			bool Result = false;
			if ( (x.Version_U32 == this.Version_U32) &&
				(x.pName_c == this.pName_c) &&
				(x.MulticamVersion_U32 == this.MulticamVersion_U32) &&
				(x.uCodeVersion_U32 == this.uCodeVersion_U32) &&
				(x.SerialNumber_U32 == this.SerialNumber_U32) &&
				(x.NumUser_U32 == this.NumUser_U32) &&
				(x.NumMachineLocal_U32 == this.NumMachineLocal_U32) &&
				(x.TypeMachine_U32 == this.TypeMachine_U32) &&
				(x.TypeSdti_U32 == this.TypeSdti_U32) &&
				(x.VideoStandard_U32 == this.VideoStandard_U32) &&
				(x.AudioMode_U32 == this.AudioMode_U32) &&
				(x.CodecType_U32 == this.CodecType_U32) &&
				(x.ConfigType_U32 == this.ConfigType_U32) &&
				(x.NbRemote_U32 == this.NbRemote_U32) &&
				(x.ChannelsBmp_U32 == this.ChannelsBmp_U32) &&
				(x.BmpEssences_U32 == this.BmpEssences_U32) &&
				(x.IntraBitRate_U32 == this.IntraBitRate_U32) &&
				(x.AuxCodec_U32 == this.AuxCodec_U32) &&
				(x.AuxBitRate_U32 == this.AuxBitRate_U32) &&
				(x.LowResCodec_U32 == this.LowResCodec_U32) &&
				(x.LowResBitRate_U32 == this.LowResBitRate_U32) &&
				(x.PlayersBmp_U32 == this.PlayersBmp_U32) &&
				(x.MixOnOnePlayersBmp_U32 == this.MixOnOnePlayersBmp_U32) &&
				(x.RecordersBmp_U32 == this.RecordersBmp_U32) )
			{
				int i;
				for (i=0; i<x.pIpAddress_X.Length; i++)
				{
					if (!x.pIpAddress_X[i].Equals(this.pIpAddress_X[i])) 		break;
				}
				Result = ( i == x.pIpAddress_X.Length );
			}
			return Result;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	/// <summary>
	/// Per-port protocol and rights words. Eight of them sit inside LINX_SERVERPARAM, and
	/// LINX_ConvertPlRecRightsToChInfo takes an array of them.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SERVERPLAYRECRIGHT
	{
		public LinxCsApi.LINX_SPIPPROTOCOL Protocol_E ;
		public UInt32 PortFlag_U32 ;
		public UInt32 UserPlay_U32 ;
		public UInt32 UserCtrlPlay_U32 ;
		public UInt32 UserRec_U32 ;
		public UInt32 UserCtrlRec_U32 ;
		public UInt32 UserRes_U32 ;
		public UInt32 UserCom_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public UInt32[] pSpare_U32 ;
		public LINX_SERVERPLAYRECRIGHT(int _NotUsed_i)
		{
			Protocol_E = LinxCsApi.LINX_SPIPPROTOCOL.LINX_SPIP_PROTOCOL_NOTUSED;
			PortFlag_U32 = 0;
			UserPlay_U32 = 0;
			UserCtrlPlay_U32 = 0;
			UserRec_U32 = 0;
			UserCtrlRec_U32 = 0;
			UserRes_U32 = 0;
			UserCom_U32 = 0;
			pSpare_U32 = new UInt32[8];
		}
		public override bool Equals(object obj)
		{
			if ( obj is LINX_SERVERPLAYRECRIGHT ) 								return Equals((LINX_SERVERPLAYRECRIGHT) obj);
			else																return false;
		}
		/// <summary>
		/// Compares the protocol and the seven words one by one. pSpare_U32 is ignored, so spare
		/// values never affect equality.
		/// </summary>
		public bool Equals(LINX_SERVERPLAYRECRIGHT x)
		{
			bool Result = false;
			if ( (x.Protocol_E == this.Protocol_E) &&
				(x.PortFlag_U32 == this.PortFlag_U32) &&
				(x.UserPlay_U32 == this.UserPlay_U32) &&
				(x.UserCtrlPlay_U32 == this.UserCtrlPlay_U32) &&
				(x.UserRec_U32 == this.UserRec_U32) &&
				(x.UserCtrlRec_U32 == this.UserCtrlRec_U32) &&
				(x.UserRes_U32 == this.UserRes_U32) &&
				(x.UserCom_U32 == this.UserCom_U32) )
			{
				Result = true;
			}
			return Result;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	/// <summary>
	/// Play channel status extracted by LINX_GetInfoPlayFromEvent and passed to
	/// LINX_StartInfoPlaySession. It holds timecodes, speed as numerator and denominator,
	/// three-slot current, playlist and previous ids, loop and next-element data, a 24-byte name
	/// and large spare areas.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_INFOPLAY
	{
		public LinxCsApi.LINX_LOGICAL_CHANNEL Channel_E ;
		public byte Mode_U8 ;
		public byte State_U8 ;
		public LINX_TIMECODE TcTod_X ;
		public LINX_TIMECODE TcUsr_X ;
		public UInt32 Field_U32 ;
		public ushort SpeedNum_U16 ;
		public ushort SpeedDen_U16 ;
		public byte ChannelLoop_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pClipId_X ;
		public UInt32 RemainingTime_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pPlaylistId_X ;
		public ushort Position_U16 ;
		public UInt32 InternalLoopId_U32 ;
		public ushort InternalLoopRun_U16 ;
		public UInt32 ElemId_U32 ;
		public LINX_TIMECODE RegenTc_X ;
		public byte StillMode_U8 ;
		public ushort NextPosition_U16 ;
		public UInt32 NextElemId_U32 ;
		/// <summary>
		/// The name is kept as 24 raw bytes rather than a string, so callers decode it themselves.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=24)]
		public byte[] pChannelName_C ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pPrvClipId_X ;
		public byte NextElemState_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=14)]
		public LINX_TIMECODE[] pSpareTc_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=LINX_LOGICAL_CHANNEL_SIZE)]
		public LINX_ID[] pSpareId_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=234)]
		public byte[] pSpare_U8 ;
		/// <summary>
		/// Starts Channel_E at LINX_LOGICAL_CHANNEL_MAX and builds every nested id and timecode, so
		/// no embedded array is null.
		/// </summary>
		public LINX_INFOPLAY(int _Unused_i)
		{
			int i=0;
			Channel_E = LinxCsApi.LINX_LOGICAL_CHANNEL.LINX_LOGICAL_CHANNEL_MAX;
			Mode_U8 = 0;
			State_U8 = 0;
			TcTod_X = new LINX_TIMECODE(0);
			TcUsr_X = new LINX_TIMECODE(0);
			Field_U32 = 0;
			SpeedNum_U16 = 0;
			SpeedDen_U16 = 0;
			ChannelLoop_U8 = 0;
			pClipId_X = new LINX_ID[3];
			pPlaylistId_X = new LINX_ID[3];
			pPrvClipId_X = new LINX_ID[3];
			for (i=0; ( i < 3 ); i++)
			{
				pClipId_X[i] = new LINX_ID(0);
				pPlaylistId_X[i] = new LINX_ID(0);
				pPrvClipId_X[i] = new LINX_ID(0);
			}
			RemainingTime_U32 = 0;
			Position_U16 = 0;
			InternalLoopId_U32 = 0;
			InternalLoopRun_U16 = 0;
			ElemId_U32 = 0;
			RegenTc_X = new LINX_TIMECODE(0);
			StillMode_U8 = 0;
			NextPosition_U16 = 0;
			NextElemId_U32 = 0;
			pChannelName_C = new byte[24];
			for (i=0; ( i < 24 ); i++)
			{
				pChannelName_C[i] = 0;
			}
			NextElemState_U8 = 0;
			pSpareTc_X = new LINX_TIMECODE[14];
			for (i=0; (i<14); i++)
			{
				pSpareTc_X[i] = new LINX_TIMECODE(0);
			}
			// The spare id array is sized by LINX_LOGICAL_CHANNEL_SIZE: 12 ids of 76 bytes each.
			pSpareId_X = new LINX_ID[LINX_LOGICAL_CHANNEL_SIZE];
			for (i=0; (i<LINX_LOGICAL_CHANNEL_SIZE); i++)
			{
				pSpareId_X[i] = new LINX_ID(0);
			}
			pSpare_U8 = new byte[234];
			for (i=0; (i<234); i++)
			{
				pSpare_U8[i] = 0;
			}
		}
	}
	/// <summary>
	/// Record channel status used by LINX_GetInfoRecFromEvent and LINX_StartInfoRecSession. It
	/// holds a three-slot id array, the last timecodes, capacities, a 24-byte name and 51 spare
	/// bytes.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_INFOREC
	{
		public LinxCsApi.LINX_LOGICAL_CHANNEL Channel_E ;
		public byte Status_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public LINX_ID[] pTrainId_X ;
		public LINX_TIMECODE LastTcTod_X ;
		public LINX_TIMECODE LastTcUsr_X ;
		public UInt32 LastField_U32 ;
		public byte TcPrimary_U8 ;
		public LINX_TIMECODE_TYPE TcType_E ;
		public UInt32 RemainingCapacity_U32 ;
		public UInt32 TotalCapacity_U32 ;
		public byte CapacityPercentage_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=24)]
		public byte[] pChannelName_C ;
		public byte NbAvChannels_U8 ;
		public UInt32 FirstField_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=51)]
		public byte[] pSpare_U8 ;
		/// <summary>
		/// Starts Channel_E at LINX_LOGICAL_NONE_CHANNEL and TcType_E at LINX_TIMECODE_TYPE_MAX,
		/// and builds each nested id and timecode.
		/// </summary>
		public LINX_INFOREC(int _Unused_i)
		{
			int i=0;
			Channel_E = LinxCsApi.LINX_LOGICAL_CHANNEL.LINX_LOGICAL_NONE_CHANNEL;
			Status_U8 = 0;
			pTrainId_X = new LINX_ID[3];
			for (i=0; i<3; i++) 	pTrainId_X[i] = new LINX_ID(0);
			LastTcTod_X = new LINX_TIMECODE(0);
			LastTcUsr_X = new LINX_TIMECODE(0);
			LastField_U32 = 0;
			TcPrimary_U8 = 0;
			TcType_E = LinxCsApi.LINX_TIMECODE_TYPE.LINX_TIMECODE_TYPE_MAX;
			RemainingCapacity_U32 = 0;
			TotalCapacity_U32 = 0;
			CapacityPercentage_U8 = 0;
			pChannelName_C = new byte[24];
			for (i=0; i<24; i++)
			{ 
				pChannelName_C[i] = 0;
			}
			NbAvChannels_U8 = 0;
			FirstField_U32 = 0;
			pSpare_U8 = new byte[51];
			for (i=0; i<51; i++)
			{
				pSpare_U8[i] = 0;
			}
		}
	}
	/// <summary>
	/// Analog LTC value and status followed by 100 spare bytes; LINX_GetInfoLtcFromEvent and
	/// LINX_StartInfoLtcSession use it.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_INFOLTC
	{
		public LINX_TIMECODE AnalogLtcValue_X ;
		public LinxCsApi.LINX_LTC_STATUS AnalogLtcStatus_E ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=100)]
		public byte[] pSpare_U8 ;
		public LINX_INFOLTC(int _Unused_i)
		{
			AnalogLtcValue_X = new LINX_TIMECODE(0);
			AnalogLtcStatus_E = LinxCsApi.LINX_LTC_STATUS.LINX_LTC_STATUS_SIGNAL;
			pSpare_U8 = new byte[100];
		}
	}
	/// <summary>
	/// One channel's function with eight protocol slots and eight value slots, filled by
	/// LINX_ConvertPlRecRightsToChInfo.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_CHANNELS_CONFIG
	{
		/// <summary>
		/// Const members are not instance fields, so neither adds bytes to the marshalled layout;
		/// cNbParallelChannels_U32 sizes both arrays.
		/// </summary>
		public const UInt32 cNbParallelChannels_U32 = 8;						// Max parallel Channels
		public const UInt32 cNbMaxChannels_U32 = 32;							// Max Ports
		public LinxCsApi.LINX_CHANNEL_FUNC Function_E ;
		/// <summary>
		/// Attribute arguments need an int, hence the cast of the UInt32 constant; each array stays
		/// at 8 four-byte entries.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)cNbParallelChannels_U32)]
		public LinxCsApi.LINX_SPIPPROTOCOL[] pProtocol_E ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)cNbParallelChannels_U32)]
		public UInt32[] pDsp_U32 ;
		/// <summary>
		/// Marks all eight slots LINX_SPIP_PROTOCOL_NOTUSED with value 0, and sets the function to
		/// NONE.
		/// </summary>
		public LINX_CHANNELS_CONFIG(int _Unused_i)
		{
			pProtocol_E = new LinxCsApi.LINX_SPIPPROTOCOL[cNbParallelChannels_U32];
			pDsp_U32 = new UInt32[cNbParallelChannels_U32];
			int i=0;
			for (i=0; (i<cNbParallelChannels_U32); i++)
			{
				pProtocol_E[i] = LinxCsApi.LINX_SPIPPROTOCOL.LINX_SPIP_PROTOCOL_NOTUSED;
				pDsp_U32[i] = 0;
			}
			Function_E = LinxCsApi.LINX_CHANNEL_FUNC.LINX_CHANNEL_FUNC_NONE;
		}
	}
	/// <summary>
	/// Server parameter block from LINX_GetServerParameters: version, a nested LINX_SERVERINFO,
	/// eight LINX_SERVERPLAYRECRIGHT entries, a config type and 255 filler words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SERVERPARAM
	{
		public UInt32 Version_U32 ;
		public LINX_SERVERINFO ServerInfo_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public LINX_SERVERPLAYRECRIGHT[] pLinxPlayRecRight_X ;
		public UInt32 ConfigType_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=255)]
		public UInt32[] pDummy_U32 ;
		/// <summary>
		/// Builds the nested info and all eight rights entries, so their arrays exist before Equals
		/// or marshalling touches them.
		/// </summary>
		public LINX_SERVERPARAM(int _NotUsed_i)
		{
			Version_U32 = 0;
			ServerInfo_X = new LINX_SERVERINFO(0);
			pLinxPlayRecRight_X = new LINX_SERVERPLAYRECRIGHT[8];
			for (int i = 0; i < 8; i++)
			{
				pLinxPlayRecRight_X[i] = new LINX_SERVERPLAYRECRIGHT(0);
			}
			ConfigType_U32 = 0;
			pDummy_U32 = new UInt32[255];
		}
		public override bool Equals(object obj)
		{
			if ( obj is LINX_SERVERPARAM ) 										return Equals((LINX_SERVERPARAM) obj);
			else																return false;
		}
		/// <summary>
		/// Version, config type and nested server info decide first. Then each rights entry is
		/// compared in order, and the loop breaks at the first difference; pDummy_U32 plays no
		/// part.
		/// </summary>
		public bool Equals(LINX_SERVERPARAM x)
		{
			bool Result = false;
			if ( (x.Version_U32 == this.Version_U32) &&
				(x.ConfigType_U32 == this.ConfigType_U32) &&
				(x.ServerInfo_X.Equals(this.ServerInfo_X)) )
			{
				int i;
				for (i=0; i<x.pLinxPlayRecRight_X.Length; i++)
				{
					if (!x.pLinxPlayRecRight_X[i].Equals(this.pLinxPlayRecRight_X[i])) 		break;
				}
				Result = ( i == x.pLinxPlayRecRight_X.Length );
			}
			return Result;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	/// <summary>
	/// One configuration entry as listed by LINX_GetListOfConfig. With the 32-character ANSI name
	/// it is 64 bytes packed, and the array wrapper relies on that size when stepping through
	/// unmanaged memory.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SERVERCONFIGINFO
	{
		public UInt32 ConfigId_U32 ;
		/// <summary>
		/// Width comes from LINX_SERVERCONFIGINFO_MAX_NAME_LEN, cast to int for the attribute.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=(int)LINX_SERVERCONFIGINFO_MAX_NAME_LEN)]
		public string pConfigName_c ;
		public UInt32 CodecType_U32 ;
		public UInt32 BitRate_U32 ;
		public UInt32 NbIns_U32 ;
		public UInt32 NbOuts_U32 ;
		public UInt32 NbMonosPerChannel_U32 ;
		public UInt32 VideoStandard_U32 ;
		public UInt32 AudioMode_U32 ;
		public LINX_SERVERCONFIGINFO(int _NotUsed_i)
		{
			ConfigId_U32 = 0;
			pConfigName_c = "";
			CodecType_U32 = 0;
			BitRate_U32 = 0;
			NbIns_U32 = 0;
			NbOuts_U32 = 0;
			NbMonosPerChannel_U32 = 0;
			VideoStandard_U32 = 0;
			AudioMode_U32 = 0;
		}
	}
	/// <summary>
	/// Wider configuration record read by LINX_GetCurrentConfigEx, with codec and bit-rate pairs
	/// for three qualities, channel bitmaps and 17 spare words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_SERVERCONFIGINFOEX
	{
		public UInt32 ConfigId_U32 ;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=(int)LINX_SERVERCONFIGINFO_MAX_NAME_LEN)]
		public string pConfigName_c ;
		public UInt32 NbIns_U32 ;
		public UInt32 NbOuts_U32 ;
		public UInt32 NbMonosPerChannel_U32 ;
		public UInt32 VideoStandard_U32 ;
		public UInt32 ConfigType_U32 ;
		public UInt32 NbRemote_U32 ;
		public UInt32 ChannelsBmp_U32 ;
		public UInt32 BmpEssences_U32 ;
		public UInt32 IntraCodec_U32 ;
		public UInt32 IntraBitRate_U32 ;
		public UInt32 AuxCodec_U32 ;
		public UInt32 AuxBitRate_U32 ;
		public UInt32 LowResCodec_U32 ;
		public UInt32 LowResBitRate_U32 ;
		public UInt32 PlayersBmp_U32 ;
		public UInt32 MixOnOnePlayersBmp_U32 ;
		public UInt32 RecordersBmp_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=17)]
		public UInt32[] pSpare_U32 ;
		public LINX_SERVERCONFIGINFOEX(int _NotUsed_i)
		{
			ConfigId_U32 = 0;
			pConfigName_c = "";
			NbIns_U32 = 0;
			NbOuts_U32 = 0;
			NbMonosPerChannel_U32 = 0;
			VideoStandard_U32 = 0;
			ConfigType_U32 = 0;
			NbRemote_U32 = 0;
			ChannelsBmp_U32 = 0;
			BmpEssences_U32 = 0;
			IntraCodec_U32 = 0;
			IntraBitRate_U32 = 0;
			AuxCodec_U32 = 0;
			AuxBitRate_U32 = 0;
			LowResCodec_U32 = 0;
			LowResBitRate_U32 = 0;
			PlayersBmp_U32 = 0;
			MixOnOnePlayersBmp_U32 = 0;
			RecordersBmp_U32 = 0;
			pSpare_U32 = new UInt32[17];
		}
	}
	/// <summary>
	/// Extra data delivered with each LINX_EVENT to the event callback. Three IntPtr fields make
	/// its size depend on the process: with Pack=1 it is 80 bytes in a 32-bit process and 92 in a
	/// 64-bit one.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_EVENT_PARAM
	{
		public UInt32 Ticket_U32 ;
		public UInt32 Flag_U32 ;
		/// <summary>
		/// Pointer-sized field: 4 bytes in a 32-bit process, 8 in a 64-bit one.
		/// </summary>
		public IntPtr pChannelConnectionId ;
		public LinxCsApi.LINX_SPIPPORT DspId_E ;
		public IntPtr pExtraEventData1_U8 ;
		public IntPtr pExtraEventData2_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=14)]
		public UInt32[] pSpare_U32 ;
		public LINX_EVENT_PARAM(int _NotUsed_i)
		{
			Ticket_U32 = 0;
			Flag_U32 = 0;
			pChannelConnectionId = IntPtr.Zero;
			DspId_E = LinxCsApi.LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1;
			pExtraEventData1_U8 = IntPtr.Zero;
			pExtraEventData2_U8 = IntPtr.Zero;
			pSpare_U32 = new UInt32[14];
		}
		/// <summary>
		/// Flag_U32 prints as eight hex digits, so 0x1A becomes 0x0000001A. The pointer fields are
		/// left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("EventParam Ticket {0} Flag 0x{1:X8} Dsp {2}", Ticket_U32, Flag_U32, DspId_E);
		}
	}
	/// <summary>
	/// Argument block for LINX_ManagePlaylistElement: a position range, loop values, a
	/// mass-operation count with up to 1024 positions, flags, sort and merge values, and 125 spare
	/// words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_PLAYLISTELEMENTOPPARAM
	{
		/// <summary>
		/// Marshalled as 4 bytes by default.
		/// </summary>
		public bool Update_B ;
		public UInt32 StartPosition_U32 ;
		public UInt32 StopPosition_U32 ;
		public UInt32 LoopCnt_U32 ;
		public UInt32 LoopId_U32 ;
		public UInt32 MassUserArg_U32 ;
		public UInt32 MassPlaylistNumber_U32 ;
		public UInt32 NbMassOperation_U32 ;
		/// <summary>
		/// 1024 inline position words, 4096 bytes, the bulk of this struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=1024)]
		public UInt32[] pMassOperationPosition_U32 ;
		public UInt32 Flag_U32 ;
		public UInt32 SortCriterion_U32 ;
		public UInt32 MergePlaylistNumber_U32 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=125)]
		public UInt32[] pSpare_U32 ;
		public LINX_PLAYLISTELEMENTOPPARAM(int _NotUsed_i)
		{
			Update_B = false;
			StartPosition_U32 = 0;
			StopPosition_U32 = 0;
			LoopCnt_U32 = 0;
			LoopId_U32 = 0;
			MassUserArg_U32 = 0;
			MassPlaylistNumber_U32 = 0;
			NbMassOperation_U32 = 0;
			pMassOperationPosition_U32 = new UInt32[1024];
			Flag_U32 = 0;
			SortCriterion_U32 = 0;
			MergePlaylistNumber_U32 = 0;
			pSpare_U32 = new UInt32[125];
		}
	}
	/// <summary>
	/// Argument block for LINX_OpenPlaylist: open mode, 32-character name, variable id, regen byte
	/// and timecode, and 16 spare words. The int constructor defaults the mode to CREATEALWAYS.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_PLAYLISTOPENPARAM
	{
		public LinxCsApi.LINX_PLAYLIST_OPENMODE OpenMode_E ;
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
		public string pName_c ;
		public LINX_ID VarId_X ;
		public byte RegenMode_U8 ;
		public LINX_TIMECODE TcRegen_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
		public UInt32[] pSpare_U32 ;
		public LINX_PLAYLISTOPENPARAM(int _NotUsed_i)
		{
			OpenMode_E = LinxCsApi.LINX_PLAYLIST_OPENMODE.LINX_PLAYLIST_OPENMODE_CREATEALWAYS;
			pName_c = "";
			VarId_X = new LINX_ID(0);
			RegenMode_U8 = 0;
			TcRegen_X = new LINX_TIMECODE(0);
			pSpare_U32 = new UInt32[16];
		}
	}
	/// <summary>
	/// Argument block for LINX_PreloadPlaylist: playlist id, element value and timecode, plus 16
	/// spare words.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_PLAYLISTPRELOADPARAM
	{
		public LINX_ID PlaylistId_X ;
		public UInt32 PreloadPlaylistElement_U32 ;
		public LINX_TIMECODE Tc_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=16)]
		public UInt32[] pSpare_U32 ;
		public LINX_PLAYLISTPRELOADPARAM(int _NotUsed_i)
		{
			PlaylistId_X = new LINX_ID(0);
			PreloadPlaylistElement_U32 = 0;
			Tc_X = new LINX_TIMECODE(0);
			pSpare_U32 = new UInt32[16];
		}
	}
	/// <summary>
	/// Tag record used by LINX_AccessTagArray and the LINX_SetTag and LINX_GetTag helpers: a type,
	/// a timecode and 64 parameter bytes that the setters fill and the getters read back.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_TAG
	{
		public LINX_TAG_TYPE Type_E ;
		public LINX_TIMECODE Tc_X ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=64)]
		public byte[] pParam_U8 ;
		public LINX_TAG(int _NotUsed_i)
		{
			Type_E = LINX_TAG_TYPE.LINX_TAG_TYPE_UNDEFINED;
			Tc_X = new LINX_TIMECODE(0);
			pParam_U8 = new byte[64];
		}
	}
	/// <summary>
	/// Progress record for one push transfer, looked up by the ticket that LINX_PushClip writes to
	/// its ref argument. Source and destination ids are 8 raw bytes each.
	/// </summary>
	[Serializable,StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LINX_PUSHCLIPINFO
	{
		public UInt32 Ticket_U32 ;
		public UInt32 Percentage_U32 ;
		public LINX_PUSHCLIP_STATUS Status_E ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public byte[] pIdSource_U8 ;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
		public byte[] pIdDest_U8 ;
		public LINX_PUSHCLIPINFO(int _NotUsed_i)
		{
			Ticket_U32 = 0;
			Percentage_U32 = 0;
			Status_E = LinxCsApi.LINX_PUSHCLIP_STATUS.LINX_PUSHCLIP_UNKNOWN;
			pIdSource_U8 = new byte[8];
			pIdDest_U8 = new byte[8];
		}

	}


	/// <summary>
	/// Most enums below declare UInt32 so each value fills the 4 bytes the native fields use, and
	/// they end with an ALIGNON32BITS member holding the largest UInt32 value.
	/// </summary>
	public enum IPINTERFACE_TYPE : UInt32
	{
		IPINTERFACE_TYPE_MTPC = 0,
		IPINTERFACE_TYPE_GBE1 = 1,
		IPINTERFACE_TYPE_GBE2 = 2,
		IPINTERFACE_TYPE_MAX = 3,
		IPINTERFACE_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_AUDIOEFFECTTYPE : UInt32
	{
		LINX_AUDIOEFFECTTYPE_NONE = 0,
		LINX_AUDIOEFFECTTYPE_MICROMIX = 1,
		LINX_AUDIOEFFECTTYPE_HARDCUT = 2,
		LINX_AUDIOEFFECTTYPE_MIX = 3,
		LINX_AUDIOEFFECTTYPE_CUT = 4,
		LINX_AUDIOEFFECTTYPE_MIXAFTERBORNEOUT = 5,
		LINX_AUDIOEFFECTTYPE_FADETOMUTE = 6,
		LINX_AUDIOEFFECTTYPE_FADEFROMMUTE = 7,
		LINX_AUDIOEFFECTTYPE_FADETOFROMMUTE = 8,
		LINX_AUDIOEFFECTTYPE_MAX = 9,
		LINX_AUDIOEFFECTTYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_AUDIO_CHANNEL : UInt32
	{
		LINX_AUDIO_CHANNEL_MUTE = 0,
		LINX_AUDIO_CHANNEL_1 = 1,
		LINX_AUDIO_CHANNEL_2 = 2,
		LINX_AUDIO_CHANNEL_3 = 3,
		LINX_AUDIO_CHANNEL_4 = 4,
		LINX_AUDIO_CHANNEL_5 = 5,
		LINX_AUDIO_CHANNEL_6 = 6,
		LINX_AUDIO_CHANNEL_7 = 7,
		LINX_AUDIO_CHANNEL_8 = 8,
		LINX_AUDIO_CHANNEL_9 = 9,
		LINX_AUDIO_CHANNEL_10 = 10,
		LINX_AUDIO_CHANNEL_11 = 11,
		LINX_AUDIO_CHANNEL_12 = 12,
		LINX_AUDIO_CHANNEL_13 = 13,
		LINX_AUDIO_CHANNEL_14 = 14,
		LINX_AUDIO_CHANNEL_15 = 15,
		LINX_AUDIO_CHANNEL_16 = 16,
		LINX_AUDIO_CHANNEL_17 = 17,
		LINX_AUDIO_CHANNEL_18 = 18,
		LINX_AUDIO_CHANNEL_19 = 19,
		LINX_AUDIO_CHANNEL_20 = 20,
		LINX_AUDIO_CHANNEL_21 = 21,
		LINX_AUDIO_CHANNEL_22 = 22,
		LINX_AUDIO_CHANNEL_23 = 23,
		LINX_AUDIO_CHANNEL_24 = 24,
		LINX_AUDIO_CHANNEL_25 = 25,
		LINX_AUDIO_CHANNEL_26 = 26,
		LINX_AUDIO_CHANNEL_27 = 27,
		LINX_AUDIO_CHANNEL_28 = 28,
		LINX_AUDIO_CHANNEL_29 = 29,
		LINX_AUDIO_CHANNEL_30 = 30,
		LINX_AUDIO_CHANNEL_31 = 31,
		LINX_AUDIO_CHANNEL_32 = 32,
		LINX_AUDIO_CHANNEL_MAX = 33,
		LINX_AUDIO_CHANNEL_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_CFG_MODE : UInt32
	{
		LINX_CFG_MODE_MULTICAM_LSM = 0,
		LINX_CFG_MODE_XSENSE = 1,
		LINX_CFG_MODE_LSM_REPLAY_ONLY = 2,
		LINX_CFG_MODE_SPORT_LIGHT = 3,
		LINX_CFG_MODE_SERVER = 4,
		LINX_CFG_MODE_SPOTBOX = 5,
		LINX_CFG_MODE_VIDEO_DELAY = 6,
		LINX_CFG_MODE_2CH_VTR = 7,
		LINX_CFG_MODE_NEXT = 8,
	}
	/// <summary>
	/// Operation codes for LINX_ManageLogicalChannel: 0 to 19, with MAX as 20.
	/// </summary>
	public enum LINX_CHANNEL_CONTROL_OP : UInt32
	{
		LINX_CHANNEL_CONTROL_STOP = 0,
		LINX_CHANNEL_CONTROL_START = 1,
		LINX_CHANNEL_CONTROL_PAUSE = 2,
		LINX_CHANNEL_CONTROL_LIVE = 3,
		LINX_CHANNEL_CONTROL_GOTOTIMECODE = 4,
		LINX_CHANNEL_CONTROL_JUMPINPLAYLIST = 5,
		LINX_CHANNEL_CONTROL_JUMPINELEMENT = 6,
		LINX_CHANNEL_CONTROL_CHANGESPEED = 7,
		LINX_CHANNEL_CONTROL_SKIPNEXTELEMENT = 8,
		LINX_CHANNEL_CONTROL_GOTONEXTELEMENT = 9,
		LINX_CHANNEL_CONTROL_FIELDTOTC = 10,
		LINX_CHANNEL_CONTROL_TCTOFIELD = 11,
		LINX_CHANNEL_CONTROL_SHOWHIDEOSD = 12,
		LINX_CHANNEL_CONTROL_SETOSDPARAM = 13,
		LINX_CHANNEL_CONTROL_DEFINEOSD = 14,
		LINX_CHANNEL_CONTROL_SETNAME = 15,
		LINX_CHANNEL_CONTROL_GETNAME = 16,
		LINX_CHANNEL_CONTROL_SET_LOOP = 17,
		LINX_CHANNEL_CONTROL_GPI_TRANSPORT_IN = 18,
		LINX_CHANNEL_CONTROL_CANCEL_DEFERRED_COMMANDS = 19,
		LINX_CHANNEL_CONTROL_MAX = 20,
		LINX_CHANNEL_CONTROL_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_CHANNEL_FUNC : UInt32
	{
		LINX_CHANNEL_FUNC_NONE = 0,
		LINX_CHANNEL_FUNC_PLAYER = 1,
		LINX_CHANNEL_FUNC_RECORDER = 2,
		LINX_CHANNEL_FUNC_MAX = 3,
		LINX_CHANNEL_FUNC_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Open modes for LINX_OpenLogicalChannel, given as separate bits with NORMALMODE 0 meaning
	/// none set; PLAYER_LOCKEDMODE | PLAYER_DONOTSTOP would be 0x3.
	/// </summary>
	public enum LINX_CHANNEL_OPENMODE : UInt32
	{
		LINX_CHANNEL_OPENMODE_NORMALMODE = 0x00000000,
		LINX_CHANNEL_OPENMODE_RECORDER_TCFREERUN = 0x00000080,
		LINX_CHANNEL_OPENMODE_PLAYER_LOCKEDMODE = 0x00000001,
		LINX_CHANNEL_OPENMODE_PLAYER_DONOTSTOP = 0x00000002,
		LINX_CHANNEL_OPENMODE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// 16-bit clip status bits; not marked [Flags], but combined with | and &amp; on the enum type.
	/// </summary>
	public enum LINX_CLIPSTATUS : UInt16
	{
		/// <summary>
		/// 0x001F is the union of the five low flags INCREATION 0x01, ONDISK 0x02, NOPROTECT 0x04,
		/// TRAINVALID 0x08 and RECORDINPROGRESS 0x10. Status &amp; mask keeps only those, e.g.
		/// 0x0052 &amp; 0x001F = 0x0012.
		/// </summary>
		LINX_CLIPSTATUS_CREATION_MASK = 0x001F,
		LINX_CLIPSTATUS_INCREATION = 0x0001,
		LINX_CLIPSTATUS_ONDISK = 0x0002,
		LINX_CLIPSTATUS_NOPROTECT = 0x0004,
		LINX_CLIPSTATUS_TRAINVALID = 0x0008,
		LINX_CLIPSTATUS_RECORDINPROGRESS = 0x0010,
		LINX_CLIPSTATUS_CREATEDFORENGINETL = 0x0020,
		LINX_CLIPSTATUS_DUALSTREAM = 0x0040,
		LINX_CLIPSTATUS_3DMODE = 0x0080,
		LINX_CLIPSTATUS_ENCODINGBITLENGTHLOW = 0x0100,
		LINX_CLIPSTATUS_ENCODINGBITLENGTHHIGH = 0x0200,
		LINX_CLIPSTATUS_CREATEDFOREDITREC = 0x0400,
		LINX_CLIPSTATUS_DNX_HD10BITS = 0x0800,
		LINX_CLIPSTATUS_ALIGNON16BITS = 0xFFFF,
	}
	/// <summary>
	/// [Flags] makes ToString list combined names: TO_ARCHIVE | ARCHIVED, value 3, prints both
	/// member names separated by a comma.
	/// </summary>
	[Flags]
	public enum LINX_CLIP_ARCHIVE_STATUS : UInt32
	{
		LINX_CLIP_ARCHIVE_STATUS_NONE = 0x00000000,
		LINX_CLIP_ARCHIVE_STATUS_TO_ARCHIVE = 0x00000001,
		LINX_CLIP_ARCHIVE_STATUS_ARCHIVED = 0x00000002,
		LINX_CLIP_ARCHIVE_STATUS_ARCHIVED_BY_ANY_XFILE = 0x00000004,
		LINX_CLIP_ARCHIVE_STATUS_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Command ids for LINX_MakeCommandTransaction; NONE is 8, above MAX at 7.
	/// </summary>
	public enum LINX_CMDID : UInt32
	{
		LINX_CMD_SERVERPARAM = 0,
		LINX_CMD_CONSOLEDATA = 1,
		LINX_CMD_OPENDSPPORT = 2,
		LINX_CMD_CLOSEDSPPORT = 3,
		LINX_CMD_SNMPDATA = 4,
		LINX_CMD_RESET = 5,
		LINX_CMD_HEARTBEAT = 6,
		LINX_CMD_MAX = 7,
		LINX_CMD_NONE = 8,
		LINX_CMD_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Database ids 0 to 6 for the synchronize, record and transaction calls.
	/// </summary>
	public enum LINX_DATABASEID : UInt32
	{
		LINX_DATABASEID_CLIP = 0,
		LINX_DATABASEID_RAWPLAYLIST = 1,
		LINX_DATABASEID_PLAYLIST = 2,
		LINX_DATABASEID_PLAYLIST_ELEMENT = 3,
		LINX_DATABASEID_MACHINE = 4,
		LINX_DATABASEID_TCTABLE = 5,
		LINX_DATABASEID_CUEPOINT = 6,
		LINX_DATABASEID_MAX = 7,
		LINX_DATABASEID_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Event codes carried in LINX_EVENT.EventId_E. LINX_GetEventFamFromEvent maps them to
	/// LINX_EVENT_FAMILY, and LINX_GetEventString returns their text.
	/// </summary>
	public enum LINX_EVENTID : UInt32
	{
		LINX_EVENTID_NONE = 0,
		LINX_EVENTID_CLIPADDED = 1,
		LINX_EVENTID_CLIPREMOVED = 2,
		LINX_EVENTID_CLIPRENAMED = 3,
		LINX_EVENTID_CLIPPROTECTED = 4,
		LINX_EVENTID_CLIPUNPROTECTED = 5,
		LINX_EVENTID_CLIPUPDATED = 6,
		LINX_EVENTID_DELETEALLCLIP = 7,
		LINX_EVENTID_MOVECLIP = 8,
		LINX_EVENTID_UPDATEALLCLIP = 9,
		LINX_EVENTID_TCTABLECHANGED = 10,
		LINX_EVENTID_ENDOFGROWINGCLIPCREATION = 11,
		LINX_EVENTID_NOTIFYNEWMACHINE = 12,
		LINX_EVENTID_NOTIFYDISCONNECTEDMACHINE = 13,
		LINX_EVENTID_SDTIDISCONNECTION = 14,
		LINX_EVENTID_DATALOST = 15,
		LINX_EVENTID_BADSERIALNUMBER = 16,
		LINX_EVENTID_BADNETNUMBER = 17,
		LINX_EVENTID_BADNETVERSION = 18,
		LINX_EVENTID_DATABASEBADSIZE = 19,
		LINX_EVENTID_INFOMACHINECHANGED = 20,
		LINX_EVENTID_ADDCLIPFAILED = 21,
		LINX_EVENTID_DELETECLIPFAILED = 22,
		LINX_EVENTID_RENAMECLIPFAILED = 23,
		LINX_EVENTID_PROTECTCLIPFAILED = 24,
		LINX_EVENTID_UNPROTECTCLIPFAILED = 25,
		LINX_EVENTID_UPDATECLIPFAILED = 26,
		LINX_EVENTID_DELETEALLCLIPFAILED = 27,
		LINX_EVENTID_MOVECLIPFAILED = 28,
		LINX_EVENTID_UPDATEALLCLIPFAILED = 29,
		LINX_EVENTID_TIMECODEFAILED = 30,
		LINX_EVENTID_CHANNELSTATUSCHANGED = 31,
		LINX_EVENTID_CHANNELSTATECHANGED = 32,
		LINX_EVENTID_CHANNELERROR = 33,
		LINX_EVENTID_CHANNELEVENT = 34,
		LINX_EVENTID_NOTIFYHEARTBEAT = 35,
		LINX_EVENTID_FULL = 36,
		LINX_EVENTID_CLEARPLST = 37,
		LINX_EVENTID_PLSTINSERTELEMENT = 38,
		LINX_EVENTID_PLSTMODIFYELEMENT = 39,
		LINX_EVENTID_PLSTMODIFYALLELEMENT = 40,
		LINX_EVENTID_PLSTMODIFYHEADER = 41,
		LINX_EVENTID_PLSTMASSMOVEELEMENT = 42,
		LINX_EVENTID_PLSTMASSREMOVEELEMENT = 43,
		LINX_EVENTID_USERCONFIGCHANGED = 44,
		LINX_EVENTID_PUSHCLIPSTARTED = 45,
		LINX_EVENTID_PUSHCLIPENDED = 46,
		LINX_EVENTID_CLEARTIMELINE = 47,
		LINX_EVENTID_SDTICONNECTION = 48,
		LINX_EVENTID_LSMT = 49,
		LINX_EVENTID_INFOPLAY = 50,
		LINX_EVENTID_INFOREC = 51,
		LINX_EVENTID_PLSTMAKELOCENDED = 52,
		LINX_EVENTID_MULTICAMCONFIGCHANGED = 53,
		LINX_EVENTID_MOVECLIP_STARTED = 54,
		LINX_EVENTID_ADDCLIP_STARTED = 55,
		LINX_EVENTID_KWD_CHANGED = 56,
		LINX_EVENTID_CLEARPLSTFAILED = 57,
		LINX_EVENTID_INFOLTC = 58,
		LINX_EVENTID_CUEPOINTADDED = 59,
		LINX_EVENTID_CUEPOINTREMOVED = 60,
		LINX_EVENTID_CUEPOINTUPDATED = 61,
		LINX_EVENTID_CUEPOINTUSERCLEAR = 62,
		LINX_EVENTID_CHANNELCONTROLCHANGE = 63,
		LINX_EVENTID_SYSTEM_INTEGRITY = 64,
		LINX_EVENTID_MAX = 65,
		LINX_EVENTID_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Families returned by LINX_GetEventFamFromEvent.
	/// </summary>
	public enum LINX_EVENT_FAMILY : UInt32
	{
		LINX_EVENTFAM_CLIP_DB = 0,
		LINX_EVENTFAM_PLSTHEADER_DB = 1,
		LINX_EVENTFAM_PLSTELEM_DB = 2,
		LINX_EVENTFAM_MACHINE_DB = 3,
		LINX_EVENTFAM_TCJUMP_DB = 4,
		LINX_EVENTFAM_FAILEDOP = 5,
		LINX_EVENTFAM_CHANNEL = 6,
		LINX_EVENTFAM_MISC = 7,
		LINX_EVENTFAM_LSMTOP = 8,
		LINX_EVENTFAM_CUEPOINT_DB = 9,
		LINX_EVENTFAM_ALL = 10,
		LINX_EVENTFAM_MAX = 11,
		LINX_EVENTFAM_ALIGNON32BITS = 0xFFFFFFFF,
	}

	/// <summary>
	/// Signature for the event callback given to LINX_OpenPhysicalChannel. The event and its
	/// parameters arrive by reference, together with an IntPtr user argument like the one that call
	/// also takes. The caller must keep the delegate instance referenced while the channel can
	/// raise events, because references held by native code are invisible to the garbage collector.
	/// </summary>
	public delegate uint LINX_EVENT_CALLBACK(
		ref LINX_EVENT _pLinxEvent_X,
		ref LINX_EVENT_PARAM _pLinxEventParam_X,
		IntPtr   _pNotifyUserArg);

	public enum LINX_GPI_TYPE : UInt32
	{
		LINX_GPI_TYPE_UNDEFINED = 0,
		LINX_GPI_TYPE_PULSE_HIGH = 1,
		LINX_GPI_TYPE_PULSE_LOW = 2,
		LINX_GPI_TYPE_LEVEL_HIGH = 3,
		LINX_GPI_TYPE_LEVEL_LOW = 4,
		LINX_GPI_TYPE_MAX = 5,
		LINX_GPI_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Id kinds. LINX_ID's int constructor uses UMID, and its CompareTo treats VAR specially.
	/// </summary>
	public enum LINX_ID_TYPE : UInt32
	{
		LINX_ID_TYPE_UMID = 0,
		LINX_ID_TYPE_LSM = 1,
		LINX_ID_TYPE_VAR = 2,
		LINX_ID_TYPE_MCH = 3,
		LINX_ID_TYPE_PLAYLIST = 4,
		LINX_ID_TYPE_PLAYLISTELEM = 5,
		LINX_ID_TYPE_MAX = 6,
		LINX_ID_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_IPINTERFACE_TYPE : UInt32
	{
		LINX_IPINTERFACE_TYPE_MTPC = 0,
		LINX_IPINTERFACE_TYPE_GBE1 = 1,
		LINX_IPINTERFACE_TYPE_GBE2 = 2,
		LINX_IPINTERFACE_TYPE_MAX = 3,
		LINX_IPINTERFACE_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Values encode a group and an index: players 0x0000 to 0x000B, mix players 0x0100 to 0x010B,
	/// recorders 0x1000 to 0x100B. The low byte gives the index 0 to 11, so RECORDER_CHANNEL_3 is
	/// 0x1000 + 2 = 0x1002. Values from 0x00010000 up lie outside all three groups.
	/// </summary>
	public enum LINX_LOGICAL_CHANNEL : UInt32
	{
		LINX_LOGICAL_PLAYER_CHANNEL_1 = 0x00000000,
		LINX_LOGICAL_PLAYER_CHANNEL_2 = 0x00000001,
		LINX_LOGICAL_PLAYER_CHANNEL_3 = 0x00000002,
		LINX_LOGICAL_PLAYER_CHANNEL_4 = 0x00000003,
		LINX_LOGICAL_PLAYER_CHANNEL_5 = 0x00000004,
		LINX_LOGICAL_PLAYER_CHANNEL_6 = 0x00000005,
		LINX_LOGICAL_PLAYER_CHANNEL_7 = 0x00000006,
		LINX_LOGICAL_PLAYER_CHANNEL_8 = 0x00000007,
		LINX_LOGICAL_PLAYER_CHANNEL_9 = 0x00000008,
		LINX_LOGICAL_PLAYER_CHANNEL_10 = 0x00000009,
		LINX_LOGICAL_PLAYER_CHANNEL_11 = 0x0000000A,
		LINX_LOGICAL_PLAYER_CHANNEL_12 = 0x0000000B,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_1 = 0x00000100,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_2 = 0x00000101,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_3 = 0x00000102,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_4 = 0x00000103,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_5 = 0x00000104,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_6 = 0x00000105,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_7 = 0x00000106,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_8 = 0x00000107,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_9 = 0x00000108,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_10 = 0x00000109,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_11 = 0x0000010A,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_12 = 0x0000010B,
		LINX_LOGICAL_RECORDER_CHANNEL_1 = 0x00001000,
		LINX_LOGICAL_RECORDER_CHANNEL_2 = 0x00001001,
		LINX_LOGICAL_RECORDER_CHANNEL_3 = 0x00001002,
		LINX_LOGICAL_RECORDER_CHANNEL_4 = 0x00001003,
		LINX_LOGICAL_RECORDER_CHANNEL_5 = 0x00001004,
		LINX_LOGICAL_RECORDER_CHANNEL_6 = 0x00001005,
		LINX_LOGICAL_RECORDER_CHANNEL_7 = 0x00001006,
		LINX_LOGICAL_RECORDER_CHANNEL_8 = 0x00001007,
		LINX_LOGICAL_RECORDER_CHANNEL_9 = 0x00001008,
		LINX_LOGICAL_RECORDER_CHANNEL_10 = 0x00001009,
		LINX_LOGICAL_RECORDER_CHANNEL_11 = 0x0000100A,
		LINX_LOGICAL_RECORDER_CHANNEL_12 = 0x0000100B,
		LINX_LOGICAL_NONE_CHANNEL = 0x00010000,
		LINX_LOGICAL_PLAYER_CHANNEL_MAX = 0x00010001,
		LINX_LOGICAL_RECORDER_CHANNEL_MAX = 0x00010002,
		LINX_LOGICAL_MIXPLAYER_CHANNEL_MAX = 0x00010003,
		LINX_LOGICAL_NBCHANNEL = 0x00010004,
		LINX_LOGICAL_CHANNEL_MAX = 0x00010005,
		LINX_LOGICAL_CHANNEL_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_LTC_STATUS : UInt32
	{
		LINX_LTC_STATUS_SIGNAL = 0,
		LINX_LTC_STATUS_FREERUN = 1,
		LINX_LTC_STATUS_MAX = 2,
		LINX_LTC_STATUS_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_OPTION : UInt32
	{
		LINX_OPTION_GUARDBAND = 0,
		LINX_OPTION_TIMECODEWORKINGMODE = 1,
		LINX_OPTION_MAX = 2,
		LINX_OPTION_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Parameter ids in blocks of a thousand: debug 1000 to 1005, clip 2000 to 2086, playlist
	/// header 3000 to 3016, playlist element 4000 to 4028, machine 5000 to 5007, TC table 6000 to
	/// 6003, cue point 7000 to 7011. Each block's FIRST and LAST names repeat the values of its
	/// first and last real ids, and every UNKNOWN name is 0.
	/// </summary>
	public enum LINX_PARAMID : UInt32
	{
		/// <summary>
		/// Because several names share a value, Enum.ToString on such a value may return any of
		/// them, for example FIRST or DBGINTEGER for 1000, so compare these by value rather than by
		/// name.
		/// </summary>
		LINX_PARAMID_FIRST = 1000,
		LINX_PARAMID_UNKNOWN = 0,
		LINX_PARAMID_DBGINTEGER = 1000,
		LINX_PARAMID_DBGSTRING = 1001,
		LINX_PARAMID_DBGTIMECODE = 1002,
		LINX_PARAMID_DBGCLIPID1 = 1003,
		LINX_PARAMID_DBGCLIPID2 = 1004,
		LINX_PARAMID_DBGCLIPID3 = 1005,
		LINX_PARAMID_LAST = 1005,
		LINX_PARAMID_CLIP_FIRST = 2000,
		LINX_PARAMID_CLIP_UNKNOWN = 0,
		LINX_PARAMID_CLIP_CLIPVERSION = 2000,
		LINX_PARAMID_CLIP_STATUS = 2001,
		LINX_PARAMID_CLIP_CLIPNAME = 2002,
		LINX_PARAMID_CLIP_SHORTIN = 2003,
		LINX_PARAMID_CLIP_SHORTOUT = 2004,
		LINX_PARAMID_CLIP_OFFSETTC = 2005,
		LINX_PARAMID_CLIP_USERBITS = 2006,
		LINX_PARAMID_CLIP_SESSION = 2007,
		LINX_PARAMID_CLIP_STATUSXFILE = 2008,
		LINX_PARAMID_CLIP_FILLANDKEYTYPE = 2009,
		LINX_PARAMID_CLIP_UNICODEFLAG = 2010,
		LINX_PARAMID_CLIP_FILLANDKEY = 2011,
		LINX_PARAMID_CLIP_KEYWORD1 = 2012,
		LINX_PARAMID_CLIP_KEYWORD2 = 2013,
		LINX_PARAMID_CLIP_KEYWORD3 = 2014,
		LINX_PARAMID_CLIP_KEYWORD4 = 2015,
		LINX_PARAMID_CLIP_KEYWORD5 = 2016,
		LINX_PARAMID_CLIP_CLIPID = 2017,
		LINX_PARAMID_CLIP_NUMCLIPLSM = 2018,
		LINX_PARAMID_CLIP_LOCKUSER = 2019,
		LINX_PARAMID_CLIP_IDMATERIAL = 2020,
		LINX_PARAMID_CLIP_CLIPIDSOURCE = 2021,
		LINX_PARAMID_CLIP_CLIPNAMESOURCE = 2022,
		LINX_PARAMID_CLIP_OFFSETREF = 2023,
		LINX_PARAMID_CLIP_CAMERA = 2024,
		LINX_PARAMID_CLIP_NUMMACHINE = 2025,
		LINX_PARAMID_CLIP_IN = 2026,
		LINX_PARAMID_CLIP_OUT = 2027,
		LINX_PARAMID_CLIP_SEQ = 2028,
		LINX_PARAMID_CLIP_NUMMACHINESOURCE = 2029,
		LINX_PARAMID_CLIP_ASPECTRATIO = 2030,
		LINX_PARAMID_CLIP_VIDEOFORMAT = 2031,
		LINX_PARAMID_CLIP_TYPE_TC_USR = 2032,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONTYPE = 2033,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONRATE = 2034,
		LINX_PARAMID_CLIP_NBCHANNELAV = 2035,
		LINX_PARAMID_CLIP_VARID = 2036,
		LINX_PARAMID_CLIP_VARIDSIZE = 2037,
		LINX_PARAMID_CLIP_TIMECODE_USR_SOURCE = 2038,
		LINX_PARAMID_CLIP_TIMECODE_LTC_SOURCE = 2039,
		LINX_PARAMID_CLIP_TIMECODE_USR_CURRENT = 2040,
		LINX_PARAMID_CLIP_TIMECODE_LTC_CURRENT = 2041,
		LINX_PARAMID_CLIP_BITPROTECT = 2042,
		LINX_PARAMID_CLIP_SOURCE_PRIMARY_TC = 2043,
		LINX_PARAMID_CLIP_CURRENT_PRIMARY_TC = 2044,
		LINX_PARAMID_CLIP_PENDING = 2045,
		LINX_PARAMID_CLIP_RECORDING = 2046,
		LINX_PARAMID_CLIP_AUDIO_MODE = 2047,
		LINX_PARAMID_CLIP_QUALITY = 2048,
		LINX_PARAMID_CLIP_COPYING = 2049,
		LINX_PARAMID_CLIP_CAMPREF = 2050,
		LINX_PARAMID_CLIP_INTRA_ARCHIVE = 2051,
		LINX_PARAMID_CLIP_AUX_ARCHIVE = 2052,
		LINX_PARAMID_CLIP_LOWRES_ARCHIVE = 2053,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONTYPE_AUX = 2054,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONTYPE_LOWRES = 2055,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONRATE_AUX = 2056,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONRATE_LOWRES = 2057,
		LINX_PARAMID_CLIP_TRAIN_STATUS = 2058,
		LINX_PARAMID_CLIP_3D_MODE = 2059,
		LINX_PARAMID_CLIP_DUAL_STREAM = 2060,
		LINX_PARAMID_CLIP_SOURCE_ENGINE = 2061,
		LINX_PARAMID_CLIP_ESSENCES = 2062,
		LINX_PARAMID_CLIP_GLB_RECORDINGSTATUS = 2063,
		LINX_PARAMID_CLIP_INTRA_RECORDINGSTATUS = 2064,
		LINX_PARAMID_CLIP_AUX_RECORDINGSTATUS = 2065,
		LINX_PARAMID_CLIP_LOWRES_RECORDINGSTATUS = 2066,
		LINX_PARAMID_CLIP_INTRA_METADATA = 2067,
		LINX_PARAMID_CLIP_AUX_METADATA = 2068,
		LINX_PARAMID_CLIP_LOWRES_METADATA = 2069,
		LINX_PARAMID_CLIP_AUDIOSIGNAL_TYPE = 2070,
		LINX_PARAMID_CLIP_ACTIVE_FORMAT_DESCRIPTION = 2071,
		LINX_PARAMID_CLIP_HORIZONTALRESOLUTION_INTRA = 2072,
		LINX_PARAMID_CLIP_HORIZONTALRESOLUTION_AUX = 2073,
		LINX_PARAMID_CLIP_HORIZONTALRESOLUTION_LOWRES = 2074,
		LINX_PARAMID_CLIP_VERTICALRESOLUTION_INTRA = 2075,
		LINX_PARAMID_CLIP_VERTICALRESOLUTION_AUX = 2076,
		LINX_PARAMID_CLIP_VERTICALRESOLUTION_LOWRES = 2077,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONINFO_INTRA = 2078,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONINFO_AUX = 2079,
		LINX_PARAMID_CLIP_VIDEOCOMPRESSIONINFO_LOWRES = 2080,
		LINX_PARAMID_CLIP_4K_TRANSPORT_MODE = 2081,
		LINX_PARAMID_CLIP_ALPHA_ARCHIVE_STATUS = 2082,
		LINX_PARAMID_CLIP_TWINREC_MODE = 2083,
		LINX_PARAMID_CLIP_HDR_PROFILE = 2084,
		LINX_PARAMID_CLIP_VIDEO_STANDARD = 2085,
		LINX_PARAMID_CLIP_VIDEO_FORMAT = 2086,
		LINX_PARAMID_CLIP_LAST = 2086,
		LINX_PARAMID_PLAYLIST_HEADER_FIRST = 3000,
		LINX_PARAMID_PLAYLIST_HEADER_UNKNOWN = 0,
		LINX_PARAMID_PLAYLIST_HEADER_UMID = 3000,
		LINX_PARAMID_PLAYLIST_HEADER_VARID = 3001,
		LINX_PARAMID_PLAYLIST_HEADER_VARIDSIZE = 3002,
		LINX_PARAMID_PLAYLIST_HEADER_NAME = 3003,
		LINX_PARAMID_PLAYLIST_HEADER_NBELEM = 3004,
		LINX_PARAMID_PLAYLIST_HEADER_REGENMODE = 3005,
		LINX_PARAMID_PLAYLIST_HEADER_TCREGEN = 3006,
		LINX_PARAMID_PLAYLIST_HEADER_FLAG = 3007,
		LINX_PARAMID_PLAYLIST_HEADER_NUMBEROFTRACK = 3008,
		LINX_PARAMID_PLAYLIST_HEADER_UNICODEFLAG = 3009,
		LINX_PARAMID_PLAYLIST_HEADER_STATUS = 3010,
		LINX_PARAMID_PLAYLIST_HEADER_LSM = 3011,
		LINX_PARAMID_PLAYLIST_HEADER_TCIN = 3012,
		LINX_PARAMID_PLAYLIST_HEADER_CUTDURATION = 3013,
		LINX_PARAMID_PLAYLIST_HEADER_EFFECTDURATION = 3014,
		LINX_PARAMID_PLAYLIST_HEADER_AUXCLIPUMID = 3015,
		LINX_PARAMID_PLAYLIST_HEADER_ARCHIVESTATUS = 3016,
		LINX_PARAMID_PLAYLIST_HEADER_LAST = 3016,
		LINX_PARAMID_PLAYLIST_ELEM_FIRST = 4000,
		LINX_PARAMID_PLAYLIST_ELEM_UNKNOWN = 0,
		LINX_PARAMID_PLAYLIST_ELEM_CLIPID = 4000,
		LINX_PARAMID_PLAYLIST_ELEM_TCIN = 4001,
		LINX_PARAMID_PLAYLIST_ELEM_TCOUT = 4002,
		LINX_PARAMID_PLAYLIST_ELEM_SPEED = 4003,
		LINX_PARAMID_PLAYLIST_ELEM_VIDEOEFFECTTYPE = 4004,
		LINX_PARAMID_PLAYLIST_ELEM_AUDIOEFFECTTYPE = 4005,
		LINX_PARAMID_PLAYLIST_ELEM_VIDEOEFFECTDURATION = 4006,
		LINX_PARAMID_PLAYLIST_ELEM_STILLMODE = 4007,
		LINX_PARAMID_PLAYLIST_ELEM_INDEX = 4008,
		LINX_PARAMID_PLAYLIST_ELEM_POS = 4009,
		LINX_PARAMID_PLAYLIST_ELEM_NAME = 4010,
		LINX_PARAMID_PLAYLIST_ELEM_LSMCLIPID = 4011,
		LINX_PARAMID_PLAYLIST_ELEM_TAGCNT = 4012,
		LINX_PARAMID_PLAYLIST_ELEM_LOOPID = 4013,
		LINX_PARAMID_PLAYLIST_ELEM_LOOPCNT = 4014,
		LINX_PARAMID_PLAYLIST_ELEM_USER_CONTENT_KEY = 4015,
		LINX_PARAMID_PLAYLIST_ELEM_USER_CONTENT_DATA = 4016,
		LINX_PARAMID_PLAYLIST_ELEM_INTERNAL_NUMBER = 4017,
		LINX_PARAMID_PLAYLIST_ELEM_IN_BOUND_TYPE = 4018,
		LINX_PARAMID_PLAYLIST_ELEM_AUDIO_IN_BOUND = 4019,
		LINX_PARAMID_PLAYLIST_ELEM_VIDEO_IN_BOUND = 4020,
		LINX_PARAMID_PLAYLIST_ELEM_OUT_BOUND_TYPE = 4021,
		LINX_PARAMID_PLAYLIST_ELEM_AUDIO_OUT_BOUND = 4022,
		LINX_PARAMID_PLAYLIST_ELEM_VIDEO_OUT_BOUND = 4023,
		LINX_PARAMID_PLAYLIST_ELEM_AUDIOEFFECTDURATION = 4024,
		LINX_PARAMID_PLAYLIST_ELEM_STARTMODE = 4025,
		LINX_PARAMID_PLAYLIST_ELEM_STARTMODE_TC = 4026,
		LINX_PARAMID_PLAYLIST_ELEM_ADVSPEEDNUM = 4027,
		LINX_PARAMID_PLAYLIST_ELEM_ADVSPEEDDEN = 4028,
		LINX_PARAMID_PLAYLIST_ELEM_LAST = 4028,
		LINX_PARAMID_MACHINE_FIRST = 5000,
		LINX_PARAMID_MACHINE_UNKNOWN = 0,
		LINX_PARAMID_MACHINE_NAME = 5000,
		LINX_PARAMID_MACHINE_TYPE = 5001,
		LINX_PARAMID_MACHINE_SERIAL_NB = 5002,
		LINX_PARAMID_MACHINE_USER_NB = 5003,
		LINX_PARAMID_MACHINE_MTPC_IPADDRESS = 5004,
		LINX_PARAMID_MACHINE_GBE1_IPADDRESS = 5005,
		LINX_PARAMID_MACHINE_GBE2_IPADDRESS = 5006,
		LINX_PARAMID_MACHINE_FLAGS = 5007,
		LINX_PARAMID_MACHINE_LAST = 5007,
		LINX_PARAMID_TCTABLE_FIRST = 6000,
		LINX_PARAMID_TCTABLE_UNKNOWN = 0,
		LINX_PARAMID_TCTABLE_TCIN = 6000,
		LINX_PARAMID_TCTABLE_LENGTH = 6001,
		LINX_PARAMID_TCTABLE_FIELDIN = 6002,
		LINX_PARAMID_TCTABLE_RUNNING = 6003,
		LINX_PARAMID_TCTABLE_LAST = 6003,
		LINX_PARAMID_CUEPOINT_FIRST = 7000,
		LINX_PARAMID_CUEPOINT_UNKNOWN = 0,
		LINX_PARAMID_CUEPOINT_CLUSTER = 7000,
		LINX_PARAMID_CUEPOINT_FIELD = 7001,
		LINX_PARAMID_CUEPOINT_VIDEOSTANDARD = 7002,
		LINX_PARAMID_CUEPOINT_INDEX = 7003,
		LINX_PARAMID_CUEPOINT_PCX = 7004,
		LINX_PARAMID_CUEPOINT_CAMERA = 7005,
		LINX_PARAMID_CUEPOINT_SERVERID = 7006,
		LINX_PARAMID_CUEPOINT_ZOOM = 7007,
		LINX_PARAMID_CUEPOINT_CLIP_ISTRAIN = 7008,
		LINX_PARAMID_CUEPOINT_CLIP_UMID = 7009,
		LINX_PARAMID_CUEPOINT_CLIP_NUMLSM = 7010,
		LINX_PARAMID_CUEPOINT_CLIP_CAMERA = 7011,
		LINX_PARAMID_CUEPOINT_LAST = 7011,
		LINX_PARAMID_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Table ids used with the LINX_AccessTable calls; the values jump from 5 to 16.
	/// </summary>
	public enum LINX_PARAMTABLEID : UInt32
	{
		LINX_PARAMTABLEID_SYSTEM = 0,
		LINX_PARAMTABLEID_DATABASE = 1,
		LINX_PARAMTABLEID_EVENT = 2,
		LINX_PARAMTABLEID_NOTIFY = 3,
		LINX_PARAMTABLEID_PLAYLIST_HEADER = 4,
		LINX_PARAMTABLEID_PLAYLIST_ELEM = 5,
		LINX_PARAMTABLEID_PLAYLIST_DATABASE = 16,
		LINX_PARAMTABLEID_PLAYLIST_DATABASE_ELEMENT = 17,
		LINX_PARAMTABLEID_PLAYLIST_HEADER_EVENT = 18,
		LINX_PARAMTABLEID_PLAYLIST_HEADER_NOTIFY = 19,
		LINX_PARAMTABLEID_PLAYLIST_ELEM_EVENT = 20,
		LINX_PARAMTABLEID_PLAYLIST_ELEM_NOTIFY = 21,
		LINX_PARAMTABLEID_MACHINE_DATABASE = 22,
		LINX_PARAMTABLEID_MACHINE_EVENT = 23,
		LINX_PARAMTABLEID_MACHINE_NOTIFY = 24,
		LINX_PARAMTABLEID_TCTABLE_DATABASE = 25,
		LINX_PARAMTABLEID_TCTABLE_NOTIFY = 26,
		LINX_PARAMTABLEID_CUEPOINT_DATABASE = 27,
		LINX_PARAMTABLEID_CUEPOINT_NOTIFY = 28,
		LINX_PARAMTABLEID_MAX = 29,
		LINX_PARAMTABLEID_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_PARAMTYPE : UInt32
	{
		LINX_PARAMTYPE_U32 = 0,
		LINX_PARAMTYPE_U64 = 1,
		LINX_PARAMTYPE_STRING = 2,
		LINX_PARAMTYPE_TIMECODE = 3,
		LINX_PARAMTYPE_CLIPID = 4,
		LINX_PARAMTYPE_IPADDRESS = 5,
		LINX_PARAMTYPE_MAX = 6,
		LINX_PARAMTYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Kinds of channel opened by LINX_OpenPhysicalChannel.
	/// </summary>
	public enum LINX_PHYSICAL_CHANNEL : UInt32
	{
		LINX_PHYSICAL_CHANNEL_CONTROL = 0,
		LINX_PHYSICAL_CHANNEL_DATABASE = 1,
		LINX_PHYSICAL_CHANNEL_MANAGEMENT = 2,
		LINX_PHYSICAL_CHANNEL_MAX = 3,
		LINX_PHYSICAL_CHANNEL_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Element operations for LINX_ManagePlaylistElement.
	/// </summary>
	public enum LINX_PLAYLISTELEMENTOP : UInt32
	{
		LINX_PLAYLISTELEMENTOP_NEW = 0,
		LINX_PLAYLISTELEMENTOP_GET = 1,
		LINX_PLAYLISTELEMENTOP_SET = 2,
		LINX_PLAYLISTELEMENTOP_REMOVE = 3,
		LINX_PLAYLISTELEMENTOP_CLEARALL = 4,
		LINX_PLAYLISTELEMENTOP_MASSREMOVE = 5,
		LINX_PLAYLISTELEMENTOP_MASSMOVE = 6,
		LINX_PLAYLISTELEMENTOP_CREATELOOP = 7,
		LINX_PLAYLISTELEMENTOP_MODIFYLOOP = 8,
		LINX_PLAYLISTELEMENTOP_DELETELOOP = 9,
		LINX_PLAYLISTELEMENTOP_SORT = 10,
		LINX_PLAYLISTELEMENTOP_MERGE = 11,
		LINX_PLAYLISTELEMENTOP_MAX = 12,
		LINX_PLAYLISTELEMENTOP_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Open modes for LINX_PLAYLISTOPENPARAM; its int constructor uses CREATEALWAYS.
	/// </summary>
	public enum LINX_PLAYLIST_OPENMODE : UInt32
	{
		LINX_PLAYLIST_OPENMODE_CREATEALWAYS = 0,
		LINX_PLAYLIST_OPENMODE_OPENEXISTING = 1,
		LINX_PLAYLIST_OPENMODE_OPENIFEMPTY = 2,
		LINX_PLAYLIST_OPENMODE_MAX = 3,
		LINX_PLAYLIST_OPENMODE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_PUSHCLIP_STATUS : UInt32
	{
		LINX_PUSHCLIP_UNKNOWN = 0,
		LINX_PUSHCLIP_PENDING = 1,
		LINX_PUSHCLIP_RUNNING = 2,
	}
	/// <summary>
	/// Only success is named here; it shares 0 with BOFERR_NO_ERROR, the value the list wrappers
	/// test for.
	/// </summary>
	public enum LINX_RESCODE : UInt32
	{
		LINX_RES_SUCCESS = 0,
	}
	public enum LINX_RESULT_ID : UInt32
	{
		LINX_RESULT_OK = 0,
	}
	public enum LINX_SERVER_TABLE : UInt32
	{
		LINX_SERVER_TABLE_TRAIN = 0,
		LINX_SERVER_TABLE_CLIP = 1,
		LINX_SERVER_TABLE_TIMECODE = 2,
		LINX_SERVER_TABLE_MAX = 3,
		LINX_SERVER_TABLE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Ports 0 to 7 with MAX as 8, and FIRSTLINXFREE set apart at 256.
	/// </summary>
	public enum LINX_SPIPPORT : UInt32
	{
		LINX_SPIP_PORT_CTRL1 = 0,
		LINX_SPIP_PORT_CTRL2 = 1,
		LINX_SPIP_PORT_CTRL3 = 2,
		LINX_SPIP_PORT_CTRL4 = 3,
		LINX_SPIP_PORT_CTRL5 = 4,
		LINX_SPIP_PORT_CTRL6 = 5,
		LINX_SPIP_PORT_DB = 6,
		LINX_SPIP_PORT_MGT = 7,
		LINX_SPIP_PORT_MAX = 8,
		LINX_SPIP_PORT_FIRSTLINXFREE = 256,
		LINX_SPIP_PORT_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_SPIPPROTOCOL : UInt32
	{
		LINX_SPIP_PROTOCOL_NOTUSED = 0,
		LINX_SPIP_PROTOCOL_UNKNOWN = 1,
		LINX_SPIP_PROTOCOL_NOCONTROLLER = 2,
		LINX_SPIP_PROTOCOL_EVSREMOTE = 3,
		LINX_SPIP_PROTOCOL_AVSP = 4,
		LINX_SPIP_PROTOCOL_SONYBVW75 = 5,
		LINX_SPIP_PROTOCOL_DD35 = 6,
		LINX_SPIP_PROTOCOL_VDCP = 7,
		LINX_SPIP_PROTOCOL_ODETICS = 8,
		LINX_SPIP_PROTOCOL_IPDP = 9,
		LINX_SPIP_PROTOCOL_EDITREC = 10,
		LINX_SPIP_PROTOCOL_ODETICSFK = 11,
		LINX_SPIP_PROTOCOL_VDCPFK = 12,
		LINX_SPIP_PROTOCOL_TOUCHSCREEN = 13,
		LINX_SPIP_PROTOCOL_HYPERMOTION = 14,
		LINX_SPIP_PROTOCOL_VDCPMIX = 15,
		LINX_SPIP_PROTOCOL_EVERTZ = 16,
		LINX_SPIP_PROTOCOL_LINX = 17,
		LINX_SPIP_PROTOCOL_XTNANOREMOTE = 18,
		LINX_SPIP_PROTOCOL_XSENSEREMOTE = 19,
		LINX_SPIP_PROTOCOL_NEXT = 20,
		LINX_SPIP_PROTOCOL_MAX = 21,
		LINX_SPIP_PROTOCOL_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_STARTMODE : UInt32
	{
		LINX_STARTMODE_NONE = 0,
		LINX_STARTMODE_RESTART_ON_GPI = 1,
		LINX_STARTMODE_RESTART_MANUALLY = 2,
		LINX_STARTMODE_RESTART_ON_TIME = 3,
		LINX_STARTMODE_JUMP_ON_TIME = 4,
		LINX_STARTMODE_MAX = 5,
		LINX_STARTMODE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_STILLMODE : UInt32
	{
		LINX_STILLMODE_NONE = 0,
		LINX_STILLMODE_STOPONLASTFRAME = 1,
		LINX_STILLMODE_STOPONFIRSTFRAME = 2,
		LINX_STILLMODE_TRANSITION = 3,
		LINX_STILLMODE_PAUSEONLASTFRAME = 4,
		LINX_STILLMODE_MAX = 5,
		LINX_STILLMODE_ALIGNON32BITS = 0xFFFFFFFF,
	}

	/// <summary>
	/// Callback for LINX_SynchronizeDatabaseCB, receiving the progress block by reference along
	/// with an IntPtr user argument. As with the event callback, the delegate must stay referenced
	/// while it can still be called.
	/// </summary>
	public delegate uint LINX_SYNCHRODB_CALLBACK(
		ref LINX_SYNCHRO_CALLBACK_PARAM _pCallbackParams_X,
		IntPtr   _pSynchroUserArg);

	/// <summary>
	/// Operations for LINX_AccessTagArray.
	/// </summary>
	public enum LINX_TAGARRAYOP : UInt32
	{
		LINX_TAGARRAYOP_ADD_REPLACE = 0,
		LINX_TAGARRAYOP_GET_CNT = 1,
		LINX_TAGARRAYOP_REMOVE = 2,
		LINX_TAGARRAYOP_GET = 3,
		LINX_TAGARRAYOP_SET = 4,
		LINX_TAGARRAYOP_MAX = 5,
		LINX_TAGARRAYOP_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Tag kinds named like the LINX_SetTag helper families; UNDEFINED is what LINX_TAG's
	/// constructor uses.
	/// </summary>
	public enum LINX_TAG_TYPE : UInt32
	{
		LINX_TAG_TYPE_UNDEFINED = 0,
		LINX_TAG_TYPE_GPI = 1,
		LINX_TAG_TYPE_AUDIOSWAP = 2,
		LINX_TAG_TYPE_HIDE = 3,
		LINX_TAG_TYPE_MUTE = 4,
		LINX_TAG_TYPE_AUDIOINPUTGAIN = 5,
		LINX_TAG_TYPE_TRIGGER = 6,
		LINX_TAG_TYPE_MAX = 7,
		LINX_TAG_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Operations accepted by LINX_TimecodeOperation: values 0 to 10, with MAX as 11.
	/// </summary>
	public enum LINX_TIMECODE_OPERATION : UInt32
	{
		LINX_TIMECODE_OPERATION_ADDFIELD = 0,
		LINX_TIMECODE_OPERATION_SUBFIELD = 1,
		LINX_TIMECODE_OPERATION_SUB = 2,
		LINX_TIMECODE_OPERATION_LOWER = 3,
		LINX_TIMECODE_OPERATION_EQUAL = 4,
		LINX_TIMECODE_OPERATION_GREATER = 5,
		LINX_TIMECODE_OPERATION_LOWEROREQUAL = 6,
		LINX_TIMECODE_OPERATION_GREATEROREQUAL = 7,
		LINX_TIMECODE_OPERATION_ADDFIELDNODROP = 8,
		LINX_TIMECODE_OPERATION_SUBFIELDNODROP = 9,
		LINX_TIMECODE_OPERATION_SUBNODROP = 10,
		LINX_TIMECODE_OPERATION_MAX = 11,
		LINX_TIMECODE_OPERATION_ALIGNON32BITS = 0xFFFFFFFF,
	}
	/// <summary>
	/// Timecode standards; LINX_TIMECODE's int constructor picks PAL.
	/// </summary>
	public enum LINX_TIMECODE_STANDARD : UInt32
	{
		LINX_TIMECODE_STANDARD_PAL = 0,
		LINX_TIMECODE_STANDARD_NTSC_NODROP = 1,
		LINX_TIMECODE_STANDARD_NTSC_DROP = 2,
		LINX_TIMECODE_STANDARD_MAX = 3,
		LINX_TIMECODE_STANDARD_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_TIMECODE_TYPE : UInt32
	{
		LINX_TIMECODE_TYPE_HANC_VITC = 0,
		LINX_TIMECODE_TYPE_HANC_LTC = 1,
		LINX_TIMECODE_TYPE_ANAL_LTC = 2,
		LINX_TIMECODE_TYPE_MAX = 3,
		LINX_TIMECODE_TYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}
	public enum LINX_VIDEOEFFECTTYPE : UInt32
	{
		LINX_VIDEOEFFECTTYPE_NONE = 0,
		LINX_VIDEOEFFECTTYPE_CUT = 1,
		LINX_VIDEOEFFECTTYPE_MIX = 2,
		LINX_VIDEOEFFECTTYPE_WIPE_CONFIG = 3,
		LINX_VIDEOEFFECTTYPE_FADETO_CONFIG = 4,
		LINX_VIDEOEFFECTTYPE_FADEFROM_CONFIG = 5,
		LINX_VIDEOEFFECTTYPE_FADETOFROM_CONFIG = 6,
		LINX_VIDEOEFFECTTYPE_WIPE_VL2R = 7,
		LINX_VIDEOEFFECTTYPE_WIPE_VR2L = 8,
		LINX_VIDEOEFFECTTYPE_FADETO_WHITE = 9,
		LINX_VIDEOEFFECTTYPE_FADEFROM_WHITE = 10,
		LINX_VIDEOEFFECTTYPE_FADETOFROM_WHITE = 11,
		LINX_VIDEOEFFECTTYPE_MAX = 12,
		LINX_VIDEOEFFECTTYPE_ALIGNON32BITS = 0xFFFFFFFF,
	}


	//----------------------------------------------------------------
	public const UInt32 LINX_MAX_CLIP_DATABASERECORD = 10828;
	public const UInt32 LINX_MAX_PLAYLIST_DATABASERECORD = 110;
	public const UInt32 LINX_MAX_PLAYLISTELEMENT_DATABASERECORD = 1000;
	public const UInt32 LINX_MAX_MACHINE = 60;
	public const UInt32 LINX_MAX_MACHINE_DATABASERECORD = 60;
	public const UInt32 LINX_MAX_TCTABLE_DATABASERECORD = 500;
	public const UInt32 LINX_MAX_CUEPOINT_DATABASERECORD = 600;
	/// <summary>
	/// Used as SizeConst for the configuration name fields, so it fixes their 32-byte width;
	/// LINX_SERVERCONFIGINFO_CONFIG_MAX below is a separate count.
	/// </summary>
	public const UInt32 LINX_SERVERCONFIGINFO_MAX_NAME_LEN = 32;
	public const UInt32 LINX_SERVERCONFIGINFO_CONFIG_MAX = 16;
	/// <summary>
	/// Status codes returned as DWORD by the wrappers. All failure codes share the 0xC009 high
	/// half, and BOFERR_NO_ERROR is the only value the list wrappers treat as success.
	/// </summary>
	public const UInt32 BOFERR_NO_ERROR = 0x00000000;
	public const UInt32 BOFERR_INVALID_HANDLE_VALUE = 0xC0090001;
	public const UInt32 BOFERR_NOT_ENOUGH_RESOURCE = 0xC0090002;
	public const UInt32 BOFERR_OPERATION_FAILED = 0xC0090003;
	public const UInt32 BOFERR_INTERNAL_ERROR = 0xC0090004;
	public const UInt32 BOFERR_INSTALL_FAILED = 0xC0090005;
	public const UInt32 BOFERR_INVALID_PARAM = 0xC0090101;
	public const UInt32 BOFERR_WRONG_SIZE = 0xC0090102;
	public const UInt32 BOFERR_BUFFER_TOO_SMALL = 0xC0090103;
	public const UInt32 BOFERR_BUFFER_TOO_LARGE = 0xC0090104;
	public const UInt32 BOFERR_WRONG_BUFFER_SIZE = 0xC0090105;
	public const UInt32 BOFERR_INVALID_PROPERTY = 0xC0090106;
	public const UInt32 BOFERR_INVALID_PROPERTY_VALUE = 0xC0090107;
	public const UInt32 BOFERR_BAD_DATA = 0xC0090108;
	public const UInt32 BOFERR_NOT_FOUND = 0xC0090109;
	public const UInt32 BOFERR_INVALID_SIZE = 0xC009010a;
	public const UInt32 BOFERR_FULL = 0xC009010b;
	public const UInt32 BOFERR_EMPTY = 0xC009010c;
	public const UInt32 BOFERR_ONLY_ONE_INSTANCE = 0xC009010e;
	public const UInt32 BOFERR_INVALID_OPERATION = 0xC009010f;
	public const UInt32 BOFERR_NO_MORE_DATA = 0xC0090110;
	public const UInt32 BOFERR_INVALID_STATE = 0xC0090111;
	public const UInt32 BOFERR_NOT_SUPPORTED = 0xC0090112;
	public const UInt32 BOFERR_INVALID_FORMAT = 0xC0090114;
	public const UInt32 BOFERR_INVALID_PORT_NUMBER = 0xC0090115;
	public const UInt32 BOFERR_INVALID_CHECKSUM = 0xC0090116;
	public const UInt32 BOFERR_INVALID_FAMILY = 0xC0090117;
	public const UInt32 BOFERR_INVALID_COMMAND = 0xC0090118;
	public const UInt32 BOFERR_INVALID_ANSWER = 0xC0090119;
	public const UInt32 BOFERR_INVALID_STACK = 0xC009011A;
	public const UInt32 BOFERR_DB_PACKETLOST = 0xC009011B;
	public const UInt32 BOFERR_TRANSACTIONPENDING = 0xC009011C;
	public const UInt32 BOFERR_NOTRANSACTIONPENDING = 0xC009011D;
	public const UInt32 BOFERR_VALUE_RANGE = 0xC009011E;
	public const UInt32 BOFERR_BAD_TYPE = 0xC009011F;
	public const UInt32 BOFERR_READONLY = 0xC0090120;
	public const UInt32 BOFERR_BADCHANNELTYPE = 0xC0090122;
	public const UInt32 BOFERR_EOF = 0xC0090123;
	public const UInt32 BOFERR_SKT_INIT = 0xC0090152;
	public const UInt32 BOFERR_INIT = 0xC0090155;
	public const UInt32 BOFERR_NOMORE_CONNECTION = 0xC0090156;
	public const UInt32 BOFERR_TOOMANY_RETRIES = 0xC0090157;
	public const UInt32 BOFERR_TIMEOUT = 0xC0090201;
	public const UInt32 BOFERR_WRONG_MODE = 0xC0090203;
	public const UInt32 BOFERR_BAD_CRC = 0xC0090204;
	public const UInt32 BOFERR_OVERRUN = 0xC0090205;
	public const UInt32 BOFERR_UNDERRUN = 0xC0090206;
	public const UInt32 BOFERR_ALREADY_OPENED = 0xC0090207;
	public const UInt32 BOFERR_NOT_OPENED = 0xC0090208;
	public const UInt32 BOFERR_RUNNING = 0xC0090209;
	public const UInt32 BOFERR_STOPPED = 0xC0090210;
	public const UInt32 BOFERR_STILL_CONNECTED = 0xC0090211;
	public const UInt32 BOFERR_CANNOT_START = 0xC0090212;
	public const UInt32 BOFERR_CANNOT_STOP = 0xC0090213;
	public const UInt32 BOFERR_NOT_AVAILABLE = 0xC0090214;
	public const UInt32 BOFERR_OPEN = 0xC0090215;
	public const UInt32 BOFERR_CREATE = 0xC0090216;
	public const UInt32 BOFERR_READ = 0xC0090217;
	public const UInt32 BOFERR_WRITE = 0xC0090218;
	public const UInt32 BOFERR_SEEK = 0xC0090219;
	public const UInt32 BOFERR_CLOSE = 0xC0090220;
	public const UInt32 BOFERR_NO_MORE_HANDLE = 0xC0090221;
	public const UInt32 BOFERR_BAD_STATUS = 0xC0090222;
	public const UInt32 BOFERR_CONNECT = 0xC0090223;
	public const UInt32 BOFERR_PURGE = 0xC0090224;
	public const UInt32 BOFERR_NOT_IMPLEMENTED = 0xC0090901;
	public const UInt32 BOFERR_IN_PROGRESS = 0xC0090902;
	public const UInt32 BOFERR_OUT_OF_MEMORY = 0xC0090903;
	public const UInt32 BOFERR_XML_PARSER_FAILED = 0xC0090904;
	public const UInt32 BOFERR_OPEN_FILE_FAILED = 0xC0090905;
	public const UInt32 BOFERR_CREATE_HANDLE_FAILED = 0xC0090906;
	public const UInt32 BOFERR_CREATE_THREAD_FAILED = 0xC0090907;
	public const UInt32 BOFERR_GETFILEPOS_FAILED = 0xC0090908;
	public const UInt32 BOFERR_SETFILEPOS_FAILED = 0xC0090909;
	public const UInt32 BOFERR_XML_WRITER_FAILED = 0xC009090A;
	/// <summary>
	/// Range bases for the NACK and NACK1 families; the NACK_ constants below are small codes from
	/// 0x01 to 0x80.
	/// </summary>
	public const UInt32 BOFERR_NACK_CODE_RANGE = 0xC009FF00;
	public const UInt32 BOFERR_NACK1_CODE_RANGE = 0xC009FE00;
// Nack Codes                
	public const UInt32 NACK_IDNOTFOUND = 0x1;
	public const UInt32 NACK_STILLRECORDING = 0x2;
	public const UInt32 NACK_ALREADYDONE = 0x3;
	public const UInt32 NACK_IDALREADYEXIST = 0x4;
	public const UInt32 NACK_ILLEGALVALUE = 0x5;
	public const UInt32 NACK_DATABASEFULL = 0x6;
	public const UInt32 NACK_DISKFULL = 0x7;
	public const UInt32 NACK_INVALIDPORT = 0x9;
	public const UInt32 NACK_PLAYLISTFULL = 0xA;
	public const UInt32 NACK_CMDWHILEBUSY = 0xB;
	public const UInt32 NACK_INVALIDPOSITION = 0xC;
	public const UInt32 NACK_PORTNOTACTIVE = 0xD;
	public const UInt32 NACK_IDPROTECTED = 0xE;
	public const UInt32 NACK_NOTSUPPORTED = 0xF;
	public const UInt32 NACK_SYSTEMERROR = 0x10;
	public const UInt32 NACK_PORTNOTIDLE = 0x11;
	public const UInt32 NACK_UPDATECLIP = 0x12;
	public const UInt32 NACK_CUENOTDONE = 0x13;
	public const UInt32 NACK_AV_TOO_CLOSE_TO_TRANSITION = 0x14;
	public const UInt32 NACK_AV_WITHIN_EFFECT = 0x15;
	public const UInt32 NACK_ACCESSDENIED = 0x16;
	public const UInt32 NACK_TARGETISLOCAL = 0x17;
	public const UInt32 NACK_NOLSMIDFOUND = 0x18;
	public const UInt32 NACK_BAD_NUM_PLS = 0x19;
	public const UInt32 NACK_TAGNOTFOUND = 0x1A;
	public const UInt32 NACK_TAGERROR = 0x1B;
	public const UInt32 NACK_SOURCENOTACLIP = 0x1C;
	public const UInt32 NACK_DF_NDF_CONFLICTONCLIP = 0x1D;
	public const UInt32 NACK_TARGET_XFILE = 0x1E;
	public const UInt32 NACK_SOURCE_XFILE = 0x1F;
	public const UInt32 NACK_TARGET_MACHINE_NOTFOUND = 0x20;
	public const UInt32 NACK_INVALIDDELAYVALUE = 0x21;
	public const UInt32 NACK_TARGETALREADYEXIST = 0x22;
	public const UInt32 NACK_FORMATERROR = 0x23;
	public const UInt32 NACK_GROWINGCLIP_NOOUT = 0x24;
	public const UInt32 NACK_PLAYLISTNOTFOUND = 0x25;
	public const UInt32 NACK_INVALIDCONFIG = 0x26;
	public const UInt32 NACK_NOMAPPARAMETER = 0x27;
	public const UInt32 NACK_ALREADYPLAYING = 0x28;
	public const UInt32 NACK_RETURN_TOO_LONG = 0x29;
	public const UInt32 NACK_BAD_PLST_POS = 0x2A;
	public const UInt32 NACK_INSERT_PL_ERROR = 0x2B;
	public const UInt32 NACK_MACHNUMBER_DIFFERENT = 0x2C;
	public const UInt32 NACK_MAKECLIPERROR = 0x2D;
	public const UInt32 NACK_BADVARIDFORMAT = 0x2E;
	public const UInt32 NACK_WRONG_TARGET_MACHINE = 0x2F;
	public const UInt32 NACK_NOT_A_TL = 0x30;
	public const UInt32 NACK_TL_BAD_TRACK = 0x31;
	public const UInt32 NACK_TL_ONAIR = 0x32;
	public const UInt32 NACK_TL_CLEAR_TRACK = 0x33;
	public const UInt32 NACK_TL_LOCKED = 0x34;
	public const UInt32 NACK_BAD_NUM_TL = 0x35;
	public const UInt32 NACK_BAD_ELEM_TL = 0x36;
	public const UInt32 NACK_BAD_POINTER_TL = 0x37;
	public const UInt32 NACK_TL_INTERNAL_ERROR = 0x38;
	public const UInt32 NACK_TL_CURRENT_NOTDEFINED = 0x39;
	public const UInt32 NACK_TL_NO_TRACK_DEFINED = 0x3A;
	public const UInt32 NACK_TLORPLST_NOTFOUND = 0x3B;
	public const UInt32 NACK_TL_ELEM_NOTFOUND = 0x3C;
	public const UInt32 NACK_BAD_RANGE = 0x3D;
	public const UInt32 NACK_BAD_RANGE_IN = 0x3E;
	public const UInt32 NACK_BAD_RANGE_OUT = 0x3F;
	public const UInt32 NACK_UPDATE_ERROR = 0x40;
	public const UInt32 NACK_TL_ALREADY_EXIST = 0x41;
	public const UInt32 NACK_TL_NOT_COMPATIBLE = 0x42;
	public const UInt32 NACK_TL_DIFFERENT_CONFIG = 0x43;
	public const UInt32 NACK_TL_NOT_FOUND = 0x44;
	public const UInt32 NACK_TL_WRONG_CONFIGNUMBER = 0x45;
	public const UInt32 NACK_TL_WRONG_CONFIGMONONUMBER = 0x46;
	public const UInt32 NACK_TL_WRONG_AUDIOCONFIG = 0x47;
	public const UInt32 NACK_TL_NOTEMPTY = 0x48;
	public const UInt32 NACK_INVALID_CUT = 0x49;
	public const UInt32 NACK_PORT_NOT_OPENED = 0x4A;
	public const UInt32 NACK_PLAYLIST_EMPTY = 0x50;
	public const UInt32 NACK_BAD_NUM_PAGE = 0x51;
	public const UInt32 NACK_BAD_NUM_BANK = 0x52;
	public const UInt32 NACK_INVALID_BCD_TIMECODE = 0x53;
	public const UInt32 NACK_PLAYLIST_NOT_EMPTY = 0x54;
	public const UInt32 NACK_WAITFORMATERIAL = 0x60;
	public const UInt32 NACK_SERVER_RESSOURCE_ERROR = 0x61;
	public const UInt32 NACK_EE_ERROR = 0x62;
	public const UInt32 NACK_TEMP_ERROR = 0x63;
	public const UInt32 NACK_TEMP_DUPLICATE_ID = 0x64;
	public const UInt32 NACK_TEMP_MACHINE_NOT_READY = 0x65;
	public const UInt32 NACK_DUPLICATE_ID_VAR_ID = 0x66;
	public const UInt32 NACK_SDTI_PROCESSING = 0x80;
                
	/// <summary>
	/// Declared as const int because attribute arguments and array sizes use it. It sizes the
	/// 12-entry logical-channel arrays in LINX_CHANNEL_CONTROL_PARAM, LINX_PHYSICALCHANNEL_STATE
	/// and LINX_INFOPLAY, so changing it changes those layouts.
	/// </summary>
	public const int	LINX_LOGICAL_CHANNEL_SIZE = 12;


	//----------------------------------------------------------------
#region Global Api Access

	//--------------------------- Miscellaneous Services ----------------
	public static DWORD LINX_GetVersion(
		[In, Out] ref DWORD _pVersion_U32)
	{
		// Every wrapper has this shape: is64bits picks the 32-bit or 64-bit binding, and the
		// status DWORD is returned unchanged. Here _pVersion_U32 is passed by reference for the
		// binding to write.
		if (!is64bits)
			return LinxCsApi32.LINX_GetVersion(ref _pVersion_U32);
		else
			return LinxCsApi64.LINX_GetVersion(ref _pVersion_U32);
	}
	/// <summary>
	/// Takes the settings block by reference. Build it with new LINX_INITIALIZE_PARAM(0) so every
	/// embedded array and string exists at its declared size.
	/// </summary>
	public static DWORD LINX_Initialize(
		[In] ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_Initialize(ref _pLinxInitializeParam_X);
		else
			return LinxCsApi64.LINX_Initialize(ref _pLinxInitializeParam_X);
	}
	/// <summary>
	/// Reads the current settings into a caller-supplied block, which likewise needs its arrays
	/// allocated.
	/// </summary>
	public static DWORD LINX_GetInitializeParam(
		[In, Out] ref LINX_INITIALIZE_PARAM _pLinxInitializeParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetInitializeParam(ref _pLinxInitializeParam_X);
		else
			return LinxCsApi64.LINX_GetInitializeParam(ref _pLinxInitializeParam_X);
	}
	/// <summary>
	/// No arguments; only the status comes back.
	/// </summary>
	public static DWORD LINX_Shutdown()
	{
		if (!is64bits)
			return LinxCsApi32.LINX_Shutdown();
		else
			return LinxCsApi64.LINX_Shutdown();
	}

	//---------------------------  LINX Id services ---------------------
	public static DWORD LINX_SetIdUmID(
		[In] byte[]  _pId_U8,
		[In, Out] ref LINX_ID _pId_X)
	{
		// Fills _pId_X from a raw byte array. No length travels with the bytes, unlike
		// LINX_SetUmid, which takes _Size_U32 separately.
		if (!is64bits)
			return LinxCsApi32.LINX_SetIdUmID(_pId_U8, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetIdUmID(_pId_U8, ref _pId_X);
	}
	/// <summary>
	/// Passes a byte count together with the bytes; _pId_X is the destination.
	/// </summary>
	public static DWORD LINX_SetUmid(
		[In] DWORD _Size_U32,
		[In] byte[]  _pId_U8,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetUmid(_Size_U32, _pId_U8, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetUmid(_Size_U32, _pId_U8, ref _pId_X);
	}
	/// <summary>
	/// Builds an id from a number, a camera byte and a machine number into _pId_X.
	/// </summary>
	public static DWORD LINX_SetIdLsm(
		[In] DWORD _NumLsm_U32,
		[In] byte _Camera_U8,
		[In] DWORD _NumMachine_U32,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetIdLsm(_NumLsm_U32, _Camera_U8, _NumMachine_U32, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetIdLsm(_NumLsm_U32, _Camera_U8, _NumMachine_U32, ref _pId_X);
	}
	/// <summary>
	/// Variable-length id: byte count, bytes and machine number go in, and _pId_X is the
	/// destination. CompareTo orders LINX_ID_TYPE_VAR ids by their text without its first three
	/// characters.
	/// </summary>
	public static DWORD LINX_SetIdVar(
		[In] DWORD _Size_U32,
		[In] byte[]  _pId_U8,
		[In] DWORD _NumMachine_U32,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetIdVar(_Size_U32, _pId_U8, _NumMachine_U32, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetIdVar(_Size_U32, _pId_U8, _NumMachine_U32, ref _pId_X);
	}
	/// <summary>
	/// Id built from a machine number alone.
	/// </summary>
	public static DWORD LINX_SetMchId(
		[In] DWORD _NumMachine_U32,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetMchId(_NumMachine_U32, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetMchId(_NumMachine_U32, ref _pId_X);
	}
	/// <summary>
	/// Id built from a playlist number and a machine number.
	/// </summary>
	public static DWORD LINX_SetPlaylistId(
		[In] DWORD _NumPlaylist_U32,
		[In] DWORD _NumMachine_U32,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetPlaylistId(_NumPlaylist_U32, _NumMachine_U32, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetPlaylistId(_NumPlaylist_U32, _NumMachine_U32, ref _pId_X);
	}
	/// <summary>
	/// Id built from a position alone.
	/// </summary>
	public static DWORD LINX_SetPlaylistElementId(
		[In] DWORD _Position_U32,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetPlaylistElementId(_Position_U32, ref _pId_X);
		else
			return LinxCsApi64.LINX_SetPlaylistElementId(_Position_U32, ref _pId_X);
	}
	/// <summary>
	/// Buffer form behind LINX_IdToString: _pNbMaxChar_U32 carries the buffer size and _pString_c
	/// is the buffer.
	/// </summary>
	private static DWORD LINX_IdToString(
		[In] ref LINX_ID _pId_X,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_IdToString(ref _pId_X, ref _pNbMaxChar_U32, _pString_c);
		else
			return LinxCsApi64.LINX_IdToString(ref _pId_X, ref _pNbMaxChar_U32, _pString_c);
	}
	/// <summary>
	/// Allocates a StringBuilder whose capacity and maximum are both 4096, and passes 4096 as the
	/// size. The returned string is whatever the builder holds after the call, even when the status
	/// is an error, and any size value the binding writes back is discarded.
	/// </summary>
	public static DWORD LINX_IdToString(
		[In] ref LINX_ID _pId_X,
		[Out] out string _pString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_IdToString(ref _pId_X, ref Size, BufString);
		_pString_c = BufString.ToString();
		return Result;
	}
	/// <summary>
	/// Passes the wanted id type and the id to fill.
	/// </summary>
	public static DWORD LINX_GenerateId(
		[In] LINX_ID_TYPE IdType_E,
		[In, Out] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GenerateId(IdType_E, ref _pId_X);
		else
			return LinxCsApi64.LINX_GenerateId(IdType_E, ref _pId_X);
	}
	/// <summary>
	/// Passes an id and a timecode to fill from it.
	/// </summary>
	public static DWORD LINX_GetIdTime(
		[In] ref LINX_ID _pId_X,
		[In, Out] ref LINX_TIMECODE _pTimecode_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetIdTime(ref _pId_X, ref _pTimecode_X);
		else
			return LinxCsApi64.LINX_GetIdTime(ref _pId_X, ref _pTimecode_X);
	}

	//---------------------------  IpAdress services --------------------
	public static DWORD LINX_SetIpAddress(
		[In] byte _Ip1_U8,
		[In] byte _Ip2_U8,
		[In] byte _Ip3_U8,
		[In] byte _Ip4_U8,
		[In] ushort _Port_U16,
		[In, Out] ref LINX_IPADDRESS _pIpAddress_X)
	{
		// Composes an address from four bytes given in order and a port.
		if (!is64bits)
			return LinxCsApi32.LINX_SetIpAddress(_Ip1_U8, _Ip2_U8, _Ip3_U8, _Ip4_U8, _Port_U16, ref _pIpAddress_X);
		else
			return LinxCsApi64.LINX_SetIpAddress(_Ip1_U8, _Ip2_U8, _Ip3_U8, _Ip4_U8, _Port_U16, ref _pIpAddress_X);
	}
	/// <summary>
	/// Buffer form behind the string overload below.
	/// </summary>
	private static DWORD LINX_IpAdressToString(
		[In] ref LINX_IPADDRESS _pIpAddress_X,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_IpAdressToString(ref _pIpAddress_X, ref _pNbMaxChar_U32, _pString_c);
		else
			return LinxCsApi64.LINX_IpAdressToString(ref _pIpAddress_X, ref _pNbMaxChar_U32, _pString_c);
	}
	/// <summary>
	/// Same 4096-character buffer pattern as LINX_IdToString; LINX_IPADDRESS.ToString goes through
	/// here.
	/// </summary>
	public static DWORD LINX_IpAdressToString(
		[In] ref LINX_IPADDRESS _pIpAddress_X,
		[Out] out string _pString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_IpAdressToString(ref _pIpAddress_X, ref Size, BufString);
		_pString_c = BufString.ToString();
		return Result;
	}

	//------------------  LINX_TIMECODE manipulation services ----------------
	public static DWORD LINX_SetTimecode(
		[In] LINX_TIMECODE_STANDARD _TimecodeStandard_E,
		[In] LINX_TIMECODE_TYPE _TimecodeType_E,
		[In] byte _Day_U8,
		[In] byte _Month_U8,
		[In] ushort _Year_U16,
		[In] byte _Hour_U8,
		[In] byte _Minute_U8,
		[In] byte _Second_U8,
		[In] byte _Frame_U8,
		[In] byte _Parity_U8,
		[In] UInt64 _UserArg_U64,
		[In, Out] ref LINX_TIMECODE _pTimecode_X)
	{
		// Passes every timecode field separately, in the order the struct declares them;
		// _pTimecode_X receives the result.
		if (!is64bits)
			return LinxCsApi32.LINX_SetTimecode(_TimecodeStandard_E, _TimecodeType_E, _Day_U8, _Month_U8, _Year_U16, _Hour_U8, _Minute_U8, _Second_U8, _Frame_U8, _Parity_U8, _UserArg_U64, ref _pTimecode_X);
		else
			return LinxCsApi64.LINX_SetTimecode(_TimecodeStandard_E, _TimecodeType_E, _Day_U8, _Month_U8, _Year_U16, _Hour_U8, _Minute_U8, _Second_U8, _Frame_U8, _Parity_U8, _UserArg_U64, ref _pTimecode_X);
	}
	/// <summary>
	/// Writes only the 64-bit user value into an existing timecode.
	/// </summary>
	public static DWORD LINX_SetTimecodeUserArg(
		[In, Out] ref LINX_TIMECODE _pTimecode_X,
		[In] UInt64 _UserArg_U64)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTimecodeUserArg(ref _pTimecode_X, _UserArg_U64);
		else
			return LinxCsApi64.LINX_SetTimecodeUserArg(ref _pTimecode_X, _UserArg_U64);
	}
	/// <summary>
	/// Reads the user value out of a timecode into _pUserArg_U64.
	/// </summary>
	public static DWORD LINX_GetTimecodeUserArg(
		[In] ref LINX_TIMECODE _pTimecode_X,
		[In, Out] ref UInt64 _pUserArg_U64)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTimecodeUserArg(ref _pTimecode_X, ref _pUserArg_U64);
		else
			return LinxCsApi64.LINX_GetTimecodeUserArg(ref _pTimecode_X, ref _pUserArg_U64);
	}
	/// <summary>
	/// Buffer form with three display switches.
	/// </summary>
	private static DWORD LINX_TimecodeToString(
		[In] ref LINX_TIMECODE _pTimecodeIn_X,
		[In] bool _ShowDate_B,
		[In] bool _ShowStandard_B,
		[In] bool _ShowUserArgInfo_B,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_TimecodeToString(ref _pTimecodeIn_X, _ShowDate_B, _ShowStandard_B, _ShowUserArgInfo_B, ref _pNbMaxChar_U32, _pString_c);
		else
			return LinxCsApi64.LINX_TimecodeToString(ref _pTimecodeIn_X, _ShowDate_B, _ShowStandard_B, _ShowUserArgInfo_B, ref _pNbMaxChar_U32, _pString_c);
	}
	/// <summary>
	/// 4096-character buffer pattern. LINX_TIMECODE.ToString uses it with date and standard on and
	/// user info off.
	/// </summary>
	public static DWORD LINX_TimecodeToString(
		[In] ref LINX_TIMECODE _pTimecodeIn_X,
		[In] bool _ShowDate_B,
		[In] bool _ShowStandard_B,
		[In] bool _ShowUserArgInfo_B,
		[Out] out string _pString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_TimecodeToString(ref _pTimecodeIn_X, _ShowDate_B, _ShowStandard_B, _ShowUserArgInfo_B, ref Size, BufString);
		_pString_c = BufString.ToString();
		return Result;
	}
	/// <summary>
	/// One entry point for every LINX_TIMECODE_OPERATION value, arithmetic and comparison alike.
	/// The inputs go by reference, and _pTimecodeOut_X is the output slot.
	/// </summary>
	public static DWORD LINX_TimecodeOperation(
		[In] ref LINX_TIMECODE _pTimecodeIn_X,
		[In] LINX_TIMECODE_OPERATION _TimecodeOperation_E,
		[In] ref LINX_TIMECODE _pTimecodeArg_X,
		[In, Out] ref LINX_TIMECODE _pTimecodeOut_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_TimecodeOperation(ref _pTimecodeIn_X, _TimecodeOperation_E, ref _pTimecodeArg_X, ref _pTimecodeOut_X);
		else
			return LinxCsApi64.LINX_TimecodeOperation(ref _pTimecodeIn_X, _TimecodeOperation_E, ref _pTimecodeArg_X, ref _pTimecodeOut_X);
	}
#endregion

	//-----------------  Param access services -------------------------------
	private static DWORD LINX_AccessTableLongIntegerParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref UInt64 _pValue_U64,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		// Buffer form for 64-bit parameters; _SetValue_B is passed through to pick the direction,
		// and _pToString_c receives the text.
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableLongIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U64, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableLongIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U64, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Accesses a parameter on a channel connection handle, addressed by table id and parameter id,
	/// and allocates the usual 4096-character buffer for its text form.
	/// </summary>
	public static DWORD LINX_AccessTableLongIntegerParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref UInt64 _pValue_U64,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_AccessTableLongIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U64, ref Size, BufString);
		_pToString_c = BufString.ToString();
		return Result;
	}

	/// <summary>
	/// 32-bit counterpart of the long-integer buffer form.
	/// </summary>
	private static DWORD LINX_AccessTableIntegerParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref UInt32 _pValue_U32,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U32, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U32, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Same pattern as LINX_AccessTableLongIntegerParam, with a UInt32 value.
	/// </summary>
	public static DWORD LINX_AccessTableIntegerParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref UInt32 _pValue_U32,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_AccessTableIntegerParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_U32, ref Size, BufString);
		_pToString_c = BufString.ToString();
		return Result;
	}

	/// <summary>
	/// ANSI-side string access. The public overload reads _pWideCharFlag_U32 after this call to
	/// decide whether the wide form must follow.
	/// </summary>
	private static DWORD LINX_AccessTableStringParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref DWORD _pWideCharFlag_U32,
		[In, Out] StringBuilder _pValue_c,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableStringParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, _pValue_c, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableStringParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, _pValue_c, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Wide-character variant with the same arguments; its MarshalAs attribute labels the value
	/// buffer as UTF-16.
	/// </summary>
	private static DWORD LINX_AccessTableStringParamUni(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref DWORD _pWideCharFlag_U32,
		[MarshalAs(UnmanagedType.LPWStr)] StringBuilder _pValue_c,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableStringParamUni(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32,  _pValue_c, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableStringParamUni(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32,  _pValue_c, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Two-step string access. BufString starts with the caller's value at capacity 4096, so a set
	/// call carries it, and BufString2 receives the text form. The ANSI form runs first; if
	/// _pWideCharFlag_U32 is then non-zero, the wide form runs with the same buffers and the size
	/// left by the first call, and its status replaces the first. So flag 0 after the first call
	/// means one call, while flag 1 means two, with _pValue_c read back from the second.
	/// </summary>
	public static DWORD LINX_AccessTableStringParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref DWORD _pWideCharFlag_U32,
		[In, Out] ref string _pValue_c,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder(_pValue_c, (Int32)Size);
		StringBuilder BufString2 = new StringBuilder((Int32)Size, (Int32)Size);

		Result = LINX_AccessTableStringParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, BufString, ref Size, BufString2);
		if (_pWideCharFlag_U32 != 0)
		{
			Result = LINX_AccessTableStringParamUni(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, BufString, ref Size, BufString2);
		}
		_pValue_c = BufString.ToString();
		_pToString_c = BufString2.ToString();
		return Result;
	}

	/// <summary>
	/// Buffer form for timecode-valued parameters.
	/// </summary>
	private static DWORD LINX_AccessTableTimecodeParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref LINX_TIMECODE _pValue_X,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableTimecodeParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableTimecodeParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// 4096-character buffer pattern around a timecode parameter passed by reference in both
	/// directions.
	/// </summary>
	public static DWORD LINX_AccessTableTimecodeParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref LINX_TIMECODE _pValue_X,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_AccessTableTimecodeParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref Size, BufString);
		_pToString_c = BufString.ToString();
		return Result;
	}

	/// <summary>
	/// Buffer form for id-valued parameters, with a wide-character flag alongside.
	/// </summary>
	private static DWORD LINX_AccessTableIdParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref DWORD _pWideCharFlag_U32,
		[In, Out] ref LINX_ID _pValue_X,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableIdParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableIdParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Same buffer pattern. Unlike the string variant it makes one call and leaves
	/// _pWideCharFlag_U32 to the caller.
	/// </summary>
	public static DWORD LINX_AccessTableIdParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref DWORD _pWideCharFlag_U32,
		[In, Out] ref LINX_ID _pValue_X,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_AccessTableIdParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pWideCharFlag_U32, ref _pValue_X, ref Size, BufString);
		_pToString_c = BufString.ToString();
		return Result;
	}

	/// <summary>
	/// Buffer form for address-valued parameters.
	/// </summary>
	private static DWORD LINX_AccessTableIpAddressParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref LINX_IPADDRESS _pValue_X,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pToString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTableIpAddressParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
		else
			return LinxCsApi64.LINX_AccessTableIpAddressParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref _pNbMaxChar_U32, _pToString_c);
	}
	/// <summary>
	/// Same 4096-character buffer pattern around a LINX_IPADDRESS parameter.
	/// </summary>
	public static DWORD LINX_AccessTableIpAddressParam(
		[In] IntPtr _pChannelConnectionId,
		[In] bool _SetValue_B,
		[In] LINX_PARAMTABLEID _ParamTableId_E,
		[In] LINX_PARAMID _ParamId_E,
		[In, Out] ref LINX_IPADDRESS _pValue_X,
		[Out] out string _pToString_c)
	{
		DWORD Result;
		DWORD Size = 4096;
		StringBuilder BufString = new StringBuilder((Int32)Size, (Int32)Size);
		Result = LINX_AccessTableIpAddressParam(_pChannelConnectionId, _SetValue_B, _ParamTableId_E, _ParamId_E, ref _pValue_X, ref Size, BufString);
		_pToString_c = BufString.ToString();
		return Result;
	}

	//------------------ LINX Event access services ------------------------
	public static DWORD LINX_GetEventFamFromEvent(
		[In] LINX_EVENTID _EventId_E,
		[In, Out] ref LINX_EVENT_FAMILY _pEventFamily_E)
	{
		// Maps an event id to a LINX_EVENT_FAMILY written through the ref argument.
		if (!is64bits)
			return LinxCsApi32.LINX_GetEventFamFromEvent(_EventId_E, ref _pEventFamily_E);
		else
			return LinxCsApi64.LINX_GetEventFamFromEvent(_EventId_E, ref _pEventFamily_E);
	}
	public static DWORD LINX_ConvertPlRecRightsToChInfo(
		[In] DWORD _NbSpipPorts_U32,
		[In] LINX_SERVERPLAYRECRIGHT[] _pPlayRecRights_X,
		[In, Out] ref DWORD _pNbChannels_U32,
		[In, Out] LINX_CHANNELS_CONFIG[] _pChannelsConfig_X)
	{
		// Takes _NbSpipPorts_U32 rights entries and fills the caller's _pChannelsConfig_X, with
		// the channel count passed by reference. The array is handed over as is, so it has to be
		// allocated by the caller.
		if (!is64bits)
			return LinxCsApi32.LINX_ConvertPlRecRightsToChInfo(_NbSpipPorts_U32, _pPlayRecRights_X, ref _pNbChannels_U32, _pChannelsConfig_X);
		else
			return LinxCsApi64.LINX_ConvertPlRecRightsToChInfo(_NbSpipPorts_U32, _pPlayRecRights_X, ref _pNbChannels_U32, _pChannelsConfig_X);
	}
	/// <summary>
	/// Extracts play status from an event record into _pInfoPlay_X, which should be built with new
	/// LINX_INFOPLAY(0).
	/// </summary>
	public static DWORD LINX_GetInfoPlayFromEvent(
		[In] ref LINX_EVENT _pEvent_X,
		[In, Out] ref LINX_INFOPLAY _pInfoPlay_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetInfoPlayFromEvent(ref _pEvent_X, ref _pInfoPlay_X);
		else
			return LinxCsApi64.LINX_GetInfoPlayFromEvent(ref _pEvent_X, ref _pInfoPlay_X);
	}
	/// <summary>
	/// Record-status counterpart, filling a LINX_INFOREC.
	/// </summary>
	public static DWORD LINX_GetInfoRecFromEvent(
		[In] ref LINX_EVENT _pEvent_X,
		[In, Out] ref LINX_INFOREC _pInfoRec_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetInfoRecFromEvent(ref _pEvent_X, ref _pInfoRec_X);
		else
			return LinxCsApi64.LINX_GetInfoRecFromEvent(ref _pEvent_X, ref _pInfoRec_X);
	}
	/// <summary>
	/// LTC counterpart, filling a LINX_INFOLTC.
	/// </summary>
	public static DWORD LINX_GetInfoLtcFromEvent(
		[In] ref LINX_EVENT _pEvent_X,
		[In, Out] ref LINX_INFOLTC _pInfoLtc_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetInfoLtcFromEvent(ref _pEvent_X, ref _pInfoLtc_X);
		else
			return LinxCsApi64.LINX_GetInfoLtcFromEvent(ref _pEvent_X, ref _pInfoLtc_X);
	}
	/// <summary>
	/// Fills a caller-allocated rights array from an event; _pNbPhysicalPorts_U32 passes a count
	/// both ways.
	/// </summary>
	public static DWORD LINX_GetPlayRecRightsFromEvent(
		[In] ref LINX_EVENT _pEvent_X,
		[In, Out] ref DWORD _pNbPhysicalPorts_U32,
		[In, Out] LINX_SERVERPLAYRECRIGHT[] _pPlayRecRights_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetPlayRecRightsFromEvent(ref _pEvent_X, ref _pNbPhysicalPorts_U32, _pPlayRecRights_X);
		else
			return LinxCsApi64.LINX_GetPlayRecRightsFromEvent(ref _pEvent_X, ref _pNbPhysicalPorts_U32, _pPlayRecRights_X);
	}

	//------------------ Administration Api -------------------------------
	public static DWORD LINX_IpConnect(
		[In] ref LINX_IPADDRESS _pTargetIp_X,
		[In, Out] ref IntPtr _ppConnectionId)
	{
		// Connects to the target address. The IntPtr written to _ppConnectionId is the kind of
		// handle that LINX_IpDisconnect, LINX_ConnectDspPort and LINX_OpenPhysicalChannel take.
		if (!is64bits)
			return LinxCsApi32.LINX_IpConnect(ref _pTargetIp_X, ref _ppConnectionId);
		else
			return LinxCsApi64.LINX_IpConnect(ref _pTargetIp_X, ref _ppConnectionId);
	}
	/// <summary>
	/// Takes a handle from LINX_IpConnect.
	/// </summary>
	public static DWORD LINX_IpDisconnect(
		[In] IntPtr _pConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_IpDisconnect(_pConnectionId);
		else
			return LinxCsApi64.LINX_IpDisconnect(_pConnectionId);
	}
	/// <summary>
	/// Sends a command id with _NbArg_U32 argument words. The payload size is passed by reference
	/// next to a caller-allocated byte buffer.
	/// </summary>
	public static DWORD LINX_MakeCommandTransaction(
		[In] IntPtr _pConnectionId,
		[In] DWORD _TimeOut_U32,
		[In] LINX_CMDID _Cmd_E,
		[In] DWORD _NbArg_U32,
		[In] DWORD[]  _pArg_U32,
		[In, Out] ref DWORD  _pPayloadSize_U32,
		[Out] byte[]  _pPayload_U8)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_MakeCommandTransaction(_pConnectionId, _TimeOut_U32, _Cmd_E, _NbArg_U32, _pArg_U32, ref _pPayloadSize_U32, _pPayload_U8);
		else
			return LinxCsApi64.LINX_MakeCommandTransaction(_pConnectionId, _TimeOut_U32, _Cmd_E, _NbArg_U32, _pArg_U32, ref _pPayloadSize_U32, _pPayload_U8);
	}
	/// <summary>
	/// Opens a port-level link over an existing connection handle. The new handle is written to
	/// _ppSpipConnectionId and is what the read, write, purge, disconnect and transaction calls
	/// take.
	/// </summary>
	public static DWORD LINX_ConnectDspPort(
		[In] IntPtr _pConnectionId,
		[In] ref LINX_IPADDRESS _pTargetIp_X,
		[In] LINX_SPIPPORT _DspId_E,
		[In] LINX_SPIPPROTOCOL _SpipProtocol_E,
		[In, Out] ref IntPtr _ppSpipConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ConnectDspPort(_pConnectionId, ref _pTargetIp_X, _DspId_E, _SpipProtocol_E, ref _ppSpipConnectionId);
		else
			return LinxCsApi64.LINX_ConnectDspPort(_pConnectionId, ref _pTargetIp_X, _DspId_E, _SpipProtocol_E, ref _ppSpipConnectionId);
	}
	/// <summary>
	/// Byte count passed by reference with a caller-sized buffer.
	/// </summary>
	public static DWORD LINX_ReadDspPort(
		[In] IntPtr _pSpipConnectionId,
		[In, Out] ref DWORD _pNbToRead_U32,
		[Out] byte[]  _pBuffer_U8)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ReadDspPort(_pSpipConnectionId, ref _pNbToRead_U32, _pBuffer_U8);
		else
			return LinxCsApi64.LINX_ReadDspPort(_pSpipConnectionId, ref _pNbToRead_U32, _pBuffer_U8);
	}
	/// <summary>
	/// Passes a byte count and the buffer.
	/// </summary>
	public static DWORD LINX_WriteDspPort(
		[In] IntPtr _pSpipConnectionId,
		[In] DWORD _NbToWrite_U32,
		[In] byte[]  _pBuffer_U8)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_WriteDspPort(_pSpipConnectionId, _NbToWrite_U32, _pBuffer_U8);
		else
			return LinxCsApi64.LINX_WriteDspPort(_pSpipConnectionId, _NbToWrite_U32, _pBuffer_U8);
	}
	/// <summary>
	/// Takes only the port handle.
	/// </summary>
	public static DWORD LINX_PurgeDspPort(
		[In] IntPtr _pSpipConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PurgeDspPort(_pSpipConnectionId);
		else
			return LinxCsApi64.LINX_PurgeDspPort(_pSpipConnectionId);
	}
	/// <summary>
	/// Takes a handle from LINX_ConnectDspPort.
	/// </summary>
	public static DWORD LINX_DisconnectDspPort(
		[In] IntPtr _pSpipConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_DisconnectDspPort(_pSpipConnectionId);
		else
			return LinxCsApi64.LINX_DisconnectDspPort(_pSpipConnectionId);
	}
	/// <summary>
	/// Raw form that writes entries into the unmanaged block at _pListOfConfig_X.
	/// </summary>
	private static DWORD LINX_GetListOfConfig(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref DWORD _pNbValidConfig_U32,
		[Out] IntPtr _pListOfConfig_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetListOfConfig(_pChannelConnectionId, ref _pNbValidConfig_U32, _pListOfConfig_X);
		else
			return LinxCsApi64.LINX_GetListOfConfig(_pChannelConnectionId, ref _pNbValidConfig_U32, _pListOfConfig_X);
	}
	/// <summary>
	/// Array form: _pNbValidConfig_U32 goes in as the number of slots to allocate and, after a
	/// successful call, bounds the number of entries copied out.
	/// </summary>
	public static DWORD LINX_GetListOfConfig(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref DWORD _pNbValidConfig_U32,
		[In, Out] ref LINX_SERVERCONFIGINFO[] _pListOfConfig_X)
	{

		// Size of one marshalled entry, 64 bytes. Reading element 0 requires a non-empty array.
		int SizeStructure = Marshal.SizeOf(_pListOfConfig_X[0]);
		// For example, 16 slots need 16 * 64 = 1024 bytes of unmanaged memory.
		int InputBufferSize = SizeStructure * (int)_pNbValidConfig_U32;
		// AllocHGlobal throws OutOfMemoryException on failure rather than returning zero.
		IntPtr pReturnedStruct = Marshal.AllocHGlobal(InputBufferSize);
		IntPtr pStruct;
		DWORD Result = LINX_GetListOfConfig(_pChannelConnectionId, ref _pNbValidConfig_U32, pReturnedStruct);
		// On any status other than BOFERR_NO_ERROR nothing is copied, and the caller's array keeps
		// its old contents.
		if (Result == BOFERR_NO_ERROR )
		{
			pStruct = pReturnedStruct;
			for (UInt32 i = 0; i < _pNbValidConfig_U32; i++)
			{
				// Each entry is unmarshalled into the caller's array, then the pointer moves on by
				// one entry size; for 3 entries, reads start at offsets 0, 64 and 128.
				_pListOfConfig_X[i] = (LINX_SERVERCONFIGINFO)Marshal.PtrToStructure(pStruct, typeof(LINX_SERVERCONFIGINFO));
				pStruct = IntPtr.Add(pStruct, SizeStructure);
			}
		}
		// Freed whatever the status, after all copies are done.
		Marshal.FreeHGlobal(pReturnedStruct);
		return Result;
	}
	/// <summary>
	/// The active configuration's index is written through the ref argument.
	/// </summary>
	public static DWORD LINX_GetCurrentConfig(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref DWORD _pCurrentConfigIndex_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetCurrentConfig(_pChannelConnectionId, ref _pCurrentConfigIndex_U32);
		else
			return LinxCsApi64.LINX_GetCurrentConfig(_pChannelConnectionId, ref _pCurrentConfigIndex_U32);
	}
	/// <summary>
	/// Passes a configuration record by reference on the connection.
	/// </summary>
	public static DWORD LINX_DefineDefaultConfig(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref LINX_SERVERCONFIGINFO _pConfig_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_DefineDefaultConfig(_pChannelConnectionId, ref _pConfig_X);
		else
			return LinxCsApi64.LINX_DefineDefaultConfig(_pChannelConnectionId, ref _pConfig_X);
	}
	/// <summary>
	/// Single-handle call.
	/// </summary>
	public static DWORD LINX_ApplyDefaultConfig(
		[In] IntPtr _pChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ApplyDefaultConfig(_pChannelConnectionId);
		else
			return LinxCsApi64.LINX_ApplyDefaultConfig(_pChannelConnectionId);
	}
	/// <summary>
	/// Fills the extended configuration record.
	/// </summary>
	public static DWORD LINX_GetCurrentConfigEx(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref LINX_SERVERCONFIGINFOEX _pConfig_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetCurrentConfigEx(_pChannelConnectionId, ref _pConfig_X);
		else
			return LinxCsApi64.LINX_GetCurrentConfigEx(_pChannelConnectionId, ref _pConfig_X);
	}
	/// <summary>
	/// Raw discovery form that writes LINX_SERVERINFO records into an unmanaged block.
	/// </summary>
	private static DWORD LINX_DiscoverServer(
		[In, Out] ref DWORD _pNbXtDetected_U32,
		[Out] IntPtr _pListOfXt_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_DiscoverServer(ref _pNbXtDetected_U32, _pListOfXt_X);
		else
			return LinxCsApi64.LINX_DiscoverServer(ref _pNbXtDetected_U32, _pListOfXt_X);
	}
	/// <summary>
	/// Same allocate, call, copy and free sequence as LINX_GetListOfConfig, with 158-byte entries:
	/// 10 slots need 1580 bytes, and entry i is read at offset 158 * i. _pNbXtDetected_U32 sizes
	/// the block going in and bounds the copy loop coming out.
	/// </summary>
	public static DWORD LINX_DiscoverServer(
		[In, Out] ref DWORD _pNbXtDetected_U32,
		[In, Out] ref LINX_SERVERINFO[] _pListOfXt_X)
	{
		// Element 0 supplies the entry size, so the array needs at least one element.
		int SizeStructure = Marshal.SizeOf(_pListOfXt_X[0]);
		int InputBufferSize = SizeStructure * (int)_pNbXtDetected_U32;
		IntPtr pReturnedStruct = Marshal.AllocHGlobal(InputBufferSize);
		IntPtr pStruct;
		DWORD Result = LINX_DiscoverServer(ref _pNbXtDetected_U32, pReturnedStruct);
		// Non-success statuses skip the copy and leave the caller's array untouched.
		if (Result == BOFERR_NO_ERROR )
		{
			pStruct = pReturnedStruct;
			for (UInt32 i = 0; i < _pNbXtDetected_U32; i++)
			{
				_pListOfXt_X[i] = (LINX_SERVERINFO)Marshal.PtrToStructure(pStruct, typeof(LINX_SERVERINFO));
				pStruct = IntPtr.Add(pStruct, SizeStructure);
			}
		}
		// Freed on every path that reaches here, success or not.
		Marshal.FreeHGlobal(pReturnedStruct);
		return Result;
	}
	/// <summary>
	/// Takes a connection handle.
	/// </summary>
	public static DWORD LINX_KeepAlive(
		[In] IntPtr _ppConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_KeepAlive(_ppConnectionId);
		else
			return LinxCsApi64.LINX_KeepAlive(_ppConnectionId);
	}
	/// <summary>
	/// Fills a LINX_SERVERPARAM, which should be built with new LINX_SERVERPARAM(0).
	/// </summary>
	public static DWORD LINX_GetServerParameters(
		[In] IntPtr _pConnectionId,
		[In, Out] ref LINX_SERVERPARAM _pXtServerParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetServerParameters(_pConnectionId, ref _pXtServerParam_X);
		else
			return LinxCsApi64.LINX_GetServerParameters(_pConnectionId, ref _pXtServerParam_X);
	}
	/// <summary>
	/// Opens a control, database or management channel over a connection. _pDspId_E is passed by
	/// reference, the callback and its user argument are handed over, and the channel handle is
	/// written to _ppChannelConnectionId. Keep the callback delegate referenced until the channel
	/// is closed.
	/// </summary>
	public static DWORD LINX_OpenPhysicalChannel(
		[In] IntPtr _pConnectionId,
		[In] LINX_PHYSICAL_CHANNEL _Channel_E,
		[In, Out] ref LINX_SPIPPORT _pDspId_E,
		[In] LINX_EVENT_CALLBACK _pNotifyCallback,
		[In] IntPtr _pNotifyUserArg,
		[In, Out] ref IntPtr _ppChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_OpenPhysicalChannel(_pConnectionId, _Channel_E, ref _pDspId_E, _pNotifyCallback, _pNotifyUserArg, ref _ppChannelConnectionId);
		else
			return LinxCsApi64.LINX_OpenPhysicalChannel(_pConnectionId, _Channel_E, ref _pDspId_E, _pNotifyCallback, _pNotifyUserArg, ref _ppChannelConnectionId);
	}
	/// <summary>
	/// Only the status DWORD comes back, for the given port on the channel.
	/// </summary>
	public static DWORD LINX_IsChannelOnline(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_SPIPPORT _DspId_E)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_IsChannelOnline(_pChannelConnectionId, _DspId_E);
		else
			return LinxCsApi64.LINX_IsChannelOnline(_pChannelConnectionId, _DspId_E);
	}
	/// <summary>
	/// Takes a handle from LINX_OpenPhysicalChannel.
	/// </summary>
	public static DWORD LINX_ClosePhysicalChannel(
		[In] IntPtr _pChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ClosePhysicalChannel(_pChannelConnectionId);
		else
			return LinxCsApi64.LINX_ClosePhysicalChannel(_pChannelConnectionId);
	}
	/// <summary>
	/// Fills a LINX_PHYSICALCHANNEL_STATE for the channel.
	/// </summary>
	public static DWORD LINX_GetPhysicalChannelState(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref LINX_PHYSICALCHANNEL_STATE _pPhysicalChannelState_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetPhysicalChannelState(_pChannelConnectionId, ref _pPhysicalChannelState_X);
		else
			return LinxCsApi64.LINX_GetPhysicalChannelState(_pChannelConnectionId, ref _pPhysicalChannelState_X);
	}
	/// <summary>
	/// Fills a LINX_CHANNEL_STATISTICS for the channel.
	/// </summary>
	public static DWORD LINX_GetChannelStatistics(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref LINX_CHANNEL_STATISTICS _pChannelStat_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetChannelStatistics(_pChannelConnectionId, ref _pChannelStat_X);
		else
			return LinxCsApi64.LINX_GetChannelStatistics(_pChannelConnectionId, ref _pChannelStat_X);
	}
	/// <summary>
	/// Fills a timecode passed by reference.
	/// </summary>
	public static DWORD LINX_GetServerLtcInput(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref LINX_TIMECODE _pTcInSrc_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetServerLtcInput(_pChannelConnectionId, ref _pTcInSrc_X);
		else
			return LinxCsApi64.LINX_GetServerLtcInput(_pChannelConnectionId, ref _pTcInSrc_X);
	}
	/// <summary>
	/// Two counts passed by reference: a capacity in fields and a percentage.
	/// </summary>
	public static DWORD LINX_GetServerCapacity(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref DWORD _pCapacityInField_U32,
		[In, Out] ref DWORD _pPercentageCapacity_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetServerCapacity(_pChannelConnectionId, ref _pCapacityInField_U32, ref _pPercentageCapacity_U32);
		else
			return LinxCsApi64.LINX_GetServerCapacity(_pChannelConnectionId, ref _pCapacityInField_U32, ref _pPercentageCapacity_U32);
	}
	/// <summary>
	/// Source id, destination id and target address go in; the ticket written back is the one
	/// LINX_PushClipInfo takes.
	/// </summary>
	public static DWORD LINX_PushClip(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipIdSrc_X,
		[In] ref LINX_ID _pClipIdDst_X,
		[In] ref LINX_IPADDRESS _pIpTgt_X,
		[In] bool _CopyShort_B,
		[In, Out] ref DWORD _pTicket_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PushClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X, ref _pIpTgt_X, _CopyShort_B, ref _pTicket_U32);
		else
			return LinxCsApi64.LINX_PushClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pClipIdDst_X, ref _pIpTgt_X, _CopyShort_B, ref _pTicket_U32);
	}
	/// <summary>
	/// Reads progress for one ticket into a LINX_PUSHCLIPINFO.
	/// </summary>
	public static DWORD LINX_PushClipInfo(
		[In] IntPtr _pChannelConnectionId,
		[In] DWORD _Ticket_U32,
		[In, Out] ref LINX_PUSHCLIPINFO _pPushClipInfo_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PushClipInfo(_pChannelConnectionId, _Ticket_U32, ref _pPushClipInfo_X);
		else
			return LinxCsApi64.LINX_PushClipInfo(_pChannelConnectionId, _Ticket_U32, ref _pPushClipInfo_X);
	}
	/// <summary>
	/// Passes the array itself, not the reference, to the binding, with the count by reference, so
	/// the array must be allocated beforehand with enough entries.
	/// </summary>
	public static DWORD LINX_PushAllClipInfo(
		[In] IntPtr _pChannelConnectionId,
		[In, Out] ref DWORD _pNbInfo_U32,
		[In, Out] ref LINX_PUSHCLIPINFO[] _pPushClipInfo_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PushAllClipInfo(_pChannelConnectionId, ref _pNbInfo_U32, _pPushClipInfo_X);
		else
			return LinxCsApi64.LINX_PushAllClipInfo(_pChannelConnectionId, ref _pNbInfo_U32, _pPushClipInfo_X);
	}
	/// <summary>
	/// Source id with in and out timecodes, then destination id and destination in timecode, all by
	/// reference.
	/// </summary>
	public static DWORD LINX_CopyClip(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipIdSrc_X,
		[In] ref LINX_TIMECODE _pTcInSrc_X,
		[In] ref LINX_TIMECODE _pTcOutSrc_X,
		[In] ref LINX_ID _pClipIdDst_X,
		[In] ref LINX_TIMECODE _pTcInDst_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_CopyClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X, ref _pClipIdDst_X, ref _pTcInDst_X);
		else
			return LinxCsApi64.LINX_CopyClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X, ref _pClipIdDst_X, ref _pTcInDst_X);
	}
	/// <summary>
	/// Same argument set as LINX_CopyClip.
	/// </summary>
	public static DWORD LINX_CreateClip(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipIdSrc_X,
		[In] ref LINX_TIMECODE _pTcInSrc_X,
		[In] ref LINX_TIMECODE _pTcOutSrc_X,
		[In] ref LINX_ID _pClipIdDst_X,
		[In] ref LINX_TIMECODE _pTcInDst_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_CreateClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X, ref _pClipIdDst_X, ref _pTcInDst_X);
		else
			return LinxCsApi64.LINX_CreateClip(_pChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X, ref _pClipIdDst_X, ref _pTcInDst_X);
	}
	/// <summary>
	/// Takes a single clip id.
	/// </summary>
	public static DWORD LINX_DeleteClip(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_DeleteClip(_pChannelConnectionId, ref _pClipId_X);
		else
			return LinxCsApi64.LINX_DeleteClip(_pChannelConnectionId, ref _pClipId_X);
	}
	/// <summary>
	/// Clip id with an out timecode.
	/// </summary>
	public static DWORD LINX_StopClipCreation(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipId_X,
		[In] ref LINX_TIMECODE _pTcOutDst_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_StopClipCreation(_pChannelConnectionId, ref _pClipId_X, ref _pTcOutDst_X);
		else
			return LinxCsApi64.LINX_StopClipCreation(_pChannelConnectionId, ref _pClipId_X, ref _pTcOutDst_X);
	}
	/// <summary>
	/// Clip id with a bool protect switch.
	/// </summary>
	public static DWORD LINX_SetClipProtectFlag(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipId_X,
		[In] bool _Protected_B)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetClipProtectFlag(_pChannelConnectionId, ref _pClipId_X, _Protected_B);
		else
			return LinxCsApi64.LINX_SetClipProtectFlag(_pChannelConnectionId, ref _pClipId_X, _Protected_B);
	}
	/// <summary>
	/// Option id with a flag word and a value word.
	/// </summary>
	public static DWORD LINX_SetOption(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_OPTION _Option_E,
		[In] DWORD _Flag_U32,
		[In] DWORD _Value_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetOption(_pChannelConnectionId, _Option_E, _Flag_U32, _Value_U32);
		else
			return LinxCsApi64.LINX_SetOption(_pChannelConnectionId, _Option_E, _Flag_U32, _Value_U32);
	}
	/// <summary>
	/// Clip id with a LINX_CLIP_ARCHIVE_VALUES block.
	/// </summary>
	public static DWORD LINX_SetArchiveStatus(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pClipId_X,
		[In] ref	LINX_CLIP_ARCHIVE_VALUES _pArchiveValues_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetArchiveStatus(_pChannelConnectionId, ref _pClipId_X, ref _pArchiveValues_X);
		else
			return LinxCsApi64.LINX_SetArchiveStatus(_pChannelConnectionId, ref _pClipId_X, ref _pArchiveValues_X);
	}
	/// <summary>
	/// A logical channel and a LINX_INFOPLAY block passed by reference.
	/// </summary>
	public static DWORD LINX_StartInfoPlaySession(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_LOGICAL_CHANNEL _Channel_E,
		[In] ref LINX_INFOPLAY _pInfoPlay_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_StartInfoPlaySession(_pChannelConnectionId, _Channel_E, ref _pInfoPlay_X);
		else
			return LinxCsApi64.LINX_StartInfoPlaySession(_pChannelConnectionId, _Channel_E, ref _pInfoPlay_X);
	}
	/// <summary>
	/// Recorder counterpart, with a LINX_INFOREC.
	/// </summary>
	public static DWORD LINX_StartInfoRecSession(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_LOGICAL_CHANNEL _Channel_E,
		[In] ref LINX_INFOREC _pInfoRec_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_StartInfoRecSession(_pChannelConnectionId, _Channel_E, ref _pInfoRec_X);
		else
			return LinxCsApi64.LINX_StartInfoRecSession(_pChannelConnectionId, _Channel_E, ref _pInfoRec_X);
	}
	/// <summary>
	/// LTC counterpart with a LINX_INFOLTC; it takes no logical channel argument.
	/// </summary>
	public static DWORD LINX_StartInfoLtcSession(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_INFOLTC _pInfoLtc_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_StartInfoLtcSession(_pChannelConnectionId, ref _pInfoLtc_X);
		else
			return LinxCsApi64.LINX_StartInfoLtcSession(_pChannelConnectionId, ref _pInfoLtc_X);
	}
	/// <summary>
	/// Database id in, record count passed by reference.
	/// </summary>
	public static DWORD LINX_SynchronizeDatabase(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In, Out] ref DWORD _pNbElemInDatabase_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SynchronizeDatabase(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32);
		else
			return LinxCsApi64.LINX_SynchronizeDatabase(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32);
	}
	/// <summary>
	/// Adds an argument word and an argument array to the plain form.
	/// </summary>
	public static DWORD LINX_SynchronizeDatabaseEx(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In, Out] ref DWORD _pNbElemInDatabase_U32,
		[In] DWORD _Arg_U32,
		[In] DWORD[] _pArg_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SynchronizeDatabaseEx(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32, _Arg_U32, _pArg_U32);
		else
			return LinxCsApi64.LINX_SynchronizeDatabaseEx(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32, _Arg_U32, _pArg_U32);
	}

	/// <summary>
	/// Callback variant. The delegate and user argument go with the call, so keep the delegate
	/// referenced while synchronisation can still call it.
	/// </summary>
	public static DWORD LINX_SynchronizeDatabaseCB(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In, Out] ref DWORD _pNbElemInDatabase_U32,
		[In] DWORD _Arg_U32,
		[In] DWORD[] _pArg_U32,
		[In] LINX_SYNCHRODB_CALLBACK _pSynchroCallback_F,
		[In] IntPtr _pSynchroUserArg)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SynchronizeDatabaseCB(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32, _Arg_U32, _pArg_U32, _pSynchroCallback_F, _pSynchroUserArg);
		else
			return LinxCsApi64.LINX_SynchronizeDatabaseCB(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32, _Arg_U32, _pArg_U32, _pSynchroCallback_F, _pSynchroUserArg);
	}
	/// <summary>
	/// Count passed by reference; named as the partner of LINX_GetNextRecordMetadata, which takes
	/// the same handle and database id.
	/// </summary>
	public static DWORD LINX_GetFirstRecordMetadata(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In, Out] ref DWORD _pNbElemInDatabase_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetFirstRecordMetadata(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32);
		else
			return LinxCsApi64.LINX_GetFirstRecordMetadata(_pChannelConnectionId, _DatabaseId_E, ref _pNbElemInDatabase_U32);
	}
	/// <summary>
	/// Handle and database id only.
	/// </summary>
	public static DWORD LINX_GetNextRecordMetadata(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetNextRecordMetadata(_pChannelConnectionId, _DatabaseId_E);
		else
			return LinxCsApi64.LINX_GetNextRecordMetadata(_pChannelConnectionId, _DatabaseId_E);
	}
	/// <summary>
	/// Id by reference, plus a bool passed through for loading metadata into the parameter table.
	/// </summary>
	public static DWORD LINX_LookForRecord(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In, Out] ref LINX_ID _pId_X,
		[In] bool _LoadMetatdataInTableParam_B)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_LookForRecord(_pChannelConnectionId, _DatabaseId_E, ref _pId_X, _LoadMetatdataInTableParam_B);
		else
			return LinxCsApi64.LINX_LookForRecord(_pChannelConnectionId, _DatabaseId_E, ref _pId_X, _LoadMetatdataInTableParam_B);
	}
	/// <summary>
	/// Begin, commit and rollback all take the channel handle; begin also names the database and
	/// record id.
	/// </summary>
	public static DWORD LINX_BeginUpdateTransaction(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_DATABASEID _DatabaseId_E,
		[In] ref LINX_ID _pId_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_BeginUpdateTransaction(_pChannelConnectionId, _DatabaseId_E, ref _pId_X);
		else
			return LinxCsApi64.LINX_BeginUpdateTransaction(_pChannelConnectionId, _DatabaseId_E, ref _pId_X);
	}
	/// <summary>
	/// Handle only, as is rollback below.
	/// </summary>
	public static DWORD LINX_CommitUpdateTransaction(
		[In] IntPtr _pChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_CommitUpdateTransaction(_pChannelConnectionId);
		else
			return LinxCsApi64.LINX_CommitUpdateTransaction(_pChannelConnectionId);
	}
	public static DWORD LINX_RollbackUpdateTransaction(
		[In] IntPtr _pChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_RollbackUpdateTransaction(_pChannelConnectionId);
		else
			return LinxCsApi64.LINX_RollbackUpdateTransaction(_pChannelConnectionId);
	}
	/// <summary>
	/// Table chosen by LINX_SERVER_TABLE.
	/// </summary>
	public static DWORD LINX_ClearServerTable(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_SERVER_TABLE _ServerTable_E)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ClearServerTable(_pChannelConnectionId, _ServerTable_E);
		else
			return LinxCsApi64.LINX_ClearServerTable(_pChannelConnectionId, _ServerTable_E);
	}
	/// <summary>
	/// Opens a logical channel over a channel handle with an open mode. The logical channel handle
	/// is written to _ppAvChannelConnectionId and is what the state, preload, manage and close
	/// calls take.
	/// </summary>
	public static DWORD LINX_OpenLogicalChannel(
		[In] IntPtr _pChannelConnectionId,
		[In] LINX_LOGICAL_CHANNEL _LogicalChannel_E,
		[In] LINX_CHANNEL_OPENMODE _OpenMode_E,
		[In, Out] ref IntPtr _ppAvChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_OpenLogicalChannel(_pChannelConnectionId, _LogicalChannel_E, _OpenMode_E, ref _ppAvChannelConnectionId);
		else
			return LinxCsApi64.LINX_OpenLogicalChannel(_pChannelConnectionId, _LogicalChannel_E, _OpenMode_E, ref _ppAvChannelConnectionId);
	}
	/// <summary>
	/// Takes a logical channel handle.
	/// </summary>
	public static DWORD LINX_CloseLogicalChannel(
		[In] IntPtr _pAvChannelConnectionId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_CloseLogicalChannel(_pAvChannelConnectionId);
		else
			return LinxCsApi64.LINX_CloseLogicalChannel(_pAvChannelConnectionId);
	}
	/// <summary>
	/// Fills a LINX_LOGICALCHANNEL_STATE.
	/// </summary>
	public static DWORD LINX_GetLogicalChannelState(
		[In] IntPtr _pAvChannelConnectionId,
		[In, Out] ref LINX_LOGICALCHANNEL_STATE _pLogicalChannelState_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetLogicalChannelState(_pAvChannelConnectionId, ref _pLogicalChannelState_X);
		else
			return LinxCsApi64.LINX_GetLogicalChannelState(_pAvChannelConnectionId, ref _pLogicalChannelState_X);
	}
	/// <summary>
	/// Fills the extended state, which should be built with its int constructor so its arrays
	/// exist.
	/// </summary>
	public static DWORD LINX_GetLogicalChannelStateEx(
		[In] IntPtr _pAvChannelConnectionId,
		[In, Out] ref LINX_LOGICALCHANNEL_STATE_EX _pLogicalChannelStateEx_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetLogicalChannelStateEx(_pAvChannelConnectionId, ref _pLogicalChannelStateEx_X);
		else
			return LinxCsApi64.LINX_GetLogicalChannelStateEx(_pAvChannelConnectionId, ref _pLogicalChannelStateEx_X);
	}
	/// <summary>
	/// Clip id with in and out timecodes on a logical channel.
	/// </summary>
	public static DWORD LINX_PreloadClip(
		[In] IntPtr _pAvChannelConnectionId,
		[In] ref LINX_ID _pClipIdSrc_X,
		[In] ref LINX_TIMECODE _pTcInSrc_X,
		[In] ref LINX_TIMECODE _pTcOutSrc_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PreloadClip(_pAvChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X);
		else
			return LinxCsApi64.LINX_PreloadClip(_pAvChannelConnectionId, ref _pClipIdSrc_X, ref _pTcInSrc_X, ref _pTcOutSrc_X);
	}
	/// <summary>
	/// Operation from LINX_CHANNEL_CONTROL_OP with its argument block. Build the block with new
	/// LINX_CHANNEL_CONTROL_PARAM(0) so its 12-channel and argument arrays are sized.
	/// </summary>
	public static DWORD LINX_ManageLogicalChannel(
		[In] IntPtr _pAvChannelConnectionId,
		[In] LINX_CHANNEL_CONTROL_OP _ChannelControlOp_E,
		[In] ref LINX_CHANNEL_CONTROL_PARAM _pChannelControlParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ManageLogicalChannel(_pAvChannelConnectionId, _ChannelControlOp_E, ref _pChannelControlParam_X);
		else
			return LinxCsApi64.LINX_ManageLogicalChannel(_pAvChannelConnectionId, _ChannelControlOp_E, ref _pChannelControlParam_X);
	}
	/// <summary>
	/// Two command bytes and a data buffer go in, and a result buffer is sized by the count passed
	/// by reference; _pCallbackArg is passed through.
	/// </summary>
	public static DWORD LINX_MakeSpipTransaction(
		[In] IntPtr _pSpipConnectionId,
		[In] byte _Cmd1_U8,
		[In] byte _Cmd2_U8,
		[In] DWORD _NbData_U32,
		[In] byte[]  _pData_U8,
		[In] IntPtr _pCallbackArg,
		[In, Out] ref DWORD _pNbResultData_U32,
		[Out] byte[]  _pResultData_U8)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_MakeSpipTransaction(_pSpipConnectionId, _Cmd1_U8, _Cmd2_U8, _NbData_U32, _pData_U8, _pCallbackArg, ref _pNbResultData_U32, _pResultData_U8);
		else
			return LinxCsApi64.LINX_MakeSpipTransaction(_pSpipConnectionId, _Cmd1_U8, _Cmd2_U8, _NbData_U32, _pData_U8, _pCallbackArg, ref _pNbResultData_U32, _pResultData_U8);
	}
	/// <summary>
	/// Opens a playlist by id with a LINX_PLAYLISTOPENPARAM. The handle written to
	/// _ppPlaylistChannelId is what the element, tag, close and delete calls take.
	/// </summary>
	public static DWORD LINX_OpenPlaylist(
		[In] IntPtr _pChannelConnectionId,
		[In] ref LINX_ID _pPlaylistId_X,
		[In] ref LINX_PLAYLISTOPENPARAM _pOpenParam_X,
		[In, Out] ref IntPtr _ppPlaylistChannelId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_OpenPlaylist(_pChannelConnectionId, ref _pPlaylistId_X, ref _pOpenParam_X, ref _ppPlaylistChannelId);
		else
			return LinxCsApi64.LINX_OpenPlaylist(_pChannelConnectionId, ref _pPlaylistId_X, ref _pOpenParam_X, ref _ppPlaylistChannelId);
	}
	/// <summary>
	/// Element operation from LINX_PLAYLISTELEMENTOP with its argument block.
	/// </summary>
	public static DWORD LINX_ManagePlaylistElement(
		[In] IntPtr _pPlaylistChannelId,
		[In] LINX_PLAYLISTELEMENTOP _PlaylistElementOp_E,
		[In] ref LINX_PLAYLISTELEMENTOPPARAM _pPlaylistOpParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ManagePlaylistElement(_pPlaylistChannelId, _PlaylistElementOp_E, ref _pPlaylistOpParam_X);
		else
			return LinxCsApi64.LINX_ManagePlaylistElement(_pPlaylistChannelId, _PlaylistElementOp_E, ref _pPlaylistOpParam_X);
	}
	/// <summary>
	/// Takes a logical channel handle and a LINX_PLAYLISTPRELOADPARAM.
	/// </summary>
	public static DWORD LINX_PreloadPlaylist(
		[In] IntPtr pLogicalChannelConnectionId,
		[In] ref LINX_PLAYLISTPRELOADPARAM _pPreloadParam_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_PreloadPlaylist(pLogicalChannelConnectionId, ref _pPreloadParam_X);
		else
			return LinxCsApi64.LINX_PreloadPlaylist(pLogicalChannelConnectionId, ref _pPreloadParam_X);
	}
	/// <summary>
	/// Takes a playlist handle.
	/// </summary>
	public static DWORD LINX_ClosePlaylist(
		[In] IntPtr _pPlaylistChannelId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_ClosePlaylist(_pPlaylistChannelId);
		else
			return LinxCsApi64.LINX_ClosePlaylist(_pPlaylistChannelId);
	}
	/// <summary>
	/// Takes a playlist handle as well.
	/// </summary>
	public static DWORD LINX_DeletePlaylist(
		[In] IntPtr _pPlaylistChannelId)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_DeletePlaylist(_pPlaylistChannelId);
		else
			return LinxCsApi64.LINX_DeletePlaylist(_pPlaylistChannelId);
	}
	/// <summary>
	/// Tag operation from LINX_TAGARRAYOP with a tag and a value word, both by reference.
	/// </summary>
	public static DWORD LINX_AccessTagArray(
		[In] IntPtr _pPlaylistChannelId,
		[In] LINX_TAGARRAYOP _TagArrayOp_E,
		[In, Out] ref LINX_TAG _pTag_X,
		[In, Out] ref DWORD _pVal_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_AccessTagArray(_pPlaylistChannelId, _TagArrayOp_E, ref _pTag_X, ref _pVal_U32);
		else
			return LinxCsApi64.LINX_AccessTagArray(_pPlaylistChannelId, _TagArrayOp_E, ref _pTag_X, ref _pVal_U32);
	}
	/// <summary>
	/// The Set and Get tag pairs below pack typed arguments into a LINX_TAG and read them back, and
	/// none of them takes a connection handle. This one takes a timecode, a number byte and a GPI
	/// type.
	/// </summary>
	public static DWORD LINX_SetTagGPI(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] byte _Nb_U8,
		[In] LINX_GPI_TYPE _Type_E,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagGPI(ref _pTc_X, _Nb_U8, _Type_E, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagGPI(ref _pTc_X, _Nb_U8, _Type_E, ref _pTag_X);
	}
	/// <summary>
	/// Reverse of LINX_SetTagGPI.
	/// </summary>
	public static DWORD LINX_GetTagGPI(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] ref byte _pNb_U8,
		[In, Out] ref LINX_GPI_TYPE _pType_E)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagGPI(ref _pTag_X, ref _pTc_X, ref _pNb_U8, ref _pType_E);
		else
			return LinxCsApi64.LINX_GetTagGPI(ref _pTag_X, ref _pTc_X, ref _pNb_U8, ref _pType_E);
	}
	/// <summary>
	/// Takes an output map array with its size and a 16-bit duration.
	/// </summary>
	public static DWORD LINX_SetTagAudioSwap(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] LINX_AUDIO_CHANNEL[] _pAudioOutputMap_E,
		[In] DWORD _MapSize_U32,
		[In] ushort _Duration_U16,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagAudioSwap(ref _pTc_X, _pAudioOutputMap_E, _MapSize_U32, _Duration_U16, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagAudioSwap(ref _pTc_X, _pAudioOutputMap_E, _MapSize_U32, _Duration_U16, ref _pTag_X);
	}
	/// <summary>
	/// The caller supplies the map array, and its size goes both ways through _pMapSize_U32.
	/// </summary>
	public static DWORD LINX_GetTagAudioSwap(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] LINX_AUDIO_CHANNEL[] _pAudioOutputMap_E,
		[In, Out] ref DWORD _pMapSize_U32,
		[In, Out] ref ushort _pDuration_U16)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagAudioSwap(ref _pTag_X, ref _pTc_X, _pAudioOutputMap_E, ref _pMapSize_U32, ref _pDuration_U16);
		else
			return LinxCsApi64.LINX_GetTagAudioSwap(ref _pTag_X, ref _pTc_X, _pAudioOutputMap_E, ref _pMapSize_U32, ref _pDuration_U16);
	}
	/// <summary>
	/// Timecode plus a hide switch.
	/// </summary>
	public static DWORD LINX_SetTagHide(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] bool _Hide_B,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagHide(ref _pTc_X, _Hide_B, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagHide(ref _pTc_X, _Hide_B, ref _pTag_X);
	}
	/// <summary>
	/// Reads the timecode and switch back.
	/// </summary>
	public static DWORD LINX_GetTagHide(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] ref	bool _pHide_B)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagHide(ref _pTag_X, ref _pTc_X, ref _pHide_B);
		else
			return LinxCsApi64.LINX_GetTagHide(ref _pTag_X, ref _pTc_X, ref _pHide_B);
	}
	/// <summary>
	/// Timecode plus a mute switch.
	/// </summary>
	public static DWORD LINX_SetTagMute(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] bool _Mute_B,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagMute(ref _pTc_X, _Mute_B, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagMute(ref _pTc_X, _Mute_B, ref _pTag_X);
	}
	/// <summary>
	/// Reads the timecode and switch back.
	/// </summary>
	public static DWORD LINX_GetTagMute(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] ref bool _pMute_B)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagMute(ref _pTag_X, ref _pTc_X, ref _pMute_B);
		else
			return LinxCsApi64.LINX_GetTagMute(ref _pTag_X, ref _pTc_X, ref _pMute_B);
	}
	/// <summary>
	/// Gain array of signed 16-bit values with its element count.
	/// </summary>
	public static DWORD LINX_SetTagAudioInputGain(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] short[]  _pGainArray_S16,
		[In] DWORD _ArrayElemCnt_U32,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagAudioInputGain(ref _pTc_X, _pGainArray_S16, _ArrayElemCnt_U32, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagAudioInputGain(ref _pTc_X, _pGainArray_S16, _ArrayElemCnt_U32, ref _pTag_X);
	}
	/// <summary>
	/// Caller-allocated gain array, with the count passed both ways.
	/// </summary>
	public static DWORD LINX_GetTagAudioInputGain(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] short[]  _pGainArray_S16,
		[In, Out] ref DWORD _pArrayElemCnt_U32)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagAudioInputGain(ref _pTag_X, ref _pTc_X, _pGainArray_S16, ref _pArrayElemCnt_U32);
		else
			return LinxCsApi64.LINX_GetTagAudioInputGain(ref _pTag_X, ref _pTc_X, _pGainArray_S16, ref _pArrayElemCnt_U32);
	}
	/// <summary>
	/// Id bytes with their size and a type byte.
	/// </summary>
	public static DWORD LINX_SetTagTrigger(
		[In] ref LINX_TIMECODE _pTc_X,
		[In] byte[]  _pId_U8,
		[In] DWORD _IdSize_U32,
		[In] byte _Type_U8,
		[In, Out] ref LINX_TAG _pTag_X)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_SetTagTrigger(ref _pTc_X, _pId_U8, _IdSize_U32, _Type_U8, ref _pTag_X);
		else
			return LinxCsApi64.LINX_SetTagTrigger(ref _pTc_X, _pId_U8, _IdSize_U32, _Type_U8, ref _pTag_X);
	}
	/// <summary>
	/// Caller-allocated id buffer, with the size passed both ways.
	/// </summary>
	public static DWORD LINX_GetTagTrigger(
		[In] ref LINX_TAG _pTag_X,
		[In, Out] ref LINX_TIMECODE _pTc_X,
		[In, Out] byte[]  _pId_U8,
		[In, Out] ref DWORD _pIdSize_U32,
		[In, Out] ref byte _pType_U8)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetTagTrigger(ref _pTag_X, ref _pTc_X, _pId_U8, ref _pIdSize_U32, ref _pType_U8);
		else
			return LinxCsApi64.LINX_GetTagTrigger(ref _pTag_X, ref _pTc_X, _pId_U8, ref _pIdSize_U32, ref _pType_U8);
	}

	//------  Utilities
	private static DWORD LINX_GetResCodeStringBuf(
		[In] DWORD _ResCode_U32,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pString_c)
	{
		// Buffer form behind LINX_GetResCodeString.
		if (!is64bits)
			return LinxCsApi32.LINX_GetResCodeStringBuf(_ResCode_U32, ref _pNbMaxChar_U32, _pString_c);
		else
			return LinxCsApi64.LINX_GetResCodeStringBuf(_ResCode_U32, ref _pNbMaxChar_U32, _pString_c);
	}
    /// <summary>
    /// Logical channel handle and a starting value word.
    /// </summary>
    public static DWORD LINX_InitInternalCounter(
        [In] IntPtr pLogicalChannelConnectionId,
        [In] DWORD initValue)
    {
        if (!is64bits)
            return LinxCsApi32.LINX_InitInternalCounter(pLogicalChannelConnectionId, initValue);
        else
            return LinxCsApi64.LINX_InitInternalCounter(pLogicalChannelConnectionId, initValue);
    }

    /// <summary>
    /// Timecode passed by reference in both directions.
    /// </summary>
    public static DWORD LINX_StartInternalCounter(
        [In] IntPtr _pChannelConnectionId,
        [In, Out] ref LINX_TIMECODE currenTimecode)
    {
        if (!is64bits)
            return LinxCsApi32.LINX_StartInternalCounter(_pChannelConnectionId, ref currenTimecode);
        else
            return LinxCsApi64.LINX_StartInternalCounter(_pChannelConnectionId, ref currenTimecode);
    }
    /// <summary>
    /// Same argument shape as the start call.
    /// </summary>
    public static DWORD LINX_StopInternalCounter(
        [In] IntPtr _pChannelConnectionId,
        [In, Out] ref LINX_TIMECODE currenTimecode)
    {
        if (!is64bits)
            return LinxCsApi32.LINX_StopInternalCounter(_pChannelConnectionId, ref currenTimecode);
        else
            return LinxCsApi64.LINX_StopInternalCounter(_pChannelConnectionId, ref currenTimecode);
    }

    /// <summary>
    /// Start timecode in, counter timecode by reference.
    /// </summary>
    public static DWORD LINX_GetInternalCounterForTcStart(
        [In] IntPtr pLogicalChannelConnectionId,
        [In] ref LINX_TIMECODE tcStart,
        [In, Out] ref LINX_TIMECODE counterStart)
    {
        if (!is64bits)
            return LinxCsApi32.LINX_GetInternalCounterForTcStart(pLogicalChannelConnectionId, ref tcStart, ref counterStart);
        else
            return LinxCsApi64.LINX_GetInternalCounterForTcStart(pLogicalChannelConnectionId, ref tcStart, ref counterStart);
    }

    /// <summary>
    /// Uses a 256-character buffer, given as capacity only without a fixed maximum, and passes 256
    /// as the size. Only the text is returned.
    /// </summary>
    public static string LINX_GetResCodeString(
		[In] DWORD _ResCode_U32)
	{
		DWORD Result;
		DWORD Size = 256;
		StringBuilder BufString = new StringBuilder((Int32)Size);
		Result = LINX_GetResCodeStringBuf(_ResCode_U32, ref Size, BufString);
		return BufString.ToString();
	}
	/// <summary>
	/// Buffer form behind LINX_GetEventString.
	/// </summary>
	private static DWORD LINX_GetEventStringBuf(
		[In] LINX_EVENTID _EventId_E,
		[In, Out] ref DWORD _pNbMaxChar_U32,
		[Out] StringBuilder _pString_c)
	{
		if (!is64bits)
			return LinxCsApi32.LINX_GetEventStringBuf(_EventId_E, ref _pNbMaxChar_U32, _pString_c);
		else
			return LinxCsApi64.LINX_GetEventStringBuf(_EventId_E, ref _pNbMaxChar_U32, _pString_c);
	}
	/// <summary>
	/// Same 256-character pattern as LINX_GetResCodeString, for an event id.
	/// </summary>
	public static string LINX_GetEventString(
		[In] LINX_EVENTID _EventId_E)
	{
		DWORD Result;
		DWORD Size = 256;
		StringBuilder BufString = new StringBuilder((Int32)Size);
		Result = LINX_GetEventStringBuf(_EventId_E, ref Size, BufString);
		return BufString.ToString();
	}

	public LinxCsApi()
	{
	}

	~LinxCsApi()      
	{
		Delete();
	}

	public void Delete()
	{
	}
	/// <summary>
	/// Set once per process when the class is first used. IntPtr.Size is 8 only in a 64-bit
	/// process, so every wrapper picks LinxCsApi64 there and LinxCsApi32 otherwise.
	/// </summary>
	static bool is64bits = IntPtr.Size == 8;

}

}
