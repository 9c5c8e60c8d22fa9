using System;

namespace TalraVio.Console
{
    /// <summary>
    /// Normals key :
    /// Character with code page 437
    /// From 'A' -> 'Z'
    /// From 'a' -> 'z'
    /// and digits from 0 -> 9
    /// 
    /// Specials Keys :
    /// F1 to F10
    /// DEL - ALT-Pup - ALT-PgDn - INS
    /// Up, Down, Left, Right Arrow
    /// 
    /// All Modifiers Keys :
    /// SHIFT - CONTROL - ALT for special key
    /// SHIFT - CONTROL for normal key
    /// </summary>
    public class DebugKey
    {
        private bool _alt = false;
        private bool _control = false;
        private bool _shift = false;
        /// <summary>
        /// Alpha indicate if the key is alphabetical
        /// </summary>
        private bool _alpha = false;

        #region Modifiers
        //for Modifiers on special Key
        private const byte ALT = 0;
        private const byte CTRL = 0;
        private const byte SHIFT = 0;

        #endregion

        #region Special Enter Key

        /// <summary>
        /// F1 Key 
        /// </summary>
        private const byte K_F1 = 0;
        /// <summary>
        /// F2 Key 
        /// </summary>
        private const byte K_F2 = 1;
        /// <summary>
        /// F3 Key 
        /// </summary>
        private const byte K_F3 = 2;
        /// <summary>
        /// F4 Key 
        /// </summary>
        private const byte K_F4 = 3;
        /// <summary>
        /// F5 Key 
        /// </summary>
        private const byte K_F5 = 4;
        /// <summary>
        /// F6 Key 
        /// </summary>
        private const byte K_F6 = 5;
        /// <summary>
        /// F7 Key 
        /// </summary>
        private const byte K_F7 = 6;
        /// <summary>
        /// F8 Key 
        /// </summary>
        private const byte K_F8 = 7;
        /// <summary>
        /// F9 Key 
        /// </summary>
        private const byte K_F9 = 8;
        /// <summary>
        /// F10 Key 
        /// </summary>
        private const byte K_F10 = 9;
        /// <summary>
        /// F11 Key 
        /// </summary>
        private const byte K_F11 = 10;
        /// <summary>
        /// F12 Key.
        /// </summary>
        private const byte K_F12 = 11;

        /// <summary>
        /// Delete Key 
        /// </summary>
        private const byte K_DEL = 12;
        /// <summary>
        /// Up Arrow Key
        /// </summary>
        private const byte K_UP = 13;
        /// <summary>
        /// Down Arrow Key
        /// </summary>
        private const byte K_DOWN = 14;
        /// <summary>
        /// Left Arrow Key
        /// </summary>
        private const byte K_LEFT = 15;
        /// <summary>
        /// Right Arrow Key
        /// </summary>
        private const byte K_RIGHT = 16;
        /// <summary>
        /// Home Key
        /// </summary>
        private const byte K_HOME = 17;
        /// <summary>
        /// Page Up Key
        /// </summary>
        private const byte K_PGUP = 18;
        /// <summary>
        /// End Key
        /// </summary>
        private const byte K_END = 19;
        /// <summary>
        /// Page Down Key
        /// </summary>
        private const byte K_PGDOWN = 20;
        /// <summary>
        /// INS Key
        /// </summary>
        private const byte K_INSERT = 23;

        private const byte K_ESC = 0x1B;
        private const byte K_Minus = 0x2D;
        private const byte K_Plus = 0x3D;

        #endregion

        private System.ConsoleKey _consoleKey = System.ConsoleKey.F1;
        private bool _special = true;
        private int _sleep = 50;

        /// <summary>
        /// Constructor for DubugKey
        /// </summary>
        public DebugKey()
        {

        }

        /// <summary>
        /// Console Key used.
        /// </summary>
        public System.ConsoleKey ConsoleKey
        {
            get
            {
                return _consoleKey;
            }
            set
            {
                _consoleKey = value;
            }
        }

        /// <summary>
        /// WinForm Key Used.
        /// </summary>
        public System.Windows.Input.Key WindowsKey { get; set; }

        /// <summary>
        /// Byte value of the key pressured
        /// </summary>
        public byte Key
        {
            get
            {
                return KeyByte(_consoleKey);
            }
        }

        /// <summary>
        /// Get if there is ALT pressured.
        /// </summary>
        public bool Alt
        {
            get
            {
                return _alt;
            }
            set
            {
                _alt = value;
            }
        }

        /// <summary>
        /// Get if there is CTRL pressured
        /// </summary>
        public bool Control
        {
            get
            {
                return _control;
            }
            set
            {
                _control = value;
            }
        }

        /// <summary>
        /// Get if there is SHIFT pressured
        /// </summary>
        public bool Shift
        {
            get
            {
                return _shift;
            }
            set
            {
                _shift = value;
            }
        }

        /// <summary>
        /// Sleep value in millisecond
        /// </summary>
        public Int32 Sleep
        {
            get
            {
                return _sleep;
            }
            set
            {
                _sleep = value;
            }
        }

        /// <summary>
        /// Get if key is special
        /// </summary>
        public bool IsSpecial
        {
            get
            {
                return _special;
            }
            set
            {
                _special = value;
            }
        }

        /// <summary>
        /// Get if key is Alpha
        /// </summary>
        public bool IsAlpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                _alpha = value;
            }
        }

        /// <summary>
        /// Get the key byte from the ConsoleKey pressed
        /// </summary>
        /// <param name="consoleKey">Key pressured by the User</param>
        /// <returns>In byte format the key</returns>
        public byte KeyByte(System.Windows.Input.Key consoleKey)
        {
            switch (consoleKey)
            {
                case System.Windows.Input.Key.F1:
                    return K_F1;
                case System.Windows.Input.Key.F2:
                    return K_F2;
                case System.Windows.Input.Key.F3:
                    return K_F3;
                case System.Windows.Input.Key.F4:
                    return K_F4;
                case System.Windows.Input.Key.F5:
                    return K_F5;
                case System.Windows.Input.Key.F6:
                    return K_F6;
                case System.Windows.Input.Key.F7:
                    return K_F7;
                case System.Windows.Input.Key.F8:
                    return K_F8;
                case System.Windows.Input.Key.F9:
                    return K_F9;
                case System.Windows.Input.Key.F10:
                    return K_F10;
                case System.Windows.Input.Key.Escape:
                    _special = false;
                    return K_ESC;
                case System.Windows.Input.Key.Delete:
                    return K_DEL;
                case System.Windows.Input.Key.Up:
                    return K_UP;
                case System.Windows.Input.Key.Down:
                    return K_DOWN;
                case System.Windows.Input.Key.Left:
                    return K_LEFT;
                case System.Windows.Input.Key.Right:
                    return K_RIGHT;
                case System.Windows.Input.Key.Home:
                    return K_HOME;
                case System.Windows.Input.Key.Prior:
                    return K_PGUP;
                case System.Windows.Input.Key.End:
                    return K_END;
                case System.Windows.Input.Key.Next:
                    return K_PGDOWN;
                case System.Windows.Input.Key.Insert:
                    return K_INSERT;
                case System.Windows.Input.Key.OemMinus:
                    return K_Minus;
                case System.Windows.Input.Key.OemPlus:
                    return K_Plus;
                default:
                    byte kByte = System.Convert.ToByte(consoleKey);
                    switch (kByte)
                    {
                        case 0x0: //case Keys.None:
                            kByte = System.Convert.ToByte(consoleKey);
                            break;
                        case 0x0B:
                            kByte = 0x45;
                            break;
                        case (byte)System.Windows.Input.Key.Enter:
                            kByte = 0x0D;
                            break;
                        case 0x16:
                            kByte = 0x56;
                            break;
                        case 0x18:
                            kByte = 0x58;
                            break;
                        case 0x09:
                            break;
                        case 0x0D:
                            break;
                        default:
                            _special = false;
                            break;
                    }
                    if (consoleKey >= System.Windows.Input.Key.A && consoleKey <= System.Windows.Input.Key.Z)//from A to Z
                    {
                        kByte = System.Convert.ToByte(consoleKey - System.Windows.Input.Key.A + (!_shift && !_control && !_alt ? 'a' : 'A'));
                    }
                    else if (consoleKey >= System.Windows.Input.Key.D0 && consoleKey <= System.Windows.Input.Key.D9)//from 0 to 9
                    {
                        kByte = System.Convert.ToByte(consoleKey - System.Windows.Input.Key.D0 + '0');
                    }
                    return kByte;
            }
        }

        /// <summary>
        /// Get the key byte from the ConsoleKey pressed
        /// </summary>
        /// <param name="consoleKey">Key pressured by the User</param>
        /// <returns>In byte format the key</returns>
        public byte KeyByte(System.ConsoleKey consoleKey)
        {
            switch (consoleKey)
            {
                case System.ConsoleKey.F1:
                    return K_F1;
                case System.ConsoleKey.F2:
                    return K_F2;
                case System.ConsoleKey.F3:
                    return K_F3;
                case System.ConsoleKey.F4:
                    return K_F4;
                case System.ConsoleKey.F5:
                    return K_F5;
                case System.ConsoleKey.F6:
                    return K_F6;
                case System.ConsoleKey.F7:
                    return K_F7;
                case System.ConsoleKey.F8:
                    return K_F8;
                case System.ConsoleKey.F9:
                    return K_F9;
                case System.ConsoleKey.F10:
                    return K_F10;
                case System.ConsoleKey.Escape:
                    _special = false;
                    return K_ESC;
                case System.ConsoleKey.Delete:
                    return K_DEL;
                case System.ConsoleKey.UpArrow:
                    return K_UP;
                case System.ConsoleKey.DownArrow:
                    return K_DOWN;
                case System.ConsoleKey.LeftArrow:
                    return K_LEFT;
                case System.ConsoleKey.RightArrow:
                    return K_RIGHT;
                case System.ConsoleKey.Home:
                    return K_HOME;
                case System.ConsoleKey.PageUp:
                    return K_PGUP;
                case System.ConsoleKey.End:
                    return K_END;
                case System.ConsoleKey.PageDown:
                    return K_PGDOWN;
                case System.ConsoleKey.Insert:
                    return K_INSERT;
                case System.ConsoleKey.OemMinus:
                    return K_Minus;
                case System.ConsoleKey.OemPlus:
                    return K_Plus;
                default:
                    byte kByte = System.Convert.ToByte(consoleKey);
                    switch (kByte)
                    {
                        case 0x0: //case Keys.None:
                            kByte = System.Convert.ToByte(consoleKey);
                            break;
                        case (byte)System.ConsoleKey.Tab:
                            break;
                        case (byte)System.ConsoleKey.Enter:
                            break;
                        case 0x0B:
                            kByte = 0x45;
                            break;
                        case 0x16:
                            kByte = 0x56;
                            break;
                        case 0x18:
                            kByte = 0x58;
                            break;
                        default:
                            _special = false;
                            break;
                    }
                    if (!_shift && !_control && !_alt && kByte >= 0X41 && kByte <= 0x5A)
                    {
                        kByte = System.Convert.ToByte((byte)(kByte + 0x20));
                    }
                    return kByte;
            }
        }
    }
}
