/*
 * Drives one remote console through the LinX C# API. Connect sets the address, opens a link and
 * keeps its handle, which every later transaction, keep-alive and disconnect reuses. Connected is
 * the shared state: a successful Connect sets it, and Disconnect, any failed code passed to
 * CheckLinXError and a failed screen poll clear it. Key sends and screen polls use the same
 * console-data command transaction. Their 8192-byte buffer holds 2000 character/attribute byte
 * pairs, which are decoded into ScreenCell arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using LinxCsApi;
using TalraVio.Controls.Screen.LinX;
using System.Diagnostics;
using TalraVio.Controls.Screen;
using System.Reflection;


namespace TalraVio.Controls.Screen;

public class LinXCommunication
{

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// LINX_IpConnect fills this handle, and every later transaction, keep-alive and disconnect
    /// passes it back. It stays zero until a connect succeeds.
    /// </summary>
    IntPtr _connectionId = IntPtr.Zero;

    public delegate void LinXScreenEventHandler(object sender, ScreenEvent e);
    /// <summary>
    /// Raised after each key send with the reply buffer decoded as 2000 cells, even when the
    /// transaction returned a failure code.
    /// </summary>
    public event LinXScreenEventHandler KeyHasBeenPressed;

    /// <summary>
    /// LinXEngine's polling loop stops once this is false.
    /// </summary>
    public bool Connected;
    public IPAddress IPAddress { get; set; }

    public LinXCommunication(IPAddress ipAddress)
    {
        IPAddress = ipAddress;
    }

    public LinXCommunication(string ipAddress)
    {
        IPAddress = IPAddress.Parse(ipAddress);
    }

    public LinXCommunication()
    {
        IPAddress = new IPAddress(0);
    }

    /// <summary>
    /// Returns the library result code. When IPAddress is null, it returns the preset code without
    /// calling the library. Connected becomes true only when LINX_SetIpAddress and LINX_IpConnect
    /// both succeed.
    /// </summary>
    public uint Connect()
    {
        uint res = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;
        LinxCsApi.LinxCsApi.LINX_IPADDRESS ip = new LinxCsApi.LinxCsApi.LINX_IPADDRESS(0);
        if (IPAddress != null)
        {
            byte[] tabIP = IPAddress.GetAddressBytes();
            res = LinxCsApi.LinxCsApi.LINX_SetIpAddress(tabIP[0], tabIP[1], tabIP[2], tabIP[3], 0, ref ip);
            log.Debug("LINX_SetIpAddress " + res.ToString());
            if (CheckLinXError(res))
            {
                res = LinxCsApi.LinxCsApi.LINX_IpConnect(ref ip, ref _connectionId);
                log.Debug("LINX_IpConnect " + res.ToString());

                if (CheckLinXError(res))
                {
                    Connected = true;
                }
            }
        }
        return res;
    }

    public uint Disconnect()
    {
        uint res = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;
        // Connected is cleared whatever the library returns, and the preset code is always
        // replaced by the disconnect result.
        res = LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionId);
        Connected = false;
        log.Debug("LINX_IpDisconnect " + res.ToString());
        return res;
    }

    /// <summary>
    /// A failing code also clears Connected. This is how a failed send or poll ends LinXEngine's
    /// loop.
    /// </summary>
    private bool CheckLinXError(uint errorCodeLinX)
    {
        if (errorCodeLinX == (uint)LinxCsApi.LinxCsApi.LINX_RESCODE.LINX_RES_SUCCESS)
        {
            return true;
        }
        else
        {
            Connected = false;
            return false;
        }
    }

    /// <summary>
    /// Sends a two-byte payload, key then modifiers, only while Connected; otherwise it returns the
    /// preset code. The same 8192-byte array serves as request and reply buffer, and lgDataToLinX
    /// passes the request length by reference.
    /// </summary>
    public uint SendKeyWithModifier(byte key, byte modifiers)
    {
        uint result = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;

        log.Debug("Send Key with modifiers " + key.ToString() + " " + modifiers.ToString() + " (connected? " + Connected.ToString() + ")");

        if (Connected)
        {
            byte[] pDataToLinX = new byte[8192];
            uint lgDataToLinX = 2;
            pDataToLinX[0] = key;
            pDataToLinX[1] = modifiers;
            UInt32[] aParameters = new UInt32[10];
            System.Console.WriteLine("send key " + key.ToString() + "and modifier " + modifiers.ToString());
            result = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId, 1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, aParameters, ref lgDataToLinX, pDataToLinX);
            CheckLinXError(result);
            log.Debug("MakeCommandTransaction RC =  " + result.ToString() + LinxCsApi.LinxCsApi.LINX_GetResCodeString(result));
            // Fires whatever the result code. The decode reads the first 4000 bytes of the buffer.
            KeyHasBeenPressed?.Invoke(this, new ScreenEvent(ScreenBufferToScreen(pDataToLinX)));
        }
        return result;
    }

    /// <summary>
    /// keys must hold at least two bytes, because the log line reads keys[1], and at most 8192
    /// bytes for CopyTo. Only the first two bytes are sent, since the length is fixed at 2.
    /// </summary>
    public uint SendKeys(byte[] keys)
    {
        uint result = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;

        log.Debug("send keys " + keys[0].ToString() + " " + keys[1].ToString() + " (connected? " + Connected.ToString() + ")");

        if (Connected)
        {
            byte[] pDataToLinX = new byte[8192];
            uint lgDataToLinX = 2;
            keys.CopyTo(pDataToLinX, 0);
            UInt32[] aParameters = new UInt32[10];

            result = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId, 1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, aParameters, ref lgDataToLinX, pDataToLinX);
            CheckLinXError(result);
            log.Debug("MakeCommandTransaction RC =  " + result.ToString() + LinxCsApi.LinxCsApi.LINX_GetResCodeString(result));
            KeyHasBeenPressed?.Invoke(this, new ScreenEvent(ScreenBufferToScreen(pDataToLinX)));
        }
        return result;
    }


    /// <summary>
    /// A zero-length request polls the screen. On success the reply becomes 2000 cells. On any
    /// failure, including not being connected, Connected is cleared and a LinXException with the
    /// code and its text is thrown, so no partly filled array is returned.
    /// </summary>
    public ScreenCell[] GetScreenBuffer()
    {
        uint result = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;
        byte[] pDataToLinX = new byte[8192];
        uint lgDataToLinX = 0;
        UInt32[] aParameters = new UInt32[10];
        ScreenCell[] myscreenbuffer = new ScreenCell[LinXEngine._maxbuffer];

        if (Connected)
        {
            result = LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId, 1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, aParameters, ref lgDataToLinX, pDataToLinX);
            CheckLinXError(result);
            if (result == (uint)LinxCsApi.LinxCsApi.LINX_RESCODE.LINX_RES_SUCCESS)
            {

                for (int i = 0, j = 0; i < LinXEngine._maxbuffer; i++)
                {
                    myscreenbuffer[i] = new ScreenCell((short)pDataToLinX[j++], (short)pDataToLinX[j++]);
                }
            }
            else
            {
                log.Fatal("Unable to retreive screen buffer... " + result.ToString() + LinxCsApi.LinxCsApi.LINX_GetResCodeString(result));
            }
        }

        if (result != (uint)LinxCsApi.LinxCsApi.LINX_RESCODE.LINX_RES_SUCCESS)
        {
            Connected = false;
            throw new LinXException(new LinXErrorCode(result, LinxCsApi.LinxCsApi.LINX_GetResCodeString(result), "Try connecting XT..."));
        }

        return myscreenbuffer.ToArray();
    }


    /// <summary>
    /// Uses the same pair layout as GetScreenBuffer. A buffer shorter than 4000 bytes throws
    /// IndexOutOfRangeException.
    /// </summary>
    public ScreenCell[] ScreenBufferToScreen(byte[] screenbuffer)
    {
        int nbOctetsRecus = screenbuffer.Length;

        List<ScreenCell> myscreenbuffer = new List<ScreenCell>();

        for (int i = 0, j = 0; i < LinXEngine._maxbuffer; i++)
        {
            myscreenbuffer.Add(new ScreenCell((short)screenbuffer[j++], (short)screenbuffer[j++]));
        }
        return myscreenbuffer.ToArray();
    }

    /// <summary>
    /// Polls like GetScreenBuffer but ignores both the result code and Connected. It returns 25
    /// strings of 80 characters decoded through code page 437.
    /// </summary>
    public List<string> GetPrintScreenText()
    {
        List<string> textScreen = new List<string>();

        UInt32[] aParameters = new UInt32[10];
        int bufferIndex = 0;
        byte[] pDataToLinX = new byte[8192];
        uint lgDataToLinX = 0;

        LinxCsApi.LinxCsApi.LINX_MakeCommandTransaction(_connectionId, 1000, LinxCsApi.LinxCsApi.LINX_CMDID.LINX_CMD_CONSOLEDATA, 0, aParameters, ref lgDataToLinX, pDataToLinX);

        for (int i = 0; i < LinXEngine._nbLines; i++) // 24 + 1
        {
            String line = "";
            for (int j = 0; j < LinXEngine._nbColumns; j++)
            {
                Encoding myencoding = Encoding.GetEncoding(437);
                Byte[] myBytes = new Byte[1];
                Byte theChar = System.Convert.ToByte(pDataToLinX[bufferIndex++]);

                myBytes[0] = theChar;
                String tempChar = myencoding.GetString(myBytes);
                line += tempChar;
                bufferIndex++;
            }

            textScreen.Add(line);
        }

        return textScreen;
    }

    /// <summary>
    /// Returns the preset code without calling the library when not connected. The keep-alive
    /// result never changes Connected.
    /// </summary>
    public uint KeepAlive()
    {
        uint result = LinxCsApi.LinxCsApi.BOFERR_BAD_STATUS;

        if (Connected)
        {
            result = LinxCsApi.LinxCsApi.LINX_KeepAlive(_connectionId);
        }

        return result;
    }

    /// <summary>
    /// Sets library-wide parameters: 32 connections at most, 3000 for the polling, connect and I/O
    /// timeouts, 5 retries, and the local address bytes. Any non-success code is thrown as a plain
    /// Exception carrying the library's text.
    /// </summary>
    public void LinXIntitialize(IPAddress localIP)
    {
        uint result = 0;
        LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM pParameters = new LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM(0);
        pParameters.LogFlag_U32 = 0;
        pParameters.NbMaxLinxConnection_U32 = 32u;
        pParameters.PollingTimeOut_U32 = 3000u;
        pParameters.ConnectTimeout_U32 = 3000u;
        pParameters.IoTimeout_U32 = 3000u;
        pParameters.NbMaxRetry_U32 = 5u;
        pParameters.pLocalMtpcIpAddress_U8 = localIP.GetAddressBytes();

        result = LinxCsApi.LinxCsApi.LINX_Initialize(ref pParameters);
        if (result != (uint)LinxCsApi.LinxCsApi.LINX_RESCODE.LINX_RES_SUCCESS)
        {
            throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(result));
        }


    }
}
