/*
 * Drives the server's remote panel over a LinXHelper connection opened for the given index in the
 * constructor and closed by Dispose. Every control action is a two-byte message: the first byte
 * selects its kind (0x40 button, 0x41 dial, 0x42 lever) and the second carries the value. Bank,
 * page and clip selection, clearing clips and jogging are built as sequences of these messages.
 * Several of these sequences sleep between steps, so they block the calling thread for their full
 * duration.
 */
using TalraVio;
using TalraVio.Remote;
using TalraVio.Tools.Helper;
using System;
using System.Collections.Generic;

namespace TalraVio.UserControl
{
    namespace Remote
    {
        public class Remote : TalraVio, IDisposable
        {
            /// <summary>
            /// The remote connection is opened at construction, so an instance is usable as soon as
            /// it exists until Dispose closes it.
            /// </summary>
            public Remote(LinXHelper linxHelper, uint index)
                : base(linxHelper)
            {
                LinXHelper.ConnectRemote(index);
            }

            public void Dispose()
            {
                LinXHelper.DisconnectRemote();
            }

            public bool IsConnected
            {
                get { return LinXHelper.IsRemoteConnected; }
            }

            public RemoteState State
            {
                get
                {
                    return LinXHelper.RemoteState();
                }
            }

            public void Send(RemoteButton remoteButton)
            {
                // A 4096-byte array is allocated, but only its first two bytes are filled,
                // matching the 2 passed along with it.
                LinXBuffer buffer = new LinXBuffer(new byte[4096], 2);
                buffer.Buffer[0] = 0x40;
                buffer.Buffer[1] = (byte)remoteButton;
                LinXHelper.RemoteWrite(buffer);
            }

            /// <summary>
            /// The shifted form of a button is its code plus 0x40, sent under the same 0x40 kind
            /// byte; for example, a button whose code is 0x05 goes out as 0x45. The sum must fit in
            /// one byte.
            /// </summary>
            public void SendWithShift(RemoteButton remoteButton)
            {
                LinXBuffer buffer = new LinXBuffer(new byte[4096], 2);
                buffer.Buffer[0] = 0x40;
                buffer.Buffer[1] = (byte)(0x40 + (uint)remoteButton);
                LinXHelper.RemoteWrite(buffer);
            }

            /// <summary>
            /// Sends the dial value as a single byte, so it must lie between 0 and 255.
            /// </summary>
            public void Dial(uint value)
            {
                LinXBuffer buffer = new LinXBuffer(new byte[4096], 2);
                buffer.Buffer[0] = 0x41;
                buffer.Buffer[1] = (byte)value;
                LinXHelper.RemoteWrite(buffer);
            }

            /// <summary>
            /// Same layout as Dial but with kind byte 0x42; the value must also fit in one byte.
            /// </summary>
            public void Lever(uint value)
            {
                LinXBuffer buffer = new LinXBuffer(new byte[4096], 2);
                buffer.Buffer[0] = 0x42;
                buffer.Buffer[1] = (byte)value;
                LinXHelper.RemoteWrite(buffer);
            }

            public LinXBuffer Read()
            {
                return LinXHelper.RemoteRead();
            }

            /// <summary>
            /// Banks 0 to 8 map to shifted F1 to F9; any other value sends nothing.
            /// </summary>
            public void GotoBank(uint bank)
            {
                switch (bank)
                {
                    case 0:
                        SendWithShift(RemoteButton.F1);
                        break;
                    case 1:
                        SendWithShift(RemoteButton.F2);
                        break;
                    case 2:
                        SendWithShift(RemoteButton.F3);
                        break;
                    case 3:
                        SendWithShift(RemoteButton.F4);
                        break;
                    case 4:
                        SendWithShift(RemoteButton.F5);
                        break;
                    case 5:
                        SendWithShift(RemoteButton.F6);
                        break;
                    case 6:
                        SendWithShift(RemoteButton.F7);
                        break;
                    case 7:
                        SendWithShift(RemoteButton.F8);
                        break;
                    case 8:
                        SendWithShift(RemoteButton.F9);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Sends shifted PRVCTL, waits sleep milliseconds for the server to react, then sends
            /// unshifted F0 to F9 for pages 0 to 9. For any other page, only the PRVCTL press is
            /// sent.
            /// </summary>
            public void GotoPage(uint page, uint sleep)
            {
                SendWithShift(RemoteButton.PRVCTL);
                System.Threading.Thread.Sleep((int)sleep);
                switch (page)
                {
                    case 0:
                        Send(RemoteButton.F0);
                        break;
                    case 1:
                        Send(RemoteButton.F1);
                        break;
                    case 2:
                        Send(RemoteButton.F2);
                        break;
                    case 3:
                        Send(RemoteButton.F3);
                        break;
                    case 4:
                        Send(RemoteButton.F4);
                        break;
                    case 5:
                        Send(RemoteButton.F5);
                        break;
                    case 6:
                        Send(RemoteButton.F6);
                        break;
                    case 7:
                        Send(RemoteButton.F7);
                        break;
                    case 8:
                        Send(RemoteButton.F8);
                        break;
                    case 9:
                        Send(RemoteButton.F9);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Clips 0 to 9 map to unshifted F0 to F9 with no prefix press; other values send
            /// nothing.
            /// </summary>
            public void SelectClip(uint clip)
            {
                switch (clip)
                {
                    case 0:
                        Send(RemoteButton.F0);
                        break;
                    case 1:
                        Send(RemoteButton.F1);
                        break;
                    case 2:
                        Send(RemoteButton.F2);
                        break;
                    case 3:
                        Send(RemoteButton.F3);
                        break;
                    case 4:
                        Send(RemoteButton.F4);
                        break;
                    case 5:
                        Send(RemoteButton.F5);
                        break;
                    case 6:
                        Send(RemoteButton.F6);
                        break;
                    case 7:
                        Send(RemoteButton.F7);
                        break;
                    case 8:
                        Send(RemoteButton.F8);
                        break;
                    case 9:
                        Send(RemoteButton.F9);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Four presses (shifted MENU, F7, ENTER, ENTER), each followed by one second of
            /// waiting, so the call blocks for about four seconds.
            /// </summary>
            public void ClearAllClips()
            {
                SendWithShift(RemoteButton.MENU);
                System.Threading.Thread.Sleep(1000);
                Send(RemoteButton.F7);
                System.Threading.Thread.Sleep(1000);
                Send(RemoteButton.ENTER);
                System.Threading.Thread.Sleep(1000);
                Send(RemoteButton.ENTER);
                System.Threading.Thread.Sleep(1000);
            }

            public void Live()
            {
                Send(RemoteButton.RECORD);
            }

            /// <summary>
            /// Repeats the same dial value every 10 ms; for example, 50 iterations take at least
            /// half a second. Zero iterations send nothing.
            /// </summary>
            public void Jog(uint speed, uint iteration)
            {
                for (uint i = 0; i < iteration ; ++i)
                {
                    Dial(speed);
                    System.Threading.Thread.Sleep(10);
                }
            }

            public List<string> Display()
            {
                return null;
            }
        }
    }
}
