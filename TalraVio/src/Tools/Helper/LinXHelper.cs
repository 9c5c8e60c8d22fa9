/*
 * Wraps the LinX native API for one session. The constructor initializes the library with the
 * local address and opens a command connection to the server; Dispose disconnects, shuts the
 * library down and then waits two seconds. An optional second connection to a DSP port
 * (ConnectRemote and DisconnectRemote) carries remote-panel traffic: raw reads and writes, plus
 * RemoteState, which decodes a read packet into the shared _remoteProtocolState. Console data
 * travels over the command connection through CommandTransaction and Navigate. Apart from the
 * address setup in LinXConnect, each native call stores its result code in _errorCodeLinX, and a
 * non-zero code is thrown as an Exception carrying the library's text for it.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TalraVio.UserControl;
using TalraVio.UserControl.Remote;
using LinxCsApi;
using static LinxCsApi.LinxCsApi;

namespace TalraVio.Tools.Helper
{
    public class LinXHelper : IDisposable
    {
        #region Enumeration/Structure Remote
        public enum LINX_PROTOCOL_LED : uint
        {
            LINX_PROTOCOL_LED_OFF = 0x00000000,
            LINX_PROTOCOL_LED_RED = 0x0000FFAA,
            LINX_PROTOCOL_LED_GREEN = 0x0000FF55,
            LINX_PROTOCOL_LED_BLINKRED = 0x000000AA,
            LINX_PROTOCOL_LED_BLINKGREEN = 0x00000055,
            LINX_PROTOCOL_LED_IDEM = 0x0000EE00,
            LINX_PROTOCOL_LED_CHANGED = 0x0000EEFF,
        };

        public enum LINX_PROTOCOL_KEY : uint
        {
            LINX_PROTOCOL_KEY_B_SHIFT = 64,
            LINX_PROTOCOL_KEY_B_L1 = 26,
            LINX_PROTOCOL_KEY_B_L2 = 27,
            LINX_PROTOCOL_KEY_B_F1 = 16,
            LINX_PROTOCOL_KEY_B_F2 = 17,
            LINX_PROTOCOL_KEY_B_F3 = 18,
            LINX_PROTOCOL_KEY_B_F4 = 19,
            LINX_PROTOCOL_KEY_B_F5 = 20,
            LINX_PROTOCOL_KEY_B_F6 = 21,
            LINX_PROTOCOL_KEY_B_F7 = 22,
            LINX_PROTOCOL_KEY_B_F8 = 23,
            LINX_PROTOCOL_KEY_B_F9 = 24,
            LINX_PROTOCOL_KEY_B_F0 = 25,
            LINX_PROTOCOL_KEY_B_R1 = 28,
            LINX_PROTOCOL_KEY_B_R2 = 29,
            LINX_PROTOCOL_KEY_B_A = 11,
            LINX_PROTOCOL_KEY_B_B = 10,
            LINX_PROTOCOL_KEY_B_C = 2,
            LINX_PROTOCOL_KEY_B_D = 1,
            LINX_PROTOCOL_KEY_B_B1 = 3,
            LINX_PROTOCOL_KEY_B_B2 = 5,
            LINX_PROTOCOL_KEY_B_B3 = 4,
            LINX_PROTOCOL_KEY_B_B4 = 7,
            LINX_PROTOCOL_KEY_B_B5 = 6,
            LINX_PROTOCOL_KEY_B_V1 = 8,
            LINX_PROTOCOL_KEY_B_V2 = 12,
            LINX_PROTOCOL_KEY_B_V3 = 13,
            LINX_PROTOCOL_KEY_B_V4 = 14,
            LINX_PROTOCOL_KEY_B_V5 = 15,
            LINX_PROTOCOL_KEY_B_E1 = 30,
            LINX_PROTOCOL_KEY_B_E2 = 31,
            LINX_PROTOCOL_KEY_B_E3 = 9,
            LINX_PROTOCOL_KEY_NONE = 0xFF,
        };

        /// <summary>
        /// Five bytes packed with no padding, so the 64-entry pRect_X array inside
        /// LINX_REMOTE_PROTOCOL_STATE takes 64 × 5 = 320 bytes in the marshaled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_PROTOCOL_PCK_RECT
        {
            public byte Line_U8;
            public byte Column_U8;
            public byte Length_U8;
            public byte On_U8;
            public byte Type_U8;
            /// <summary>
            /// Compares all five fields. obj must be a boxed LINX_PROTOCOL_PCK_RECT: unboxing
            /// another type throws InvalidCastException, and unboxing null throws
            /// NullReferenceException.
            /// </summary>
            public override bool Equals (object obj) 
            {
                return (
                    ((LINX_PROTOCOL_PCK_RECT)obj).Line_U8 == this.Line_U8 &&
                    ((LINX_PROTOCOL_PCK_RECT)obj).Column_U8 == this.Column_U8 &&
                    ((LINX_PROTOCOL_PCK_RECT)obj).On_U8 == this.On_U8 &&
                    ((LINX_PROTOCOL_PCK_RECT)obj).Type_U8 == this.Type_U8 &&
                    ((LINX_PROTOCOL_PCK_RECT)obj).Length_U8 == this.Length_U8
                    );
            }
            public override int GetHashCode ()
            {
                return base.GetHashCode ();
            }
        };

        /// <summary>
        /// Passed by ref to the native decoder, so Sequential layout with Pack = 1 fixes field
        /// order and removes padding; fields must keep this order and these sizes. Each bool
        /// marshals by default as a four-byte BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct LINX_REMOTE_PROTOCOL_STATE
        {
            public bool BrakeChanged_B;
            public uint Brake_U32;
            public bool ScreenChanged_B;
            /// <summary>
            /// Each ByValArray is marshaled inline with exactly SizeConst elements. The constructor
            /// below allocates arrays of these same lengths, while
            /// default(LINX_REMOTE_PROTOCOL_STATE) leaves them null.
            /// </summary>
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 32 ) ] public LINX_PROTOCOL_LED[] pLedMode_E;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 32 ) ] public LINX_PROTOCOL_LED[] pLedState_E;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 32 ) ] public LINX_PROTOCOL_LED[] pLedChanged_E;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 320 ) ] public byte[] pDisplayColor_U8;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 320 ) ] public byte[] pDisplayLine_U8;
            public bool LeverChanged_B;
            public uint Lever_U32;
            public bool DialChanged_B;
            public uint Dial_U32;
            public bool KeyChanged_B;
            public bool Shift_B;
            public uint Key_U32;
            public uint NbRect_U32;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 64 ) ] public LINX_PROTOCOL_PCK_RECT[] pRect_X;
            public bool NewMsg_B;
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 18 ) ] public byte[] pMsg_U8;
            public byte DipSwitchAnswer_U8;

            /// <summary>
            /// The argument is never read; calling this constructor is what allocates every array
            /// and sets the starting values that the decoder first receives.
            /// </summary>
            public LINX_REMOTE_PROTOCOL_STATE( int _NotUsed_i )
            {
                BrakeChanged_B = false;
                Brake_U32 = 1;

                // Dial and lever start flagged as changed, while brake, screen, key and message
                // start unflagged.
                DialChanged_B = true;
                Dial_U32 = 0;

                LeverChanged_B = true;
                Lever_U32 = 0xFF;

                ScreenChanged_B = false;

                pDisplayLine_U8 = new byte[ 320 ];
                // One colour byte per display character, so both arrays stay at the 320 elements
                // their attributes declare.
                pDisplayColor_U8 = new byte[ pDisplayLine_U8.Length ];
                pLedMode_E = new LINX_PROTOCOL_LED[ 32 ];
                pLedState_E = new LINX_PROTOCOL_LED[ 32 ];
                pLedChanged_E = new LINX_PROTOCOL_LED[ 32 ];
                pRect_X = new LINX_PROTOCOL_PCK_RECT[ 64 ];

                NewMsg_B = false;
                pMsg_U8 = new byte[ 18 ];

                KeyChanged_B = false;
                Shift_B = false;
                Key_U32 = 0;

                int i = 0;
                // Starts with a blank display: every character is an ASCII space and every colour
                // byte is 0.
                for( ; i < pDisplayLine_U8.Length; ++i )
                {
                    pDisplayLine_U8[ i ] = ( byte )' ';
                    pDisplayColor_U8[ i ] = 0;
                }

                for( i = 0; i < 32; ++i )
                {
                    pLedMode_E[ i ] = LINX_PROTOCOL_LED.LINX_PROTOCOL_LED_OFF;
                    pLedState_E[ i ] = LINX_PROTOCOL_LED.LINX_PROTOCOL_LED_OFF;
                    // Change markers start as LINX_PROTOCOL_LED_IDEM, while mode and state start
                    // as LINX_PROTOCOL_LED_OFF.
                    pLedChanged_E[ i ] = LINX_PROTOCOL_LED.LINX_PROTOCOL_LED_IDEM;
                }

                NbRect_U32 = 0;
                for( i = 0; i < pRect_X.Length; ++i )
                {
                    pRect_X[ i ].Column_U8 = 0;
                    pRect_X[ i ].Length_U8 = 0;
                    pRect_X[ i ].Line_U8 = 0;
                    pRect_X[ i ].On_U8 = 0;
                    pRect_X[ i ].Type_U8 = 0;
                }

                DipSwitchAnswer_U8 = 0;
            }
        };
        #endregion

        #region Member variables 

        /// <summary>
        /// Result of the most recent wrapped native call. 0 means success; any other value has
        /// already been thrown as an Exception by the time a method returns.
        /// </summary>
        private uint _errorCodeLinX = 0;
        private LINX_INITIALIZE_PARAM _initializeParameters;
        /// <summary>
        /// Takes the DSP connection handle and _Nb_U32 bytes of _pData_U8, updates the state struct
        /// in place through ref, and reports a changed flag, an output count and an output buffer
        /// through the last three parameters. The instance method of the same name further down
        /// supplies the handle from _dspConnectionID.
        /// </summary>
        [DllImport("LinXApi.dll", EntryPoint = "LINX_DecodeRemoteProtocol")]
        public static extern uint LINX_DecodeRemoteProtocol(
        IntPtr _pConnectionId,
        uint _Nb_U32,
        byte[] _pData_U8,
        ref LINX_REMOTE_PROTOCOL_STATE _pRemoteProtocolState_X,
        out uint _pSomethingHasChanged_B,
        out uint _pNbOut_U32,
        byte[] _pDataOut_U8);


        private IPAddress _ipaddressLocal = IPAddress.None;
        private IPAddress _ipaddressServer = IPAddress.None;
        /// <summary>
        /// A non-zero handle means the connection is open. IsConnected and IsRemoteConnected test
        /// exactly this, and the disconnect wrappers reset the handles to IntPtr.Zero.
        /// </summary>
        private IntPtr _connectionID = IntPtr.Zero;
        private IntPtr _dspConnectionID = IntPtr.Zero;
        /// <summary>
        /// Filled by LinXConnect and passed again to LINX_ConnectDspPort together with
        /// _connectionID, both of which the constructor has already set.
        /// </summary>
        private LINX_IPADDRESS _linxIPaddress = new LINX_IPADDRESS( 0 );
        /// <summary>
        /// Decode state that persists across calls: RemoteState passes this field by ref, so
        /// whatever the decoder leaves in it becomes the starting point for the next packet.
        /// </summary>
        private LINX_REMOTE_PROTOCOL_STATE _remoteProtocolState = new LINX_REMOTE_PROTOCOL_STATE( 0 );

        #endregion

        #region Constructors/Destructor

        /// <summary>
        /// Initialization comes before connecting. If connecting throws, the library is shut down
        /// again before the exception propagates; if LinXInitialize itself throws, there is nothing
        /// to undo.
        /// </summary>
        public LinXHelper( IPAddress localIPAddress, IPAddress serverIPAddress )
        {
            _ipaddressLocal = localIPAddress;
            _ipaddressServer = serverIPAddress;
            LinXInitialize();
            try
            {
                LinXConnect();
            }
            catch
            {
                LinXShutdown();
                throw;
            }
        }

        /// <summary>
        /// LinXDisconnect throws "LinX not connected." when the command handle is already zero.
        /// After both steps succeed, the calling thread blocks for 2000 ms.
        /// </summary>
        public void Dispose()
        {
            LinXDisconnect();
            LinXShutdown();

            System.Threading.Thread.Sleep( 2000 );
        }

        #endregion

        #region Member functions

        public IPAddress LocalIPAddress
        {
            get
            {
                return _ipaddressLocal;
            }
        }

        public IPAddress ServerIPAddress
        {
            get
            {
                return _ipaddressServer;
            }

            // The new value is only stored. LinXConnect, the sole reader of this field, runs only
            // from the constructor, so setting it does not reconnect.
            set
            {
                _ipaddressServer = value;
            }
        }

        public bool IsConnected
        {
            get
            {
                return _connectionID != IntPtr.Zero;
            }
        }

        public bool IsRemoteConnected
        {
            get
            {
                return _dspConnectionID != IntPtr.Zero;
            }
        }

        /// <summary>
        /// Maps index to a controller port: 1→CTRL2, 2→CTRL3, 3→CTRL4, 4→CTRL5. 0 and any value
        /// above 4 keep the CTRL1 default, so ConnectRemote(7) connects CTRL1.
        /// </summary>
        public void ConnectRemote( uint index )
        {
            LINX_SPIPPORT spipPort = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1;
           
            switch( index )
            {
                case 1:
                    spipPort = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL2;
                    break;

                case 2:
                    spipPort = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL3;
                    break;

                case 3:
                    spipPort = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL4;
                    break;

                case 4:
                    spipPort = LINX_SPIPPORT.LINX_SPIP_PORT_CTRL5;
                    break;
            }

            LinXConnectDSP( spipPort );
        }

        /// <summary>
        /// Throws "No remote connected." when no DSP port is open.
        /// </summary>
        public void DisconnectRemote()
        {
            LinXDisconnectDSP();
        }

        #region LinX Command

        /// <summary>
        /// Fetches console data into a fresh 8192-byte array, with a starting size of 0 and ten
        /// zero arguments.
        /// </summary>
        public LinXBuffer CommandTransaction()
        {
            return LinXCommandTransaction();
        }

        /// <summary>
        /// Sends the caller's array with its Size as the starting size. The result wraps that same
        /// array with the size the call left behind.
        /// </summary>
        public LinXBuffer CommandTransaction( LinXBuffer linxBuffer, uint[] args )
        {
            return LinXCommandTransaction( linxBuffer.Buffer, linxBuffer.Size, args );
        }

        /// <summary>
        /// Needs a DSP port opened through ConnectRemote, because the write goes over
        /// _dspConnectionID.
        /// </summary>
        public void RemoteWrite( LinXBuffer buffer )
        {
            LinXDspWrite( buffer.Size, buffer.Buffer );
        }

        public LinXBuffer RemoteRead()
        {
            return LinXDspRead();
        }

        /// <summary>
        /// Reads one packet of up to 4096 bytes, decodes it into the persistent
        /// _remoteProtocolState, and converts the updated state with RemoteState.Parse. Only the
        /// state reaches the caller; the change flag and output buffer stay local.
        /// </summary>
        public UserControl.Remote.RemoteState RemoteState()
        {
            LinXBuffer bufferIn = LinXDspRead();

            uint bufferSizeOut = 0;
            byte[] bufferOut = new byte[ 4096 ];

            uint somethingChanged = 0;

            _errorCodeLinX = LINX_DecodeRemoteProtocol(
                _dspConnectionID,
                bufferIn.Size,
                bufferIn.Buffer,
                ref _remoteProtocolState,
                out somethingChanged,
                out bufferSizeOut,
                bufferOut );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }

            return UserControl.Remote.RemoteState.Parse( _remoteProtocolState );
        }
        #endregion

        /// <summary>
        /// Sends the same console-data transaction as LinXCommandTransaction, but with the caller's
        /// payload and size. Nothing is returned, and the size updated by the call stays in the
        /// local parameter.
        /// </summary>
        public void Navigate( uint playloadSize, byte[] playload )
        {
            uint[] args = new uint[ 10 ];
            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(
                _connectionID,
                1000,
                LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA,
                0,
                args,
                ref playloadSize,
                playload
                );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        /// <summary>
        /// Needs an open DSP port, since it passes _dspConnectionID. Unlike RemoteState, it decodes
        /// into the caller's state and buffers and leaves _remoteProtocolState untouched.
        /// </summary>
        public void LINX_DecodeRemoteProtocol( uint bufferSizeIn, byte[] bufferIn, ref LINX_REMOTE_PROTOCOL_STATE remoteProtocolState, out uint somethingChanged, out uint bufferSizeOut, byte[] bufferOut )
        {
            _errorCodeLinX = LINX_DecodeRemoteProtocol(
                _dspConnectionID,
                bufferSizeIn,
                bufferIn,
                ref remoteProtocolState,
                out somethingChanged,
                out bufferSizeOut,
                bufferOut );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }
        #endregion

        #region Private : LinX wrapper functions

        /// <summary>
        /// Sets the start-up parameters: logging flag 0, up to 32 connections, polling, connect and
        /// I/O timeouts, five retries, and the local address. It then calls LINX_Initialize, which
        /// must succeed before any connection is made.
        /// </summary>
        private void LinXInitialize()
        {
            _initializeParameters = new LINX_INITIALIZE_PARAM(0);
            _initializeParameters.LogFlag_U32 = 0;
            _initializeParameters.NbMaxLinxConnection_U32 = 32;
            _initializeParameters.PollingTimeOut_U32 = 1000;
            _initializeParameters.ConnectTimeout_U32 = 5000;
            _initializeParameters.IoTimeout_U32 = 5000;
            _initializeParameters.NbMaxRetry_U32 = 5;
            // GetAddressBytes yields four bytes for an IPv4 address and sixteen for IPv6.
            _initializeParameters.pLocalMtpcIpAddress_U8 = _ipaddressLocal.GetAddressBytes();
            
            _errorCodeLinX = LINX_Initialize( ref _initializeParameters );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        /// <summary>
        /// Runs from Dispose and from the constructor's failure path, in both cases after
        /// LinXInitialize has succeeded.
        /// </summary>
        private void LinXShutdown()
        {
            _errorCodeLinX = LINX_Shutdown();
           
            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        private void LinXConnect()
        {
            byte[] server = _ipaddressServer.GetAddressBytes();
            LinxCsApi.LinxCsApi.LINX_SetIpAddress( server[ 0 ], server[ 1 ], server[ 2 ], server[ 3 ], 0, ref _linxIPaddress );
            
            _errorCodeLinX = LINX_IpConnect( ref _linxIPaddress, ref _connectionID );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception(  LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        /// <summary>
        /// Throws instead of returning when no connection is open. The handle is cleared only after
        /// a successful native disconnect, so a failed disconnect keeps IsConnected true.
        /// </summary>
        private void LinXDisconnect()
        {
            if (_connectionID != IntPtr.Zero)
            {
                _errorCodeLinX = LINX_IpDisconnect(_connectionID);

                if (_errorCodeLinX != 0)
                {
                    throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
                }

                _connectionID = IntPtr.Zero;
            }
            else
            {
                throw new Exception("LinX not connected.");
            }
        }

        /// <summary>
        /// Opens the port on the command connection, using the address LinXConnect stored and the
        /// LINX_SPIP_PROTOCOL_EVSREMOTE protocol. The handle written back through ref becomes
        /// _dspConnectionID.
        /// </summary>
        public void LinXConnectDSP( LINX_SPIPPORT spipPort )
        {
            _errorCodeLinX = LINX_ConnectDspPort( _connectionID, ref _linxIPaddress, spipPort, LINX_SPIPPROTOCOL.LINX_SPIP_PROTOCOL_EVSREMOTE, ref _dspConnectionID );

            if( _errorCodeLinX != 0 )
            {
                 throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        /// <summary>
        /// Works like LinXDisconnect but for the DSP handle. After success, IsRemoteConnected
        /// becomes false; on failure, the handle is kept.
        /// </summary>
        public void LinXDisconnectDSP()
        {
            if( _dspConnectionID != IntPtr.Zero  )
            {
                _errorCodeLinX = LINX_DisconnectDspPort( _dspConnectionID );

                if( _errorCodeLinX != 0 )
                {
                    throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
                }

                _dspConnectionID = IntPtr.Zero;
            }
            else
            {
                throw new Exception( "No remote connected.");
            }
        }

        /// <summary>
        /// bufferSize starts at 0 and is passed by ref. The value left after the call becomes the
        /// returned Size, while the array stays 8192 bytes long.
        /// </summary>
        private LinXBuffer LinXCommandTransaction()
        {
            byte[] bufferFromServer = new byte[ 8192 ];
            uint bufferSize = 0;
            
            // Get Console Data
            uint[] args = new uint[ 10 ];
            return LinXCommandTransaction( bufferFromServer, bufferSize, args );
        }

        /// <summary>
        /// Every console-data request here uses LINX_CMD_CONSOLEDATA, the value 1000 and 0; only
        /// the args, the buffer and the starting size vary between callers.
        /// </summary>
        private LinXBuffer LinXCommandTransaction( byte[] bufferFromServer, uint bufferSize, uint[] args )
        {
            _errorCodeLinX = LINX_MakeCommandTransaction(
                _connectionID,
                1000,
                LINX_CMDID.LINX_CMD_CONSOLEDATA,
                0,
                args,
                ref bufferSize,
                bufferFromServer );

             if( _errorCodeLinX != 0 )
            {
                    throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }

            // Wraps the caller's array rather than a copy, so a later transaction on the same
            // array overwrites the data this result points to.
            return new LinXBuffer( bufferFromServer, bufferSize );
        }

        /// <summary>
        /// RemoteWrite forwards here. The handle passed is whatever _dspConnectionID holds, so the
        /// outcome with no port open depends on the native result code.
        /// </summary>
        public void LinXDspWrite( uint bufferSize, byte[] buffer )
        {
            _errorCodeLinX = LINX_WriteDspPort(
                _dspConnectionID,
                bufferSize,
                buffer );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }
        }

        /// <summary>
        /// The starting size is the array's full length, 4096, passed by ref. If the call leaves 12
        /// there, the result has a 4096-byte Buffer with Size 12.
        /// </summary>
        public LinXBuffer LinXDspRead()
        {
            byte[] bufferFromServer = new byte[ 4096 ];
            uint bufferSize = ( uint )bufferFromServer.Length;

            _errorCodeLinX = LINX_ReadDspPort(
                _dspConnectionID,
                ref bufferSize,
                bufferFromServer );

            if( _errorCodeLinX != 0 )
            {
                throw new Exception( LinxCsApi.LinxCsApi.LINX_GetResCodeString( _errorCodeLinX ) );
            }

            return new LinXBuffer( bufferFromServer, bufferSize );
        }



        #endregion
    }
}
