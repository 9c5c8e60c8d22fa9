/*
 * Captures an 80×25 console screen and renders it or reads text from it. GetBuffer reads
 * LinXHelper.CommandTransaction, whose values alternate character and attribute, into
 * _screenBuffer. The remote path connects through LinX, reads the display port, decodes it into
 * _remoteProtocolState and lays a 40×8 area into _remoteBuffer. CreateBitmapImage draws either
 * array cell by cell: GetMeTwoBrush splits each attribute into palette indices, and DrawOneSquare
 * fills the background and draws the code page 437 glyph. GetPopUp and ContainsError inspect
 * _screenBuffer, so they depend on a capture having filled it.
 */
using CsMidevel.MidevelWin32;
using log4net;
using TalraVio.Tools.Helper;
using TalraVio.UserControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using LinxCsApi;
using static LinxCsApi.LinxCsApi;
using static CsMidevel.MidevelWin32.MidevelWin32;

namespace TalraVio.PrintScreen
{
    public class PrintScreen : TalraVio.UserControl.TalraVio, IDisposable
    {
        /// <summary>
        /// Holds the result of the last LinX call made in this class; each call compares it with
        /// LINX_RESULT_OK and on failure throws with the text from LINX_GetResCodeString.
        /// </summary>
        private uint _errorCodeLinX;
        /// <summary>
        /// Only ever written here by LinXDisconnect, which sets it false.
        /// </summary>
        private bool _keepLinXAlive;
        /// <summary>
        /// graphics, font, charWidth and charHeight are replaced by every CreateBitmapImage call
        /// and read by DrawOneSquare and DrawStringAndTriangles, so those helpers need
        /// CreateBitmapImage to have run first.
        /// </summary>
        private Graphics graphics;
        private Font font;
        private int charWidth;
        private int charHeight;

        /// <summary>
        /// Maps the LINX_DecodeRemoteProtocol entry point of LinXApi.dll: a byte count and data go
        /// in, the protocol state is updated by ref, and a change flag, an output count and output
        /// bytes come back.
        /// </summary>
        [DllImport("LinXApi.dll", EntryPoint = "LINX_DecodeRemoteProtocol")]
        public static extern uint LINX_DecodeRemoteProtocol(IntPtr _pConnectionId, uint _Nb_U32, byte[] _pData_U8, ref LinXHelper.LINX_REMOTE_PROTOCOL_STATE _pRemoteProtocolState_X, out uint _pSomethingHasChanged_B, out uint _pNbOut_U32, byte[] _pDataOut_U8);

        /// <summary>
        /// Replaced by the bitmap from each GetPrintScreen or TakeRemoteScreenshot call.
        /// </summary>
        Bitmap _bitmapBuffer = new Bitmap(80, 25);
        /// <summary>
        /// One CHAR_INFO per cell in row-major order, so cell (column, row) is at column + row *
        /// COL. This gives 2000 cells for 80×25.
        /// </summary>
        CHAR_INFO[] _screenBuffer = new CHAR_INFO[COL * ROW];
        /// <summary>
        /// Zero means not connected. LinXConnect sets it and LinXDisconnect clears it.
        /// </summary>
        IntPtr _connectionID = (IntPtr)0x00000000;
        IntPtr _dspChannelID = (IntPtr)0x00000000;
        /// <summary>
        /// 2000 cells, the same 80×25 layout as _screenBuffer, which CreateBitmapImage indexes with
        /// nbColumns.
        /// </summary>
        CHAR_INFO[] _remoteBuffer = new CHAR_INFO[2 * 1000];
        /// <summary>
        /// Kept across screenshots; each decode call updates this same state.
        /// </summary>
        LinXHelper.LINX_REMOTE_PROTOCOL_STATE _remoteProtocolState = new LinXHelper.LINX_REMOTE_PROTOCOL_STATE(0);
        /// <summary>
        /// Single byte written to the display port right after it is connected.
        /// </summary>
        byte[] _byteRefresh = new byte[] { 0x47 };
        LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM _initializeParameters = new LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM(0);

        int nbColumns = 80;
        int nbLines = 25;
        /// <summary>
        /// Empty until GetMeTwoBrush fills it, which DrawOneSquare does before it reads a
        /// foreground brush.
        /// </summary>
        SolidBrush[] brushs = new SolidBrush[16];

        /// <summary>
        /// Constructer of PrintScreen.
        /// </summary>
        public PrintScreen(LinXHelper linxHelper) : base(linxHelper)
        {

        }

        ~PrintScreen()
        {

        }

        /// <summary>
        /// Entry 2n of the transaction buffer becomes the character of cell n and entry 2n+1 its
        /// attribute. Cells at or past buffer.Size/2 keep whatever an earlier capture left there.
        /// </summary>
        public CHAR_INFO[] GetBuffer()
        {
            var buffer = LinXHelper.CommandTransaction();
            int k = 0;
            for (int i = 0; i < (buffer.Size / 2); i++)
            {
                _screenBuffer[i].Character = buffer.Buffer[k++];
                _screenBuffer[i].Attributes = buffer.Buffer[k++];
            }
            return _screenBuffer;
        }

        public Bitmap GetPrintScreen()
        {
            _bitmapBuffer = CreateBitmapImage( GetBuffer());

            return _bitmapBuffer;
        }

        /// <summary>
        /// Reads a fresh transaction and returns one 80-character string per row. The extra k++
        /// skips each attribute entry, so only characters are decoded through code page 437.
        /// </summary>
        public List<string> GetPrintScreenText()
        {
            List<string> content = new List<string>();
            var buffer = LinXHelper.CommandTransaction();
            int k = 0;
            for (int j = 0; j < ROW; j++)
            {
                string line = "";
                for (int i = 0; i < COL; i++)
                {
                    Encoding ibmcp = Encoding.GetEncoding(437);
                    Byte[] cp = new Byte[1];
                    Byte bCode = Convert.ToByte(buffer.Buffer[k++]);
                    cp[0] = bCode;
                    string s = (ibmcp.GetString(cp));
                    line += s;
                    k++;
                }
                content.Add(line);
            }
            return content;
        }

        static int COL = 80;
        static int ROW = 25;

        /// <summary>
        /// The connect, display-port connect, refresh write, capture, and disconnects run in this
        /// order. If any step throws, the display port is disconnected only when the helper reports
        /// a remote connection, the IP connection is dropped, and the exception is rethrown.
        /// </summary>
        public Bitmap GetRemotePrintscreen()
        {
            Bitmap retBitmap = null;

            try
            {
                this.LinXConnect();
                LinXHelper.LinXConnectDSP(LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1);
                LinXHelper.LinXDspWrite(1, _byteRefresh);

                retBitmap = this.TakeRemoteScreenshot();

                LinXHelper.LinXDisconnectDSP();
                this.LinXDisconnect();
            }
            catch (Exception)
            {
                if (LinXHelper.IsRemoteConnected)
                {
                    LinXHelper.LinXDisconnectDSP();
                }
                this.LinXDisconnect();
                throw;
            }
            return retBitmap;
        }

        /// <summary>
        /// Closes the display channel held in _dspChannelID and throws if LinX reports failure.
        /// </summary>
        private void LinXDisconnectDSP()
        {
            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_DisconnectDspPort(_dspChannelID);
            if (_errorCodeLinX != (uint)LINX_RESULT_ID.LINX_RESULT_OK)
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
            }
        }

        /// <summary>
        /// Runs 60 display-port reads, feeding each into the protocol decoder so that
        /// _remoteProtocolState accumulates the remote display. It then copies that display into
        /// _remoteBuffer and renders it cropped to 40×8 cells.
        /// </summary>
        private Bitmap TakeRemoteScreenshot()
        {
            uint oSize = 0;
            byte[] iBuffer = new byte[4096];
            byte[] oBuffer = new byte[4096];
            uint iSize = (uint)iBuffer.Length;
            uint oSizeMax = (uint)oBuffer.Length;
            int j = 0;

            for (int i = 0; i < 60; i++)
            {
                int size = iBuffer.Length;
                var buffer = LinXHelper.LinXDspRead();
                if (size > 0)
                {
                    LinXHelper.LINX_DecodeRemoteProtocol(buffer.Size, buffer.Buffer, ref _remoteProtocolState, out oSize, out oSizeMax, oBuffer);
                }
            }

            // The condition selects columns 0–39 of rows 0–7. j advances only on those cells, so
            // pDisplayLine_U8 is read as 40-byte rows packed back to back; for example, i = 85
            // (row 1, column 5) takes j = 45.
            for (int i = 0; i < _remoteBuffer.Length; i++)
            {
                if ((i >= (0 * nbColumns) && i < 0 * nbColumns + 40) ||
                        (i >= (1 * nbColumns) && i < 1 * nbColumns + 40) ||
                        (i >= (2 * nbColumns) && i < 2 * nbColumns + 40) ||
                        (i >= (3 * nbColumns) && i < 3 * nbColumns + 40) ||
                        (i >= (4 * nbColumns) && i < 4 * nbColumns + 40) ||
                        (i >= (5 * nbColumns) && i < 5 * nbColumns + 40) ||
                        (i >= (6 * nbColumns) && i < 6 * nbColumns + 40) ||
                        (i >= (7 * nbColumns) && i < 7 * nbColumns + 40))
                {
                    _remoteBuffer[i].Character = _remoteProtocolState.pDisplayLine_U8[j];
                    // Traced through GetMeTwoBrush, 32 (0x20) gives black text on palette 2
                    // (0,110,10), and 2 gives that same colour as text on black.
                    if (_remoteProtocolState.pDisplayColor_U8[j] == 0)
                    {
                        _remoteBuffer[i].Attributes = 32;

                    }
                    else
                    {
                        _remoteBuffer[i].Attributes = 2;
                    }
                    j++;
                }
                else
                {
                    // Cells outside the remote area get attribute 112 (0x70), which is black on
                    // palette 7 (192,192,192). They are cut away by the crop anyway.
                    _remoteBuffer[i].Character = 0;
                    _remoteBuffer[i].Attributes = 112;
                }
            }

            _bitmapBuffer = CreateBitmapImage(_remoteBuffer, true);

            #region option
            // Highlighting options
            if (_remoteProtocolState.pRect_X.Length > 0)
            {
                // Used only for its CharCellWidth and CharCellHeight, which place each highlight
                // rectangle.
                var font = new CsMidevel.MidevelMonoSpacedFont.MidevelMonoSpacedFont("Lucida Console", 10, Color.Black, Color.FromArgb(183, 221, 255), 10, 14, 0, 0);
                var graph = Graphics.FromImage(_bitmapBuffer);
                foreach (var rect in _remoteProtocolState.pRect_X)
                {
                    if ((rect.On_U8 == 1) && (rect.Type_U8 == 1))
                    {
                        if(rect.Line_U8 < 7)
                        {
                            graph.DrawRectangle(
                            new Pen(new SolidBrush(Color.Black)),
                            new Rectangle(new Point(rect.Column_U8 * font.CharCellWidth, rect.Line_U8 * font.CharCellHeight), new Size(80, 14)));
                        }
                        else
                        {
                            graph.DrawRectangle(
                            new Pen(new SolidBrush(Color.Black)),
                            new Rectangle(new Point(rect.Column_U8 * font.CharCellWidth, rect.Line_U8 * font.CharCellHeight), new Size(80, 13)));
                        }
                    }
                }
            }
            #endregion

            return _bitmapBuffer;
        }

        /// <summary>
        /// Opens display port CTRL1 with the EVSREMOTE protocol on the current connection, storing
        /// the channel in _dspChannelID, then writes the refresh byte.
        /// </summary>
        private void LinXConnectDSP()
        {
            var linxAddress = new CIpAddress(LinXHelper.ServerIPAddress.ToString()).ToLinX();

            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_ConnectDspPort(_connectionID, ref linxAddress, LINX_SPIPPORT.LINX_SPIP_PORT_CTRL1, LINX_SPIPPROTOCOL.LINX_SPIP_PROTOCOL_EVSREMOTE, ref _dspChannelID);
            if (_errorCodeLinX != (uint)(LINX_RESULT_ID.LINX_RESULT_OK))
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
            }
            var write = LinxCsApi.LinxCsApi.LINX_WriteDspPort(_dspChannelID, 1, _byteRefresh);
        }

        /// <summary>
        /// Fills the LinX initialization parameters, with the local address taken from
        /// LinXHelper.LocalIPAddress, and throws if LINX_Initialize fails.
        /// </summary>
        private void LinXInitialize()
        {
            var linxAddress = new CIpAddress(LinXHelper.LocalIPAddress.ToString()).ToLinX();

            _initializeParameters = new LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM(0);

            _initializeParameters.LogFlag_U32 = 32768;
            _initializeParameters.NbMaxLinxConnection_U32 = 32;
            _initializeParameters.PollingTimeOut_U32 = 5000;
            _initializeParameters.ConnectTimeout_U32 = 5000;
            _initializeParameters.IoTimeout_U32 = 5000;
            _initializeParameters.NbMaxRetry_U32 = 5;
            _initializeParameters.pLocalMtpcIpAddress_U8 = linxAddress.pIpAddress_U8;

            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_Initialize(ref _initializeParameters);

            if (_errorCodeLinX != (uint)LINX_RESULT_ID.LINX_RESULT_OK)
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
            }
        }

        private void LinXShutdown()
        {
            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_Shutdown();

            if (_errorCodeLinX != (uint)LINX_RESULT_ID.LINX_RESULT_OK)
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
            }
        }

        /// <summary>
        /// Converts the server address, rebuilds it with LINX_SetIpAddress from its four bytes and
        /// connects. The handle lands in _connectionID only if LINX_IpConnect succeeds.
        /// </summary>
        private void LinXConnect()
        {
            var linxAddress = new CIpAddress(LinXHelper.ServerIPAddress.ToString()).ToLinX();

            var address = linxAddress.pIpAddress_U8;
            LinxCsApi.LinxCsApi.LINX_SetIpAddress(address[0], address[1], address[2], address[3], 0, ref linxAddress);

            _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_IpConnect(ref linxAddress, ref _connectionID);

            if (_errorCodeLinX != (uint)LINX_RESULT_ID.LINX_RESULT_OK)
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
            }
        }

        /// <summary>
        /// A second call does nothing, because the handle is zeroed after a successful disconnect.
        /// If LINX_IpDisconnect fails it throws before zeroing, so the handle stays set.
        /// </summary>
        private void LinXDisconnect()
        {
            if (_connectionID != IntPtr.Zero)
            {
                _keepLinXAlive = false;
                _errorCodeLinX = LinxCsApi.LinxCsApi.LINX_IpDisconnect(_connectionID);
                if (_errorCodeLinX != (uint)LINX_RESULT_ID.LINX_RESULT_OK)
                {
                    throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(_errorCodeLinX));
                }
                _connectionID = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Cell width is the font's point size cast to int, 10, so the bitmap is 80 × 10 = 800
        /// pixels wide and 25 × font.Height tall. With remote set, the result is replaced by its
        /// top-left 40×8 cells, 400 pixels wide and 8 × charHeight tall.
        /// </summary>
        private Bitmap CreateBitmapImage(CHAR_INFO[] buffer, bool remote = false)
        {
            /*-----------------First, create a Bitmap of the good size-------------------------*/
            font = new Font("Lucida Console", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
            charWidth = (int)font.Size;
            charHeight = font.Height;


            int width = (nbColumns) * charWidth;
            int height = (nbLines) * charHeight;

            var result = new System.Drawing.Bitmap(width, height);

            // Must be set before the loop, because DrawOneSquare draws through this field.
            graphics = Graphics.FromImage(result);

            /*-------------------------------------------------------------------------------*/
            // Now draw, cell by cell, the bitmap

            for (int row = 0; row < nbLines; row++)
            {
                for (int column = 0; column < nbColumns; column++)
                {

                    DrawOneSquare(buffer, column, row);
                }
            }
            graphics.DrawImage(result, 0, 0);

            if (remote)
            {
                /*--------------------get the remote screen only------------------------------------------*/

                Bitmap bmp = new Bitmap(40 * charWidth, 8 * charHeight);

                Graphics grp = Graphics.FromImage(bmp);
                grp.DrawImage(result, 0, 0, new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                grp.Flush();

                result = bmp;
                /*----------------------------------------------------------------------------------------*/
            }

            return result;
        }

        /// <summary>
        /// Any exception is swallowed. A cell whose character Convert.ToByte cannot fit in 0–255
        /// keeps its background fill but gets no glyph.
        /// </summary>
        private void DrawOneSquare(CHAR_INFO[] buffer, int column, int line)
        {
            try
            {

                int forecolour = 0;

                // Draw background color
                Rectangle rect = new Rectangle(column * charWidth, line * charHeight, charWidth, charHeight);
                // Also sets forecolour to the palette index that the glyph is drawn with.
                SolidBrush brush = GetMeTwoBrush(buffer[column + (line * nbColumns)].Attributes, ref forecolour);
                graphics.FillRectangle(brush, rect);

                // Draw character with font color
                Encoding ibmcp = Encoding.GetEncoding(437);
                Byte[] cp = new Byte[1];
                Byte bCode = Convert.ToByte(buffer[column + (line * nbColumns)].Character);
                cp[0] = bCode;
                string s = (ibmcp.GetString(cp));

                graphics.DrawString(s, font, brushs[forecolour], new PointF(column * charWidth, line * charHeight), StringFormat.GenericDefault);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Draws one character at cell (i, j) with palette entry color, using the graphics and font
        /// from the last CreateBitmapImage call.
        /// </summary>
        private void DrawStringAndTriangles(char character, int i, int j, int color)
        {

            graphics.DrawString(character.ToString(), font, brushs[color], new PointF(i * charWidth, j * charHeight), StringFormat.GenericDefault);

        }



        /// <summary>
        /// Rebuilds all 16 palette brushes on every call. Values above 255 give black text on
        /// black. Otherwise the low nibble is the text index and bits 4–7 the background; for
        /// example, 0x1E gives yellow (255,255,0) text on index 1 (0,0,128).
        /// </summary>
        SolidBrush GetMeTwoBrush(short val, ref int forecolour)
        {
            // Read attributes and add color to earch character

            brushs[0] = new SolidBrush(Color.FromArgb(0, 0, 0));
            brushs[1] = new SolidBrush(Color.FromArgb(0, 0, 128));
            brushs[2] = new SolidBrush(Color.FromArgb(0, 110, 10));
            brushs[3] = new SolidBrush(Color.FromArgb(0, 128, 128));
            brushs[4] = new SolidBrush(Color.FromArgb(128, 0, 0));
            brushs[5] = new SolidBrush(Color.FromArgb(128, 0, 128));
            brushs[6] = new SolidBrush(Color.FromArgb(128, 128, 0));
            brushs[7] = new SolidBrush(Color.FromArgb(192, 192, 192));
            brushs[8] = new SolidBrush(Color.FromArgb(128, 128, 128));
            brushs[9] = new SolidBrush(Color.FromArgb(0, 0, 255));
            brushs[10] = new SolidBrush(Color.FromArgb(0, 255, 0));
            brushs[11] = new SolidBrush(Color.FromArgb(0, 255, 255));
            brushs[12] = new SolidBrush(Color.FromArgb(255, 0, 0));
            brushs[13] = new SolidBrush(Color.FromArgb(255, 0, 255));
            brushs[14] = new SolidBrush(Color.FromArgb(255, 255, 0));
            brushs[15] = new SolidBrush(Color.FromArgb(255, 255, 255));


            if (val > 255)
            {
                forecolour = 0;
                return brushs[0];
            }

            try
            {
                //https://fr.wikipedia.org/wiki/Code_d%27échappement_ANSI color 
                forecolour = val & 15;      //foreground   
                int background = (val & (15 << 4)) >> 4;
                return brushs[background];
            }
            catch
            {
                return brushs[0];
            }
        }

        /* GENERAL UTILITIES*/
        public bool ContainsError()
        {
            int totalCaract = _screenBuffer.Length;
            int totalRed = 0;
            ;
            for(int i = 0; i < _screenBuffer.Length; i++)
            {
                if(_screenBuffer[i].Attributes == 79)
                {
                    totalRed++;
                }
            }
            var percentRed = (int)Math.Round((double)(100 * totalRed) / totalCaract);
            System.Console.WriteLine("Red on screen = " + percentRed +"%");
            if(percentRed > 10)
            {
                System.Console.WriteLine("Potential bug detected !");
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks for a box whose corner has attribute 79 and returns its text only if it contains
        /// containsText, ignoring case.
        /// </summary>
        public string GetErrorText(string containsText)
        {
            List<string> containsTexts = new List<string>();
            containsTexts.Add(containsText);
            return GetPopUp(PopUpColors.red, containsTexts);
        }

        public string GetInfoUser(string containsText)
        {
            List<string> containsTexts = new List<string>();
            containsTexts.Add(containsText);
            return GetPopUp(PopUpColors.green, containsTexts);
        }

        /// <summary>
        /// With null there is no text filter, so the box text is returned whatever it contains.
        /// </summary>
        public string GetErrorText(List<string> containsTexts = null)
        {
            return GetPopUp(PopUpColors.red, containsTexts);
        }

        public string GetInfoUser(List<string> containsTexts = null)
        {
            return GetPopUp(PopUpColors.green, containsTexts);
        }

        /// <summary>
        /// Re-captures the screen, then finds a code page 437 box drawn in the chosen attribute and
        /// returns its interior rows joined by "\n". If no box is found, all three markers stay 0,
        /// so width and height are 0 and the result is empty.
        /// </summary>
        private string GetPopUp(PopUpColors color, List<string> containsTexts = null)
        {
            int start = 0;
            int endRow = 0;
            int endCol = 0;
            bool oneLineBox = false;

            int attribute = 79;

            if (color == PopUpColors.green)
            {
                attribute = 47;
            }

            GetPrintScreen();

            for (int i = 0; i < _screenBuffer.Length; i++)
            {
                byte[] byteParsed = new byte[1];
                byteParsed[0] = (byte)_screenBuffer[i].Character;
                string toParse = ASCIIEncoding.ASCII.GetString(byteParsed);
                if (start == 0)
                {
                    // A top-left corner followed by a horizontal line, double-line (0xC9, 0xCD) or
                    // single-line (0xDA, 0xC4). start becomes the first interior cell, one column
                    // right and one row down.
                    if (((_screenBuffer[i].Character == 0xC9) && (_screenBuffer[i + 1].Character == 0xCD)) ||
                        ((_screenBuffer[i].Character == 0xDA) && (_screenBuffer[i + 1].Character == 0xC4)))
                    {
                        if (_screenBuffer[i].Attributes == attribute)
                        {
                            if ((_screenBuffer[i].Character == 0xDA) && (_screenBuffer[i + 1].Character == 0xC4))
                            {
                                oneLineBox = true;
                            }
                            start = i + 1 + COL;
                        }
                    }
                }
                if (endCol == 0)
                {
                    // width
                    if (((oneLineBox ?
                        (_screenBuffer[i].Character == 0xBF) :
                        (_screenBuffer[i].Character == 0xBB))) &&
                        (_screenBuffer[i].Attributes == attribute))
                    {
                        // endCol is the cell below the top-right corner. For example, corners at
                        // 410 and 430 give start 491 and endCol 510, so width is 19, the interior
                        // width.
                        endCol = i + COL;
                    }
                }
                if (endRow == 0)
                {
                    // height
                    if (((oneLineBox ? 
                        _screenBuffer[i].Character == 0xD9 : 
                        _screenBuffer[i].Character == 0xBC )) && 
                        _screenBuffer[i].Attributes == attribute)
                    {
                        // The bottom-right corner cell. With start 491 and endRow 750, height =
                        // 259 / 80 = 3 interior rows by integer division.
                        endRow = i;
                    }
                }
            }
            int width = endCol - start;
            int height = (endRow - start) / COL;

            System.Console.WriteLine("start = " + start);
            System.Console.WriteLine("endCol = " + endCol);
            System.Console.WriteLine("endRow = " + endRow);
            System.Console.WriteLine("width = " + width);
            System.Console.WriteLine("height = " + height);

            List<string> lines = new List<string>();
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    // Decoded as ASCII, so any byte above 127 comes out as '?'.
                    byte[] byteParsed = new byte[1];
                    byteParsed[0] = (byte)_screenBuffer[start + i * COL + j].Character;
                    string toParse = ASCIIEncoding.ASCII.GetString(byteParsed); ;
                    lines.Add(toParse);
                }
                if (i < height - 1)
                {
                    lines.Add("\n");
                }
            }
            string toReturn = String.Join("", lines);
            // An empty, non-null list matches nothing and so always yields "".
            if (containsTexts != null && !containsTexts.Any(x => toReturn.ToLower().Contains(x.ToLower())))
            {
                toReturn = "";
            }
            return toReturn;
        }

        /// <summary>
        /// Only calls LinXHelper.DisconnectRemote; the finalizer does nothing.
        /// </summary>
        public void Dispose()
        {
            LinXHelper.DisconnectRemote();
        }
    }
}
