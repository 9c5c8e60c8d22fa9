/*
 * Wraps one IPv4 socket in one of three roles, chosen by the constructor: a listening server with
 * a fixed-size table of accepted client sockets, a client aimed at a target address, or a wrapper
 * around a socket the server accepted. Listen starts an accept loop in which OnClientConnect
 * stores each new socket, wraps it, asks the connect callback whether to keep it, and starts
 * receiving on it. Connect and WaitForData start asynchronous receives. Their completions go to
 * OnDataReceived, which hands the buffer to the data callback and rearms the receive until the
 * TCP peer closes the connection; a server then frees that client's slot. Only non-server
 * instances can send. Static helpers convert IPv4 addresses between strings, 32-bit
 * integers and 4-byte arrays. Failures are written to the debugger log and reported as false.
 */
using System;
using System.Net;
using System.Net.Sockets;
using CsMidevel.MidevelWin32;

namespace CsMidevel.MidevelSocket
{
public class MidevelSocket
{
    //
    // Private Field(s)
    //
    bool mServerSocket_B             = false;
    /// <summary>
    /// Created on the first WaitForData and reused for every later receive, including receives on
    /// accepted client sockets.
    /// </summary>
    AsyncCallback mpWorkerCallBack   = null;
    Socket mSocket_O                 = null;
    /// <summary>
    /// Sized to the maximum client count. Only the first mNbClient_i entries are in use, and Delete
    /// closes just those.
    /// </summary>
    Socket [] mpWorkerSocket_O       = null;
    int mNbMaxClient_i               = 0;
    int mNbClient_i                  = 0;
    int mPort_i                      = 0;
    /// <summary>
    /// Target address for a client. Listen binds to IPAddress.Any and never reads this field.
    /// </summary>
    string mpIp_c                    = "";
    OnDataReadCallback mOnDataReadCallback  = null;
    OnClientConnectCallback mOnClientConnectCallback  = null;
    bool mNoDelay_B                  = false;
    /// <summary>
    /// Destination for UDP sends. Connect sets it from the target, and each received datagram
    /// replaces it with its sender, so UDP sends go to the latest peer.
    /// </summary>
    IPEndPoint mIpEndPoint_O         = null;
    /// <summary>
    /// Passed by ref to BeginReceiveFrom and EndReceiveFrom, which write the sender of each
    /// datagram into it.
    /// </summary>
    EndPoint mUdpEndPoint_O          = null;
    /// <summary>
    /// Replaced on every receive request. Each request also carries its own packet as async state,
    /// so completions never read this field.
    /// </summary>
    MidevelSocketDataPacket mMidevelSocketDataPacket_O = null;


    //
    // Public Constructor/Destructor
    //
    public MidevelSocket(int _NbMaxClient_i, string _pListenIp_c, int _ListenPort_i, bool _TcpProtocol_B, bool _NoDelay_B)
    {
        // NoDelay is not set on the listening socket. It is stored and handed to accepted sockets
        // through MidevelSocketParam. If any step throws, the error is only logged and mSocket_O stays
        // null, so a later Listen fails and returns false.
        try
        {
            mServerSocket_B             = true;
            mpWorkerCallBack            = null;
            mSocket_O                   = null;
            mpWorkerSocket_O            = null;
            mNbMaxClient_i              = _NbMaxClient_i;
            mNbClient_i                 = 0;
            mpIp_c                      = _pListenIp_c;
            mPort_i                     = _ListenPort_i;
            mOnDataReadCallback         = null;
            mOnClientConnectCallback    = null;
            mNoDelay_B                  = _NoDelay_B;
            mIpEndPoint_O               = null;
            mpWorkerSocket_O            = new Socket[_NbMaxClient_i];
            mSocket_O                   = new Socket(AddressFamily.InterNetwork, _TcpProtocol_B ? SocketType.Stream : SocketType.Dgram, _TcpProtocol_B ? ProtocolType.Tcp : ProtocolType.Udp);
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("MidevelSocket: {0}\r\n", _e_O.Message));
        }
    }

    public MidevelSocket(string _pTargetIp_c, int _TargetPort_i, bool _TcpProtocol_B, bool _NoDelay_B)
    {
        try
        {
            mServerSocket_B             = false;
            mpWorkerCallBack            = null;
            mSocket_O                   = null;
            mpWorkerSocket_O            = null;
            mNbMaxClient_i              = 0;
            mNbClient_i                 = 0;
            mpIp_c                      = _pTargetIp_c;
            mPort_i                     = _TargetPort_i;
            mOnDataReadCallback         = null;
            mOnClientConnectCallback    = null;
            mNoDelay_B                  = _NoDelay_B;
            mIpEndPoint_O               = null;

            // Nagle's algorithm applies only to TCP, so NoDelay is set only on the stream socket.
            if (_TcpProtocol_B)
            {
                mSocket_O = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                mSocket_O.NoDelay = mNoDelay_B;
            }
            else
            {
                mSocket_O = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("MidevelSocket: {0}\r\n", _e_O.Message));
        }
    }

    //
    // Public Constructor/Destructor
    //
    public MidevelSocket(Socket _Socket_O, bool _NoDelay_B, OnDataReadCallback _OnDataReadCallback)
    {
        try
        {
            // Reads the peer address and port back from an accepted socket. This wrapper starts no
            // receive of its own. Because it is not a server instance, it is the object whose
            // SendBinary can answer that client.
            IPEndPoint _CurIP_O = (IPEndPoint)_Socket_O.RemoteEndPoint;
            mServerSocket_B             = false;
            mpWorkerCallBack            = null;
            mSocket_O                   = null;
            mpWorkerSocket_O            = null;
            mNbMaxClient_i              = 0;
            mNbClient_i                 = 0;
            mpIp_c                      = _CurIP_O.Address.ToString();
            mPort_i                     = _CurIP_O.Port;
            mOnDataReadCallback         = _OnDataReadCallback;
            mOnClientConnectCallback    = null;
            mNoDelay_B                  = _NoDelay_B;
            mSocket_O                   = _Socket_O;
            mSocket_O.NoDelay           = mNoDelay_B;
            mIpEndPoint_O               = null;
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("MidevelSocket: {0}\r\n", _e_O.Message));
        }
    }

    //
    // Destructor
    //
    ~MidevelSocket()
    {
        // Runs on the finalizer thread when the object is collected without an explicit Delete.
        Delete();
    }


    //
    // Public Method(s)
    //
    public void Delete()
    {
        // A second call is harmless because each closed reference is set to null.
        try
        {
            // Close socket
            if (mSocket_O != null)
            {
                mSocket_O.Close();
                mSocket_O = null;
            }
            // Only indexes below mNbClient_i are visited; a freed slot is cleared and the last
            // client moved into it.
            for (int _CurClient = 0; _CurClient < mNbClient_i; _CurClient++)
            {
                if (mpWorkerSocket_O[_CurClient] != null)
                {
                    mpWorkerSocket_O[_CurClient].Close();
                    mpWorkerSocket_O[_CurClient] = null;
                }
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("~MidevelSocket: {0}\r\n", _e_O.Message));
        }
    }

    public static string LongToIPAddress(UInt32 _IPAddr_U32)
    {
        return new IPAddress(_IPAddr_U32).ToString();
    }
    public static UInt32 IPAddressToLong(string _pIPAddr_c)
    {
        IPAddress _IPAddr = IPAddress.Parse(_pIPAddr_c);
        UInt32 _IPAddr_U32;
        byte[] _pIPAddr_U8 = _IPAddr.GetAddressBytes();
        _IPAddr_U32 = (UInt32)_pIPAddr_U8[3] << 24;
        _IPAddr_U32 += (UInt32)_pIPAddr_U8[2] << 16;
        _IPAddr_U32 += (UInt32)_pIPAddr_U8[1] << 8;
        _IPAddr_U32 += (UInt32)_pIPAddr_U8[0];
        return _IPAddr_U32;
    }
    /// <summary>
    /// Uses the opposite order, taking the first octet from the high byte: 0xC0A8010A gives
    /// {192,168,1,10}. ByteToIPAddressLong reverses this.
    /// </summary>
    public static byte[] LongIPAddressToByte(UInt32 _IPAddr_U32)
    {
        byte[] _pIPAddr_U8 = new byte[4];
        _pIPAddr_U8[3] = (byte)(_IPAddr_U32);
        _pIPAddr_U8[2] = (byte)(_IPAddr_U32 >> 8);
        _pIPAddr_U8[1] = (byte)(_IPAddr_U32 >> 16);
        _pIPAddr_U8[0] = (byte)(_IPAddr_U32 >> 24);
        return _pIPAddr_U8;
    }
    public static UInt32 ByteToIPAddressLong(byte[] _pIPAddr_U8)
    {
        // Each byte is promoted to int before shifting, and shifts bind tighter than |, so the
        // four octets land in separate bytes. An octet of 128 or more in [0] makes the int
        // negative, and the cast back to UInt32 keeps its bits.
        return (UInt32)(_pIPAddr_U8[3] | _pIPAddr_U8[2] << 8 | _pIPAddr_U8[1] << 16 | _pIPAddr_U8[0] << 24);
    }
    /// <summary>
    /// For an IPv6 string, GetAddressBytes returns 16 bytes, not 4.
    /// </summary>
    public static byte[] IPAddressToByte(string _pIPAddr_c)
    {
        return IPAddress.Parse(_pIPAddr_c).GetAddressBytes();
    }
    public static string ByteToIPAddressString(byte[] _pIPAddr_U8)
    {
        return _pIPAddr_U8[0] + "." + _pIPAddr_U8[1] + "." + _pIPAddr_U8[2] + "." + _pIPAddr_U8[3];
    }
    public static string LongToIPAddressString(UInt32 _IPAddr_U32)
    {
        return ((_IPAddr_U32 >> 24) & 0xFF) + "." + ((_IPAddr_U32 >> 16) & 0xFF) + "." + ((_IPAddr_U32 >> 8) & 0xFF) + "." + (_IPAddr_U32 & 0xFF);
    }
    public static bool IsIPAddressNull(byte[] _pIPAddr_U8)
    {
        // Throws IndexOutOfRangeException for an array shorter than four bytes.
        return (_pIPAddr_U8[0] == 0) && (_pIPAddr_U8[1] == 0) && (_pIPAddr_U8[2] == 0) && (_pIPAddr_U8[3] == 0);
    }
    public static void DumpSocketBuffer(string _pTxt_c, UInt32 _Nb_U32, byte[] _pData_U8)
    {
    }

    /// <summary>
    /// For TCP, Shutdown ends the stream in both directions before Close. On an unconnected stream
    /// socket Shutdown throws, and this method does not catch the exception.
    /// </summary>
    public bool Close()
    {
        if (mSocket_O.SocketType == SocketType.Stream)
        {
            mSocket_O.Shutdown(SocketShutdown.Both);
        }
        mSocket_O.Close();
        return true;
    }

    public bool Listen(int _MaxConnectionQueueLen_i, UInt32 _MaxSize_U32, OnClientConnectCallback _OnClientConnectCallback, OnDataReadCallback _OnDataReadCallback)
    {
        bool _Ret_B = false;
        try
        {
            if (mServerSocket_B)
            {
                mOnClientConnectCallback    = _OnClientConnectCallback;
                mOnDataReadCallback         = _OnDataReadCallback;
                // The socket is always bound to IPAddress.Any on the stored port. The same
                // MidevelSocketParam is passed on to every later accept, so all clients share its
                // receive size and NoDelay setting.
                IPEndPoint _CurIp_O         = new IPEndPoint(IPAddress.Any, mPort_i);
                mSocket_O.Bind(_CurIp_O);
                mSocket_O.Listen(_MaxConnectionQueueLen_i);
                mSocket_O.BeginAccept(new AsyncCallback(OnClientConnect), new MidevelSocketParam(_MaxSize_U32, mNoDelay_B));
                _Ret_B = true;
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("Listen: {0}\r\n", _e_O.Message));
        }
        return _Ret_B;
    }
    public bool Connect(UInt32 _MaxSize_U32, OnDataReadCallback _OnDataReadCallback, int _NbUdpData_i, byte[] pUdpData_U8)
    {
        bool _Ret_B = false;
        try
        {
            // Server instances and sockets that are already connected get false.
            if (!mServerSocket_B && !mSocket_O.Connected)
            {
                mOnDataReadCallback = _OnDataReadCallback;
                IPAddress _Ip_O     = IPAddress.Parse(mpIp_c);
                mIpEndPoint_O       = new IPEndPoint(_Ip_O, mPort_i);

                // TCP socket
                if(mSocket_O.SocketType == SocketType.Stream)
                {
                    // Blocks until the TCP handshake completes. A refused connection throws, is
                    // logged in the catch, and returns false.
                    mSocket_O.Connect(mIpEndPoint_O);
                    if (mSocket_O.Connected)
                    {
                        WaitForData(mSocket_O, _MaxSize_U32);
                        _Ret_B = true;
                    }
                }
                // UDP socket
                else
                {
                    // The receive must be armed before the first datagram is sent. WaitForData
                    // binds the socket and sets mUdpEndPoint_O. If SendTo ran first, it would bind
                    // the socket implicitly, the bind step would be skipped, and BeginReceiveFrom
                    // would get a null endpoint. The result is true only when a datagram was sent,
                    // so a call without data returns false even though receiving has started.
                    WaitForData(mSocket_O, _MaxSize_U32);
                    if ((_NbUdpData_i != 0) && (pUdpData_U8 != null))
                    {
                        _Ret_B = SendBinary((UInt32)_NbUdpData_i, ref pUdpData_U8);
                    }
                }
             }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("Connect: {0}\r\n", _e_O.Message));
        }
        return _Ret_B;
    }

    void WaitForData(Socket _Socket_O, UInt32 _MaxSize_U32)
    {
        try
        {
            // Assign the worker callback to use
            if (mpWorkerCallBack == null)
            {
                mpWorkerCallBack        = new AsyncCallback(OnDataReceived);
            }
            // Create buffer to receive data; the request uses its own, as receives of other
            // clients replace the field meanwhile.
            MidevelSocketDataPacket _CurDataPacket_O = new MidevelSocketDataPacket(_Socket_O, _MaxSize_U32);
            mMidevelSocketDataPacket_O  = _CurDataPacket_O;
            // Start receiving any data sent by the remote device.
            if (_Socket_O.SocketType == SocketType.Stream)
            {
                _Socket_O.BeginReceive(_CurDataPacket_O.mpDataBuffer_U8, 0, _CurDataPacket_O.mpDataBuffer_U8.Length, 0, mpWorkerCallBack, _CurDataPacket_O);
            }
            else
            {
                // Bind to any local endpoint if not yet bound
                if (mSocket_O.LocalEndPoint == null)
                {
                    mUdpEndPoint_O      = new IPEndPoint(IPAddress.Any, 0);
                    mSocket_O.Bind(mUdpEndPoint_O);
                }

                // Udp
                _Socket_O.BeginReceiveFrom(_CurDataPacket_O.mpDataBuffer_U8, 0, _CurDataPacket_O.mpDataBuffer_U8.Length, 0, ref mUdpEndPoint_O, mpWorkerCallBack, _CurDataPacket_O);
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("WaitForData: {0}\r\n", _e_O.Message));
        }
    }

    public bool SendBinary(UInt32 _NbToSend_U32, ref byte[] _pDataToSend_U8)
    {
        bool _Ret_B = false;
        try
        {
            if (!mServerSocket_B && (mSocket_O != null))
            {
                // TCP
                if (mSocket_O.SocketType == SocketType.Stream)
                {
                    if (mSocket_O.Connected)
                    {
                        // The byte count returned by Send is not checked. True only means that no
                        // exception was raised.
                        mSocket_O.Send(_pDataToSend_U8, (int)_NbToSend_U32, SocketFlags.None);
                        _Ret_B = true;
                    }
                }
                else
                {
                    // mIpEndPoint_O is the Connect target or, after a read, the last sender.
                    mSocket_O.SendTo(_pDataToSend_U8, (int)_NbToSend_U32, SocketFlags.None, mIpEndPoint_O);
                    _Ret_B = true;
                }
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("SendData: {0}\r\n", _e_O.Message));
        }
        if (_Ret_B)
        {
            if (mSocket_O.SocketType == SocketType.Stream)
            {
                DumpSocketBuffer("WriteSocket(TCP): ", _NbToSend_U32, _pDataToSend_U8);
            }
            else
            {
                DumpSocketBuffer("WriteSocket(UDP): ", _NbToSend_U32, _pDataToSend_U8);
            }
        }
        return _Ret_B;
    }

    public unsafe bool SendBinary(UInt32 _NbToSend_U32, byte *_pDataToSend_U8)
    {
        bool _Ret_B                 = false;
        // The fixed block pins the managed copy so its address stays valid while CopyMemory
        // receives it with the caller's pointer and count. The caller's pointer must cover
        // _NbToSend_U32 bytes.
        byte[] _pDataToSend_U8_V    = new byte[_NbToSend_U32];
        fixed(byte *_pData_U8 = _pDataToSend_U8_V)
        {
            MidevelWin32.MidevelWin32.CopyMemory(_pData_U8, _pDataToSend_U8, _NbToSend_U32);
        }

        _Ret_B = SendBinary(_NbToSend_U32, ref _pDataToSend_U8_V);
        return _Ret_B;
    }

    void OnClientConnect(IAsyncResult _AsyncResult_O)
    {
        try
        {
            // Ignore if over max client
            if (mNbClient_i < mNbMaxClient_i)
            {
                // Get param
                MidevelSocketParam _CurParam_O          = (MidevelSocketParam)_AsyncResult_O.AsyncState;

                // Socket associated to new client
                Socket _CurClientSocket_O           = mSocket_O.EndAccept(_AsyncResult_O);
                IPEndPoint _CurIP_O                 = (IPEndPoint)_CurClientSocket_O.RemoteEndPoint;

                // Add worker and inc nb worker, locked against FreeClient
                lock (mpWorkerSocket_O)
                {
                    mpWorkerSocket_O[mNbClient_i]   = _CurClientSocket_O;
                    mNbClient_i++;
                }

                // Send connect callback. The server closes the client's socket itself, so the
                // wrapper's finalizer must not.
                MidevelSocket _CurClientSocket_C        = new MidevelSocket(_CurClientSocket_O, _CurParam_O.mNoDelay_B, mOnDataReadCallback);
                GC.SuppressFinalize(_CurClientSocket_C);
                if (mOnClientConnectCallback(_CurClientSocket_C, mNbClient_i))
                {
                    WaitForData(_CurClientSocket_O, _CurParam_O.mMaxSize_U32);
                }
                else
                {
                    // A rejected client is shut down and closed, and its slot is freed for reuse,
                    // as is the slot of a client that disconnects (OnDataReceived).
                    _CurClientSocket_C.Close();
                    _CurClientSocket_C  = null;
                    FreeClient(_CurClientSocket_O);
                }
            }
            else
            {
                // Over max client: the pending connection is accepted and closed at once
                mSocket_O.EndAccept(_AsyncResult_O).Close();
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("OnClientConnect: {0}\r\n", _e_O.Message));
        }
        try
        {
            // Relaunch connection, also after a failure with one client
            mSocket_O.BeginAccept(new AsyncCallback(OnClientConnect), _AsyncResult_O.AsyncState);
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("OnClientConnect: {0}\r\n", _e_O.Message));
        }
    }

    /// <summary>
    /// Closes an accepted client's socket and frees its slot, moving the last client into it;
    /// a socket that is not in the table is left as it is.
    /// </summary>
    void FreeClient(Socket _Socket_O)
    {
        if (mpWorkerSocket_O != null)
        {
            lock (mpWorkerSocket_O)
            {
                int _CurClient = Array.IndexOf(mpWorkerSocket_O, _Socket_O, 0, mNbClient_i);
                if (_CurClient >= 0)
                {
                    _Socket_O.Close();
                    mNbClient_i--;
                    mpWorkerSocket_O[_CurClient]    = mpWorkerSocket_O[mNbClient_i];
                    mpWorkerSocket_O[mNbClient_i]   = null;
                }
            }
        }
    }

    void OnDataReceived(IAsyncResult _AsyncResult_O)
    {
        MidevelSocketDataPacket _CurDataPacket_O        = (MidevelSocketDataPacket)_AsyncResult_O.AsyncState;
        try
        {
            UInt32 _BufferRead_U32                      = 0;

            // TCP
            if (_CurDataPacket_O.mSocket_O.SocketType == SocketType.Stream)
            {
                // The packet's socket may be a client socket accepted by this server rather than
                // mSocket_O.
                _BufferRead_U32         = (UInt32)_CurDataPacket_O.mSocket_O.EndReceive(_AsyncResult_O);
            }
            // UDP
            else
            {
                // Copying the sender into mIpEndPoint_O makes the next SendBinary reply to that
                // sender.
                _BufferRead_U32         = (UInt32)_CurDataPacket_O.mSocket_O.EndReceiveFrom(_AsyncResult_O, ref mUdpEndPoint_O);
                mIpEndPoint_O           = (IPEndPoint)mUdpEndPoint_O;
            }

            if (mSocket_O.SocketType == SocketType.Stream)
            {
                DumpSocketBuffer("ReadSocket(TCP): ", _BufferRead_U32, _CurDataPacket_O.mpDataBuffer_U8);
            }
            else
            {
                DumpSocketBuffer("ReadSocket(UDP): ", _BufferRead_U32, _CurDataPacket_O.mpDataBuffer_U8);
            }

            // Send callback(data)
            mOnDataReadCallback(_BufferRead_U32, ref _CurDataPacket_O.mpDataBuffer_U8);

            // Relaunch receiving, unless a TCP peer closed the connection (zero bytes read)
            if ((_BufferRead_U32 != 0) || (_CurDataPacket_O.mSocket_O.SocketType != SocketType.Stream))
            {
                WaitForData(_CurDataPacket_O.mSocket_O, (UInt32)_CurDataPacket_O.mpDataBuffer_U8.Length);
            }
            else
            {
                FreeClient(_CurDataPacket_O.mSocket_O);
            }
        }
        catch (Exception _e_O)
        {
            System.Diagnostics.Debugger.Log(0, "1", String.Format("OnDataReceived: {0}\r\n", _e_O.Message));
            // The connection failed (e.g. reset): an accepted client's slot is freed.
            FreeClient(_CurDataPacket_O.mSocket_O);
        }
    }
}
}
