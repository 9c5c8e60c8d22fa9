/*
 * Holds a snapshot of the remote panel's state: brake, lever and dial each as a changed flag plus
 * a value, the pending message, the screen's colours and lines, the key with its shift flag, LED
 * and rectangle lists, and the dip-switch answer. Parse builds a snapshot from a
 * LINX_REMOTE_PROTOCOL_STATE, and the properties only read what the constructor stored.
 */
using TalraVio.Remote;
using System.Collections.Generic;
using static TalraVio.Tools.Helper.LinXHelper;

namespace TalraVio.UserControl
{
    namespace Remote
    {


        public class RemoteState
        {
            private RemoteControler _brake;
            private RemoteControler _lever;
            private RemoteControler _dial;
            private RemoteMessage _message;
            private RemoteScreen _screen;
            private RemoteKey _key;
            private List<RemoteLed> _ledList;
            private List<RemoteRect> _rectList;
            private byte _dipSwitchAnswer;

            /// <summary>
            /// Stores every argument as given, so the lists are shared with the caller rather than
            /// copied.
            /// </summary>
            public RemoteState(RemoteControler brake, RemoteControler lever, RemoteControler dial, RemoteMessage message, RemoteScreen screen, RemoteKey key, List<RemoteLed> ledList, List<RemoteRect> rectList, byte dipSwitchAnswer)
            {
                _brake = brake;
                _lever = lever;
                _dial = dial;
                _message = message;
                _screen = screen;
                _key = key;
                _ledList = ledList;
                _rectList = rectList;
                _dipSwitchAnswer = dipSwitchAnswer;
            }

            public RemoteControler Brake
            {
                get { return _brake; }
            }

            public RemoteControler Lever
            {
                get { return _lever; }
            }

            public RemoteControler Dial
            {
                get { return _dial; }
            }

            public RemoteMessage Message
            {
                get { return _message; }
            }

            public RemoteScreen Screen
            {
                get { return _screen; }
            }

            /// <summary>
            /// Returns the stored list itself, so changes made through this property show up in the
            /// snapshot.
            /// </summary>
            public List<RemoteLed> Leds
            {
                get { return _ledList; }
            }

            public List<RemoteRect> Rects
            {
                get { return _rectList; }
            }

            public byte DipSwitchAnwser
            {
                get { return _dipSwitchAnswer; }
            }


            /// <summary>
            /// Pairs each changed flag in the protocol struct with its value to build the brake,
            /// lever, dial, message, screen and key objects.
            /// </summary>
            static public RemoteState Parse(LINX_REMOTE_PROTOCOL_STATE remoteProcoleState)
            {
                RemoteControler brake = new RemoteControler(remoteProcoleState.BrakeChanged_B, remoteProcoleState.Brake_U32);
                RemoteControler lever = new RemoteControler(remoteProcoleState.LeverChanged_B, remoteProcoleState.Lever_U32);
                RemoteControler dial = new RemoteControler(remoteProcoleState.DialChanged_B, remoteProcoleState.Dial_U32);
                RemoteMessage message = new RemoteMessage(remoteProcoleState.NewMsg_B, remoteProcoleState.pMsg_U8);
                RemoteScreen screen = new RemoteScreen(
                    remoteProcoleState.ScreenChanged_B,
                    remoteProcoleState.pDisplayColor_U8,
                    remoteProcoleState.pDisplayLine_U8);
                RemoteKey key = new RemoteKey(
                    remoteProcoleState.KeyChanged_B,
                    remoteProcoleState.Shift_B,
                    remoteProcoleState.Key_U32);
                // Parse always supplies new empty LED and rectangle lists, never null.
                List<RemoteLed> ledList = new List<RemoteLed>();
                List<RemoteRect> rectList = new List<RemoteRect>();
                byte dipSwitchAnwser = remoteProcoleState.DipSwitchAnswer_U8;
                return new RemoteState(brake, lever, dial, message, screen, key, ledList, rectList, dipSwitchAnwser);
            }
        }
    }
}
