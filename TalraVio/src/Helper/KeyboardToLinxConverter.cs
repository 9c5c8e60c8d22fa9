/*
 * Turns WPF keyboard events into 16-bit key codes for remote consoles. The low byte holds a
 * character or key code. The high byte holds the flags ALT, CTRL and SHIFT, or 0x01 for the
 * special keys numbered from 0x100. In the first path, PrepareKeyToSend stores a code in the
 * static _valueToSend, and SendUp later splits that code into two bytes and sends it to every
 * console in parallel, so a prepare call must come before each send. In the second path,
 * KeyEventToConsoleKey and FindKey build the code and return it in a 32-byte buffer, low byte
 * first. Modifier state is read from the global Keyboard at call time, not from the event
 * arguments.
 */
using System;
using System.Text;
using System.Windows.Input;
using TalraVio.UserControl.Wpf;
using System.Threading.Tasks;

namespace TalraVio.Helper
{
    /// <summary>
    /// Every member is static, and _valueToSend is the only mutable state, so all callers share it.
    /// </summary>
    public static class KeyboardToLinxConverter
    {
        #region constantes
        /// <summary>
        /// The modifier flags sit in the high byte, so adding or OR-ing them never touches the low
        /// byte: 0x4000, 0x2000 and 0x1000 give the high bytes 0x40, 0x20 and 0x10, the same values
        /// FindModifier returns.
        /// </summary>
        const ushort SHIFT = 0x4000;
        const ushort CTRL = 0x2000;
        const ushort ALT = 0x1000;
        /// <summary>
        /// Navigation codes are all above 0xFF, so their high byte is 0x01 and they cannot collide
        /// with a plain character in the low byte.
        /// </summary>
        const ushort K_HOME = 0x111;
        const ushort K_PGUP = 0x112;
        const ushort K_END = 0x113;
        const ushort K_PGDOWN = 0x114;
        const ushort K_INSERT = 0x117;
        const ushort K_DEL = 0x010C;
        const ushort K_UP = 0x010D;
        const ushort K_DOWN = 0x010E;
        const ushort K_LEFT = 0x010F;
        const ushort K_RIGHT = 0x110;
        /// <summary>
        /// These four codes are the ASCII control values for Escape, Tab, carriage return and
        /// Backspace, so they pass through unchanged as characters.
        /// </summary>
        const ushort K_ESC = 0x1B;
        const ushort K_TAB = 0x9;
        const ushort K_ENTER = 0xD;
        const ushort K_BACK = 0x8;

        /// <summary>
        /// Holds the code built by the latest PrepareKeyToSend call until SendUp reads it. SendUp
        /// does not clear it, so a second SendUp with no new prepare resends the same code.
        /// </summary>
        private static int _valueToSend;
        #endregion
        #region public
        /// <summary>
        /// Handles text input: the first character of the composed text becomes the code, with no
        /// modifier bits.
        /// </summary>
        public static void PrepareKeyToSend(TextCompositionEventArgs eventArgs)
        {
            // Empty or whitespace-only text returns without touching _valueToSend. A space typed
            // here therefore leaves the previous code in place, and a following SendUp resends
            // that earlier key.
            if (String.IsNullOrWhiteSpace(eventArgs.Text)) return;
            // The cast keeps only the low 8 bits of the UTF-16 char. For example, 'é' (U+00E9)
            // gives 233, and any char above U+00FF loses its high byte.
            _valueToSend = (byte)eventArgs.Text[0];
        }

        /// <summary>
        /// Builds the code for a raw key event from the key's numeric value in the WPF Key enum.
        /// The ranges below are F1–F12, the navigation keys, A–Z, the digits and the numpad digits,
        /// and punctuation. Modifier flags are added at the end.
        /// </summary>
        public static void PrepareKeyToSend(KeyEventArgs eventArgs)
        {            
            // Reset first, because every branch below adds to the value instead of assigning it.
            _valueToSend = 0;
            Boolean notApressed = false;
            ModifierKeys modifierKeys = Keyboard.Modifiers;
            Key key = eventArgs.Key;
            int alph = (int) key;
            // F1 to F12 are Key values 90 to 101. Adding 166 maps them to 0x100 to 0x10B, so F1 is
            // 90 + 166 = 256 = 0x100.
            if (((int) key >= 90) && ((int) key <= 101))
            {
                _valueToSend = _valueToSend + alph + 166;
            }else if (((int)key >= 2) && ((int)key <= 33))
            {
                // Keys 2 to 33 run from Back to Help. Keys that NavigationCommandValue does not
                // list contribute 0 here.
                _valueToSend = _valueToSend + NavigationCommandValue(key);
            }
            else if ((((int)key >= 44) && ((int)key <= 69)))
            {
                // A to Z are Key values 44 to 69, and their virtual-key codes are 65 to 90. With
                // no modifier held, adding 32 gives the lowercase ASCII letter, so A gives 65 + 32
                // = 97 = 'a'.
                if (modifierKeys == 0)
                {
                    _valueToSend = _valueToSend + KeyInterop.VirtualKeyFromKey(key) + 32; 
                }
                // With any modifier held, the uppercase code is used. For Shift alone, notApressed
                // skips AddModifiers, so Shift+A sends the plain 65 ('A') with no SHIFT bit.
                if (((modifierKeys & ModifierKeys.Alt) > 0) || ((modifierKeys & ModifierKeys.Control) > 0) || ((modifierKeys & ModifierKeys.Shift) > 0))
                {
                    _valueToSend = _valueToSend + KeyInterop.VirtualKeyFromKey(key); // Add set of bit
                    if (modifierKeys == ModifierKeys.Shift) notApressed = true;
                }
            }else if ((((int)key >= 74) && ((int)key <= 83)) || (((int)key >= 34)) && ((int)key <=43))
            {
                // D0 to D9 are Key values 34 to 43, and ConvertFoNumPad maps NumPad0 to NumPad9
                // (74 to 83) onto them. Adding 14 then gives ASCII digits, so D0 gives 34 + 14 =
                // 48 = '0', and NumPad9 gives 43 + 14 = 57 = '9'.
                _valueToSend = _valueToSend + (int)ConvertFoNumPad(key) + 14;
            }else if ((key == Key.Decimal) || key == Key.OemPeriod)
            {
                // Both the numpad and the main-keyboard period give ASCII 46 ('.'). The branches
                // that follow likewise give the ASCII code of each operator or punctuation mark.
                _valueToSend += 46;
            }else if (key == Key.OemComma)
            {
                _valueToSend += 44;
            }else if (key == Key.Multiply)
            {
                _valueToSend += 42;
            }else if (key == Key.Divide)
            {
                _valueToSend += 47;
            }else if (key == Key.OemPlus || key == Key.Add)
            {
                _valueToSend += 43;
            }
            else if (key == Key.OemMinus || key == Key.Subtract)
            {
                _valueToSend += 45;
            }else
            {
                // Any other key falls back to its Windows virtual-key code.
                _valueToSend += KeyInterop.VirtualKeyFromKey(key);
            }

            // Snapshot is Key value 30, which falls inside 2 to 33. NavigationCommandValue returns
            // 0 for it, so the result before modifiers is 278 = 0x116.
            if (key == Key.Snapshot)
            {
                _valueToSend += 278;
            }
            else if (key == Key.LeftAlt)
            {
                // LeftAlt gets the ALT flag here, on top of its virtual-key code and any flags
                // AddModifiers adds after it.
                _valueToSend += ALT;
            }
            // Ajout de modifier pour les fonctions 
            if (!notApressed)
            {
                // Example: Ctrl+A takes the modifier branch, so the value is 65 + 0x2000 = 0x2041,
                // and SendUp sends key 0x41 with modifier 0x20.
                AddModifiers(modifierKeys);
            }
            
            // To remove 'a ' empty key 
            if (_valueToSend == 8354)
            {
                // The test runs after the modifier bits have been added, so it matches only that
                // exact final value.
                _valueToSend = 0;
            }
        }

        /// <summary>
        /// Returns true only for the four arrow keys.
        /// </summary>
        private static Boolean KeyIsDirectionnal(Key key)
        {
            if ((key == Key.Left) || (key == Key.Up) || (key == Key.Right) || (key == Key.Down))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps NumPad0 to NumPad9 onto D0 to D9 through the enum names. "NumPad7" loses its first
        /// six characters, which leaves "7", and "D7" is then parsed back to Key.D7. Any key whose
        /// name lacks "NumPad" is returned unchanged.
        /// </summary>
        static private Key ConvertFoNumPad(Key debugKey)
        {
            Key newKey = debugKey;
            int value = 0;
            if (debugKey.ToString().Contains("NumPad"))
            {
                value = Convert.ToInt32(debugKey.ToString().Substring(6));
                newKey = (Key)Enum.Parse(typeof(Key), "D" + value.ToString());
            }
            return newKey;
        }

        /// <summary>
        /// Sends the code stored by PrepareKeyToSend. Zero and the values listed in
        /// ValueIsNotModifierOnly are dropped, so pressing a modifier on its own sends nothing.
        /// </summary>
        public static void SendUp(IRemoteConsoleWpf[] remoteConsoleWpf)
        {
            if (_valueToSend > 0 && ValueIsNotModifierOnly(_valueToSend))
            {
                // BitConverter uses the machine's byte order. On a little-endian machine, byte 0
                // is the low byte (the key) and byte 1 the next byte (the modifier), and the upper
                // two bytes of the int are not sent.
                byte[] debugKey = BitConverter.GetBytes(_valueToSend);
                byte key = debugKey[0];
                byte modifier = debugKey[1];

                // Each console gets the same key and modifier. The calls run concurrently, so they
                // can reach the consoles in any order.
                Parallel.ForEach(remoteConsoleWpf, (cons =>
                {
                    cons.SendKey(key, modifier);
                }));
            }
        }

        /// <summary>
        /// Passes a caller-built byte array to every console unchanged and in parallel, without
        /// reading or changing _valueToSend.
        /// </summary>
        public static void SendUp(IRemoteConsoleWpf[] remoteConsoleWpf, byte[] modifier)
        {
            Parallel.ForEach(remoteConsoleWpf, (cons =>
            {
                cons.SendKey(modifier);
            }));
        }

        /// <summary>
        /// Returns false for the composite values that come from pressing or releasing modifier
        /// keys on their own, so that SendUp skips them.
        /// </summary>
        private static bool ValueIsNotModifierOnly(int valueToSend)
        {
            // Ignore value if the send key is just a modifier
            switch (valueToSend)
            {
                case ALT:
                case SHIFT:
                case CTRL:
                case 12288:
                case 4260:
                case 12452:
                case 16544: // Left Shift
                case 16545: // Right Shift
                case 8355: // Right Ctrl
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Gives the special-key code for navigation and editing keys. Space returns 32 (' '), and
        /// any key not listed returns 0.
        /// </summary>
        private static Int32 NavigationCommandValue(Key key)
        {
            switch (key)
            {
                case Key.Back:
                    return K_BACK;
                case Key.Tab:
                    return K_TAB;
                case Key.Return:
                    return K_ENTER;
                case Key.Escape:
                    return K_ESC;
                case Key.Space:
                    return (int)' ';
                case Key.Delete:
                    return K_DEL;
                case Key.Up:
                    return K_UP;
                case Key.Down:
                    return K_DOWN;
                case Key.Left:
                    return K_LEFT;
                case Key.Right:
                    return K_RIGHT;
                case Key.Home:
                    return K_HOME;
                case Key.Prior:
                    return K_PGUP;
                case Key.End:
                    return K_END;
                case Key.Next:
                    return K_PGDOWN;
                case Key.Insert:
                    return K_INSERT;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Adds the flags with +=, which equals OR only while each flag is added once. A second
        /// call would carry into the next bit.
        /// </summary>
        private static void AddModifiers(ModifierKeys modifiers)
        {
            if ((modifiers & ModifierKeys.Alt) > 0) _valueToSend += ALT;
            if ((modifiers & ModifierKeys.Control) > 0) _valueToSend += CTRL;
            if ((modifiers & ModifierKeys.Shift) > 0) _valueToSend += SHIFT;
        }

        /// <summary>
        /// Returns the high-byte form of a single held modifier. Any combination, such as
        /// Ctrl+Shift, and no modifier at all both return 0, because the comparisons test for
        /// equality and not for a set bit.
        /// </summary>
        public static int FindModifier()
        {

            ModifierKeys modifiers = Keyboard.Modifiers;
            if (modifiers == ModifierKeys.Alt)
            {
                return 0x10;
            }
            else if (modifiers == ModifierKeys.Control)
            {
                return 0x20;
            }
            else if (modifiers == ModifierKeys.Shift)
            {
                return 0x40;
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #region private 

        // Convert Keys from WPF to the Linx's format
        public static byte[] KeyEventToConsoleKey(KeyEventArgs keyEventArgs)
        {
            System.Console.WriteLine("-->" + keyEventArgs.Key.ToString());
            Boolean process = true;
            Boolean convertKey;
            ConsoleKeyInfo consoleKey = new ConsoleKeyInfo();
            ushort keyU16;
            Boolean notPrintable = false;
            uint[] last_hit_time = new uint[10];
            byte[] ps_inf = new byte[8 * 1024];
            DateTime keyTime;

            keyTime = DateTime.Now;
            process = true;

            UInt32 idx = 0;

            // 32 bytes are allocated, but idx starts at 0 and at most two bytes are written.
            byte[] escsen = new byte[32]; // max size = 2 "long" keys + escape char + many numpad numbers

            IoCmd_t KeyDecode = new IoCmd_t();

            // Fills KeyDecode with the character, the key and the physical Shift, Ctrl and Alt
            // state. For Alt combinations, WPF reports Key.System and the real key is in
            // SystemKey.
            KeySystemToChar(keyEventArgs, ref KeyDecode);
            if (KeyDecode.shift) { System.Console.WriteLine("test"); }

            consoleKey = new ConsoleKeyInfo(KeyDecode.character, ConvertKeyToWinKey(KeyDecode.key), KeyDecode.shift, KeyDecode.alt, KeyDecode.ctrl);

            convertKey = true;
            // The code starts as the decoded character. The switch then overrides it for special
            // keys, and convertKey records whether a substitution happened.
            keyU16 = consoleKey.KeyChar;
            switch (consoleKey.Key)
            {
                // ConsoleKey.F1 is 112 and F10 is 121, so this maps F1 to F10 onto 0x100 to 0x109.
                // F11 and F12 are not listed and fall to the default case.
                case ConsoleKey.F1: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F2: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F3: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F4: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F5: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F6: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F7: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F8: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F9: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;
                case ConsoleKey.F10: keyU16 = (ushort)(0x100 + (int)consoleKey.Key - (int)ConsoleKey.F1); break;


                case ConsoleKey.Escape: keyU16 = K_ESC; break;


                case ConsoleKey.Delete: keyU16 = K_DEL; break;
                case ConsoleKey.UpArrow: keyU16 = K_UP; break;
                case ConsoleKey.DownArrow: keyU16 = K_DOWN; break;
                case ConsoleKey.LeftArrow: keyU16 = K_LEFT; break;
                case ConsoleKey.RightArrow: keyU16 = K_RIGHT; break;
                case ConsoleKey.Home: keyU16 = K_HOME; break;
                case ConsoleKey.PageUp: keyU16 = K_PGUP; break;
                case ConsoleKey.End: keyU16 = K_END; break;
                case ConsoleKey.PageDown: keyU16 = K_PGDOWN; break;
                case ConsoleKey.Insert: keyU16 = K_INSERT; break;
                case ConsoleKey.Enter: keyU16 = K_ENTER; break;
                case ConsoleKey.Backspace: keyU16 = K_BACK; break;

                // ConvertKeyToWinKey maps both minus keys to ConsoleKey.Subtract and both plus
                // keys to OemPlus. That is why unshifted OemPlus sends '+' here, even though
                // KeyToChar decoded it as '='.
                case ConsoleKey.Subtract:
                case ConsoleKey.OemMinus: keyU16 = (ushort)'-'; break;
                case ConsoleKey.Add:
                case ConsoleKey.OemPlus: keyU16 = (ushort)'+'; break;

                default:
                    // For keys without their own case, only a few control characters count as
                    // converted. Any other character, such as a letter or digit, clears convertKey
                    // and passes through as typed.
                    switch (keyU16)
                    {
                        case 0x00: break;
                        case K_TAB: break;
                        case K_ENTER: break;
                        case K_ESC: break;
                        // The control characters 0x16 and 0x18 become Ctrl plus the letter: CTRL |
                        // 'V' = 0x2056 and CTRL | 'X' = 0x2058.
                        case '\x16':
                            keyU16 = CTRL | 'V';
                            break;
                        case '\x18':
                            keyU16 = CTRL | 'X';
                            break;

                        default: convertKey = false; break;
                    }
                    break;
            }

            if (process)
            {
                if (!convertKey)
                {
                    // A plain character held with Ctrl or Alt is replaced by its ConsoleKey value,
                    // which for letters is the uppercase code. Ctrl+e therefore becomes 69 ('E')
                    // before the flags are added.
                    if ((consoleKey.Modifiers & ConsoleModifiers.Control) != 0 || 
                        (consoleKey.Modifiers & ConsoleModifiers.Alt) != 0)
                        keyU16 = (ushort)consoleKey.Key;       // ctrl+Se -> ctrl+E ; alt+ctrl+E -> alt+E ; ALT+E -> ALT+E 
                }

                // A zero code, from a key that KeyToChar does not map and that has no special
                // code, is flagged so that nothing is written and the result stays all zeros.
                if (keyU16 == 0x00)
                    notPrintable = true;

                // Ctrl uppercases a lowercase letter (subtracting 0x20 moves 'a'..'z' to 'A'..'Z')
                // and sets CTRL. It also marks the key as converted, which lets a later Shift flag
                // apply.
                if ((consoleKey.Modifiers & ConsoleModifiers.Control) != 0)
                {
                    if ((keyU16 >= 'a') && (keyU16 <= 'z'))
                        keyU16 -= 0x20;
                    keyU16 |= CTRL;
                    convertKey = true;
                }
                if ((consoleKey.Modifiers & ConsoleModifiers.Alt) != 0)// alt pressed
                {
                    if ((keyU16 >= 'a') && (keyU16 <= 'z'))
                        keyU16 -= 0x20;
                    keyU16 |= ALT;
                    convertKey = true;
                }
                // SHIFT is added only to converted keys. Shift+a therefore gives plain 0x41 ('A',
                // already uppercased by KeyToChar), while Shift+F1 gives 0x4100.
                if ((consoleKey.Modifiers & ConsoleModifiers.Shift) != 0)// shift pressed
                {
                    if (convertKey)
                    {
                        keyU16 |= SHIFT;
                    }
                }
                if ((idx + 2) <= escsen.Length)
                {
                    // 0x1043 is ALT | 'C', so Alt+C is sent as Ctrl+C (0x2043), and 0x2009 is CTRL
                    // | K_TAB, so Ctrl+Tab is sent as Alt+Tab.
                    if (keyU16 == 0x1043)
                        keyU16 = CTRL | 'C';
                    if (keyU16 == 0x2009)
                        keyU16 = ALT | K_TAB;
                    if (notPrintable == false)
                    {
                        // The code is stored low byte first. For example, Ctrl+V gives bytes 0x56
                        // and 0x20.
                        escsen[idx++] = (byte)(keyU16 & 0xFF);
                        escsen[idx++] = (byte)(keyU16 >> 8);
                    }
                }
            }
            else
            {
                escsen[idx++] = (byte)keyU16;        // normal key
            }
            System.Console.WriteLine(escsen[0].ToString() + " " + escsen[1].ToString());
            return escsen;
        }

        /// <summary>
        /// Picks SystemKey when WPF reports Key.System, which it does for keys pressed with Alt, so
        /// that KeyToChar decodes the real key.
        /// </summary>
        private static void KeySystemToChar(KeyEventArgs keyEventArgs, ref IoCmd_t consoleKey)
        {
            if (keyEventArgs.Key == Key.System)
            {
                KeyToChar(keyEventArgs.SystemKey, ref consoleKey);
            }
            else
            {
                KeyToChar(keyEventArgs.Key, ref consoleKey);
            }
        }

        /// <summary>
        /// Works on the WPF Key directly, without the character table in KeyToChar. Letters come
        /// from virtual-key codes, with their case chosen by the Shift state. Modifier flags come
        /// from Keyboard.Modifiers. The result is two bytes, low byte first, at the start of a
        /// 32-byte array, or all zeros when IsAuthorisedChar rejects the code.
        /// </summary>
        public static byte[] FindKey(KeyEventArgs keyEventArgs)
        {
            Key key = keyEventArgs.Key;
            Boolean process = true;
            Boolean convertKey;
            ushort keyU16;
            byte[] escsen = new byte[32]; // max size = 2 "long" keys + escape char + many numpad numbers
            UInt32 count = 0;
            process = true;
            convertKey = true;
            keyU16 = 0;
            switch (key)
            {
                case Key.F1:
                case Key.F2:
                case Key.F3:
                case Key.F4:
                case Key.F5:
                case Key.F6:
                case Key.F7:
                case Key.F8:
                case Key.F9:
                case Key.F10:
                    // Key.F1 is 90, so F1 to F10 give 0x100 to 0x109, the same codes as in
                    // KeyEventToConsoleKey.
                    keyU16 = (ushort)(0x100 + (int)key - (int)Key.F1); break;
                case Key.Escape: keyU16 = K_ESC; break;
                case Key.Delete: keyU16 = K_DEL; break;
                case Key.Up: keyU16 = K_UP; break;
                case Key.Down: keyU16 = K_DOWN; break;
                case Key.Left: keyU16 = K_LEFT; break;
                case Key.Right: keyU16 = K_RIGHT; break;
                case Key.Home: keyU16 = K_HOME; break;
                case Key.PageUp: keyU16 = K_PGUP; break;
                case Key.End: keyU16 = K_END; break;
                case Key.PageDown: keyU16 = K_PGDOWN; break;
                case Key.Insert: keyU16 = K_INSERT; break;

                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    // A numpad digit becomes the virtual-key code of its top-row digit, which is
                    // ASCII '0' to '9' (0x30 to 0x39).
                    keyU16 = (ushort)KeyInterop.VirtualKeyFromKey(ConvertFoNumPad(key)); break;

                // With Alt held, arrows keep their navigation codes, and every other key uses the
                // virtual-key code of SystemKey. Alt+a therefore starts as 65 ('A').
                case Key.System:
                    switch (keyEventArgs.SystemKey)
                    {
                        case Key.Up: keyU16 = K_UP; break;
                        case Key.Down: keyU16 = K_DOWN; break;
                        case Key.Left: keyU16 = K_LEFT; break;
                        case Key.Right: keyU16 = K_RIGHT; break;
                        default: keyU16 = (ushort)KeyInterop.VirtualKeyFromKey(keyEventArgs.SystemKey); break;

                    }
                    break;
                case Key.Add:
                case Key.OemPlus: keyU16 = (ushort)'+'; break;
                case Key.Subtract:
                case Key.OemMinus: keyU16 += (ushort)'-'; break;
                case Key.Multiply: keyU16 = (ushort)'*'; break;
                case Key.Divide: keyU16 = (ushort)'/'; break;
                case Key.Decimal:
                case Key.OemPeriod: keyU16 = (ushort)'.'; break;
                case Key.OemComma: keyU16 = (ushort)','; break;
                // F11 and F12 leave the code at 0. They still produce the bytes 0x00 and the
                // modifier high byte.
                case Key.F11:
                case Key.F12: break;

                default:
                    // keyU16 is still 0 when this runs, so the 0x00 case is the one taken. It uses
                    // the virtual-key code and lowercases letters unless Shift alone is held, so A
                    // gives 97 ('a') and Shift+A gives 65 ('A').
                    switch (keyU16)
                    {
                        case 0x00: keyU16 = (ushort)KeyInterop.VirtualKeyFromKey(key); if (Char.IsLetter((char)keyU16) && Keyboard.Modifiers != ModifierKeys.Shift) keyU16 += 32; break;
                        case K_TAB: break;
                        case 0x0B: keyU16 = CTRL | 'E'; break;
                        case 0x0C: break;
                        case K_ENTER: break;
                        case '\x16': keyU16 = CTRL | 'V'; break; // ctrl+V => Paste
                        case '\x18': keyU16 = CTRL | 'X'; break;  // ctrl+X => Cut
                        default: break;
                    }
                    break;
            }

            // Codes from 0xC0 to 0xFF are rejected, and the array is then returned as all zeros.
            if (process && IsAuthorisedChar(keyU16))
            {
                ModifierKeys keyModifiers = Keyboard.Modifiers;
                if ((keyModifiers & ModifierKeys.Shift) != 0)
                {
                    // convertKey is never cleared in this method, so SHIFT is set whenever Shift
                    // is held. Shift+A gives 0x4041.
                    if (convertKey || (keyModifiers & ModifierKeys.Control) != 0)
                        keyU16 |= SHIFT;
                }
                // Shift is applied first. For Ctrl+Shift+A the value is already 0x4061 at this
                // point, so the 'a'..'z' test fails, the low byte stays 0x61 and the result is
                // 0x6061.
                if ((keyModifiers & ModifierKeys.Control) != 0)
                {
                    if ((keyU16 >= 'a') && (keyU16 <= 'z'))
                        keyU16 -= 0x20;
                    keyU16 |= CTRL;
                }
                if ((keyModifiers & ModifierKeys.Alt) != 0)
                {
                    if ((keyU16 >= 'a') && (keyU16 <= 'z'))
                        keyU16 -= 0x20;
                    else if(keyU16 == K_LEFT && keyU16 == K_RIGHT)
                        keyU16 -= 0x20;

                    keyU16 |= ALT;
                }
                if ((count + 2) <= escsen.Length)
                {
                    // Low byte first, as in KeyEventToConsoleKey. Ctrl+A gives 0x61 - 0x20 = 0x41,
                    // which becomes bytes 0x41 and 0x20.
                    escsen[count++] = (byte)(keyU16 & 0xFF);
                    escsen[count++] = (byte)(keyU16 >> 8);
                }
            }
            return escsen;
        }

        /// <summary>
        /// Rejects only the range 0xC0 to 0xFF. Every other value, including 0 and the codes above
        /// 0xFF, is accepted.
        /// </summary>
        static Boolean IsAuthorisedChar(UInt16 keyU16)
        {
            if (keyU16 >= 0xC0 && keyU16 <= 0xFF)
                return false;

            return true;
        }

        /// <summary>
        /// Counts Key.System, LeftShift and LeftCtrl as modifiers. The right-hand Shift and Ctrl
        /// keys are not included.
        /// </summary>
        static Boolean IsModifierKey(Key key)
        {
            if (key == Key.System || key == Key.LeftShift || key == Key.LeftCtrl)
                return true;
            return false;
        }

        /// <summary>
        /// Carries one decoded key from KeyToChar to KeyEventToConsoleKey: the key, its character
        /// and the physical Shift, Ctrl and Alt state. type is 1 when Ctrl or Alt is held or the
        /// key has no character, and 0 otherwise, and printable is its opposite.
        /// </summary>
        public struct IoCmd_t
        {
            public Key key;
            public Boolean printable;
            public char character;
            public Boolean shift;
            public Boolean ctrl;
            public Boolean alt;
            public int type;
            public string s;
        };
        /// <summary>
        /// Decodes a key into a character with a fixed table that ignores the active keyboard
        /// layout. Caps Lock and Shift decide the case of letters, and Shift alone picks the symbol
        /// for digits and punctuation. Keys outside the table get character 0.
        /// </summary>
        public static void KeyToChar(Key key, ref IoCmd_t KeyDecode)
        {
            KeyDecode.key = key;
            // Modifier state comes from the physical left and right keys at call time, not from
            // the event. A key released before this runs is therefore not counted.
            KeyDecode.alt = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
            KeyDecode.ctrl = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            KeyDecode.shift = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
            if (KeyDecode.alt || KeyDecode.ctrl)
            {
                KeyDecode.printable = false;
                KeyDecode.type = 1;
            }
            else
            {
                KeyDecode.printable = true;
                KeyDecode.type = 0;
            }
            Boolean isUpperCase;
            Boolean isCapsLockEnabled;
            Boolean isShiftPressed = KeyDecode.shift;
            isCapsLockEnabled = Keyboard.IsKeyToggled(Key.CapsLock);
            // Letter case is Caps Lock XOR Shift. With Caps Lock on, Shift+a gives 'a'.
            isUpperCase = (isCapsLockEnabled && !isShiftPressed) || (!isCapsLockEnabled && isShiftPressed);

            switch (key)
            {
                case Key.Return:
                    // Return decodes as '\n'. KeyEventToConsoleKey replaces it with K_ENTER
                    // through ConsoleKey.Enter.
                    KeyDecode.character = '\n';
                    break;
                case Key.A:
                    KeyDecode.character = (isUpperCase) ? 'A' : 'a';
                    break;
                case Key.B:
                    KeyDecode.character = (isUpperCase) ? 'B' : 'b';
                    break;
                case Key.C:
                    KeyDecode.character = (isUpperCase) ? 'C' : 'c';
                    break;
                case Key.D:
                    KeyDecode.character = (isUpperCase) ? 'D' : 'd';
                    break;
                case Key.E:
                    KeyDecode.character = (isUpperCase) ? 'E' : 'e';
                    break;
                case Key.F:
                    KeyDecode.character = (isUpperCase) ? 'F' : 'f';
                    break;
                case Key.G:
                    KeyDecode.character = (isUpperCase) ? 'G' : 'g';
                    break;
                case Key.H:
                    KeyDecode.character = (isUpperCase) ? 'H' : 'h';
                    break;
                case Key.I:
                    KeyDecode.character = (isUpperCase) ? 'I' : 'i';
                    break;
                case Key.J:
                    KeyDecode.character = (isUpperCase) ? 'J' : 'j';
                    break;
                case Key.K:
                    KeyDecode.character = (isUpperCase) ? 'K' : 'k';
                    break;
                case Key.L:
                    KeyDecode.character = (isUpperCase) ? 'L' : 'l';
                    break;
                case Key.M:
                    KeyDecode.character = (isUpperCase) ? 'M' : 'm';
                    break;
                case Key.N:
                    KeyDecode.character = (isUpperCase) ? 'N' : 'n';
                    break;
                case Key.O:
                    KeyDecode.character = (isUpperCase) ? 'O' : 'o';
                    break;
                case Key.P:
                    KeyDecode.character = (isUpperCase) ? 'P' : 'p';
                    break;
                case Key.Q:
                    KeyDecode.character = (isUpperCase) ? 'Q' : 'q';
                    break;
                case Key.R:
                    KeyDecode.character = (isUpperCase) ? 'R' : 'r';
                    break;
                case Key.S:
                    KeyDecode.character = (isUpperCase) ? 'S' : 's';
                    break;
                case Key.T:
                    KeyDecode.character = (isUpperCase) ? 'T' : 't';
                    break;
                case Key.U:
                    KeyDecode.character = (isUpperCase) ? 'U' : 'u';
                    break;
                case Key.V:
                    KeyDecode.character = (isUpperCase) ? 'V' : 'v';
                    break;
                case Key.W:
                    KeyDecode.character = (isUpperCase) ? 'W' : 'w';
                    break;
                case Key.X:
                    KeyDecode.character = (isUpperCase) ? 'X' : 'x';
                    break;
                case Key.Y:
                    KeyDecode.character = (isUpperCase) ? 'Y' : 'y';
                    break;
                case Key.Z:
                    KeyDecode.character = (isUpperCase) ? 'Z' : 'z';
                    break;
                case Key.D0:
                    KeyDecode.character = (isShiftPressed) ? ')' : '0';
                    break;
                case Key.D1:
                    KeyDecode.character = (isShiftPressed) ? '!' : '1';
                    break;
                case Key.D2:
                    KeyDecode.character = (isShiftPressed) ? '@' : '2';
                    break;
                case Key.D3:
                    KeyDecode.character = (isShiftPressed) ? '#' : '3';
                    break;
                case Key.D4:
                    KeyDecode.character = (isShiftPressed) ? '$' : '4';
                    break;
                case Key.D5:
                    KeyDecode.character = (isShiftPressed) ? '%' : '5';
                    break;
                case Key.D6:
                    KeyDecode.character = (isShiftPressed) ? '^' : '6';
                    break;
                case Key.D7:
                    KeyDecode.character = (isShiftPressed) ? '&' : '7';
                    break;
                case Key.D8:
                    KeyDecode.character = (isShiftPressed) ? '*' : '8';
                    break;
                case Key.D9:
                    KeyDecode.character = (isShiftPressed) ? '(' : '9';
                    break;
                case Key.OemPlus:
                    KeyDecode.character = (isShiftPressed) ? '+' : '=';
                    break;
                case Key.OemMinus:
                    KeyDecode.character = (isShiftPressed) ? '_' : '-';
                    break;
                case Key.Oem2:
                    KeyDecode.character = (isShiftPressed) ? '?' : '/';
                    break;
                case Key.OemComma:
                    KeyDecode.character = (isShiftPressed) ? '<' : ',';
                    break;
                case Key.OemPeriod:
                    KeyDecode.character = (isShiftPressed) ? '>' : '.';
                    break;
                case Key.Oem4:
                    KeyDecode.character = (isShiftPressed) ? '{' : '[';
                    break;
                case Key.Oem7:
                    KeyDecode.character = (isShiftPressed) ? '"' : '\'';
                    break;
                case Key.Oem1:
                    KeyDecode.character = (isShiftPressed) ? ':' : ';';
                    break;
                case Key.Oem3:
                    KeyDecode.character = (isShiftPressed) ? '~' : '`';
                    break;
                case Key.Oem5:
                    KeyDecode.character = (isShiftPressed) ? '|' : '\\';
                    break;
                case Key.Oem6:
                    KeyDecode.character = (isShiftPressed) ? '}' : ']';
                    break;
                case Key.Tab:
                    KeyDecode.character = '\t';
                    break;
                case Key.Space:
                    KeyDecode.character = ' ';
                    break;
                // Numpad keys always give the plain digit or operator, whatever the Shift or Num
                // Lock state.
                case Key.NumPad0:
                    KeyDecode.character = '0';
                    break;
                case Key.NumPad1:
                    KeyDecode.character = '1';
                    break;
                case Key.NumPad2:
                    KeyDecode.character = '2';
                    break;
                case Key.NumPad3:
                    KeyDecode.character = '3';
                    break;
                case Key.NumPad4:
                    KeyDecode.character = '4';
                    break;
                case Key.NumPad5:
                    KeyDecode.character = '5';
                    break;
                case Key.NumPad6:
                    KeyDecode.character = '6';
                    break;
                case Key.NumPad7:
                    KeyDecode.character = '7';
                    break;
                case Key.NumPad9:
                    KeyDecode.character = '9';
                    break;
                case Key.Subtract:
                    KeyDecode.character = '-';
                    break;
                case Key.Add:
                    KeyDecode.character = '+';
                    break;
                case Key.NumPad8:
                    KeyDecode.character ='8';
                    break;
                case Key.Decimal:
                    KeyDecode.character = '.';
                    break;
                case Key.Divide:
                    KeyDecode.character = '/';
                    break;
                case Key.Multiply:
                    KeyDecode.character = '*';
                    break;
                default:
                    // An unmapped key overrides the printable and type values set above, and its
                    // character 0 leads KeyEventToConsoleKey to write nothing.
                    KeyDecode.type = 1;// display key
                    KeyDecode.printable = false;
                    KeyDecode.character = (char)0;
                    break;
            }

        }
        /// <summary>
        /// Maps a WPF Key to a ConsoleKey. It starts from the virtual-key code, whose numbers
        /// ConsoleKey shares, and then overrides selected keys.
        /// </summary>
        public static ConsoleKey ConvertKeyToWinKey(Key key)
        {
            ConsoleKey convertedKey = ConsoleKey.NoName;
            // This cast is the result for any key the switch does not list, such as Insert, Home
            // or Oem keys.
            convertedKey = (ConsoleKey)KeyInterop.VirtualKeyFromKey(key);
            switch (key)
            {
                case Key.A:
                    convertedKey = ConsoleKey.A;
                    break;
                case Key.B:
                    convertedKey = ConsoleKey.B;
                    break;
                case Key.C:
                    convertedKey = ConsoleKey.C;
                    break;
                case Key.D:
                    convertedKey = ConsoleKey.D;
                    break;
                case Key.E:
                    convertedKey = ConsoleKey.E;
                    break;
                case Key.F:
                    convertedKey = ConsoleKey.F;
                    break;
                case Key.G:
                    convertedKey = ConsoleKey.G;
                    break;
                case Key.H:
                    convertedKey = ConsoleKey.H;
                    break;
                case Key.I:
                    convertedKey = ConsoleKey.I;
                    break;
                case Key.J:
                    convertedKey = ConsoleKey.J;
                    break;
                case Key.K:
                    convertedKey = ConsoleKey.K;
                    break;
                case Key.L:
                    convertedKey = ConsoleKey.L;
                    break;
                case Key.M:
                    convertedKey = ConsoleKey.M;
                    break;
                case Key.N:
                    convertedKey = ConsoleKey.N;
                    break;
                case Key.O:
                    convertedKey = ConsoleKey.O;
                    break;
                case Key.P:
                    convertedKey = ConsoleKey.P;
                    break;
                case Key.Q:
                    convertedKey = ConsoleKey.Q;
                    break;
                case Key.R:
                    convertedKey = ConsoleKey.R;
                    break;
                case Key.S:
                    convertedKey = ConsoleKey.S;
                    break;
                case Key.T:
                    convertedKey = ConsoleKey.T;
                    break;
                case Key.U:
                    convertedKey = ConsoleKey.U;
                    break;
                case Key.V:
                    convertedKey = ConsoleKey.V;
                    break;
                case Key.W:
                    convertedKey = ConsoleKey.W;
                    break;
                case Key.X:
                    convertedKey = ConsoleKey.X;
                    break;
                case Key.Y:
                    convertedKey = ConsoleKey.Y;
                    break;
                case Key.Z:
                    convertedKey = ConsoleKey.Z;
                    break;
                // Numpad digits collapse onto D0 to D9, so KeyEventToConsoleKey cannot tell them
                // apart from the top-row digits.
                case Key.D0:
                case Key.NumPad0:
                    convertedKey = ConsoleKey.D0;
                    break;
                case Key.D1:
                case Key.NumPad1:
                    convertedKey = ConsoleKey.D1;
                    break;
                case Key.D2:
                case Key.NumPad2:
                    convertedKey = ConsoleKey.D2;
                    break;
                case Key.D3:
                case Key.NumPad3:
                    convertedKey = ConsoleKey.D3;
                    break;
                case Key.D4:
                case Key.NumPad4:
                    convertedKey = ConsoleKey.D4;
                    break;
                case Key.D5:
                case Key.NumPad5:
                    convertedKey = ConsoleKey.D5;
                    break;
                case Key.D6:
                case Key.NumPad6:
                    convertedKey = ConsoleKey.D6;
                    break;
                case Key.D7:
                case Key.NumPad7:
                    convertedKey = ConsoleKey.D7;
                    break;
                case Key.D8:
                case Key.NumPad8:
                    convertedKey = ConsoleKey.D8;
                    break;
                case Key.D9:
                case Key.NumPad9:
                    convertedKey = ConsoleKey.D9;
                    break;
                case Key.F1:
                    convertedKey = ConsoleKey.F1;
                    break;
                case Key.F2:
                    convertedKey = ConsoleKey.F2;
                    break;
                case Key.F3:
                    convertedKey = ConsoleKey.F3;
                    break;
                case Key.F4:
                    convertedKey = ConsoleKey.F4;
                    break;
                case Key.F5:
                    convertedKey = ConsoleKey.F5;
                    break;
                case Key.F6:
                    convertedKey = ConsoleKey.F6;
                    break;
                case Key.F7:
                    convertedKey = ConsoleKey.F7;
                    break;
                case Key.F8:
                    convertedKey = ConsoleKey.F8;
                    break;
                case Key.F9:
                    convertedKey = ConsoleKey.F9;
                    break;
                case Key.F10:
                    convertedKey = ConsoleKey.F10;
                    break;
                case Key.F11:
                    convertedKey = ConsoleKey.F11;
                    break;
                case Key.F12:
                    convertedKey = ConsoleKey.F12;
                    break;
                case Key.Back:
                    convertedKey = ConsoleKey.Backspace;
                    break;
                case Key.Space:
                    convertedKey = ConsoleKey.Spacebar;
                    break;
                case Key.Delete:
                    convertedKey = ConsoleKey.Delete;
                    break;
                case Key.Up:
                    convertedKey = ConsoleKey.UpArrow;
                    break;
                case Key.Down:
                    convertedKey = ConsoleKey.DownArrow;
                    break;
                case Key.Left:
                    convertedKey = ConsoleKey.LeftArrow;
                    break;
                case Key.Right:
                    convertedKey = ConsoleKey.RightArrow;
                    break;
                case Key.Tab:
                    convertedKey = ConsoleKey.Tab;
                    break;
                case Key.LeftAlt:
                case Key.RightAlt:
                    convertedKey = (ConsoleKey)18; // VK_MENU
                    break;
                case Key.Return:
                    convertedKey = ConsoleKey.Enter;
                    break;
                case Key.Escape:
                    convertedKey = ConsoleKey.Escape;
                    break;
                case Key.Prior:
                    convertedKey = ConsoleKey.PageUp;
                    break;
                case Key.Next:
                    convertedKey = ConsoleKey.PageDown;
                    break;
                // Both minus keys map to ConsoleKey.Subtract, and both plus keys map to OemPlus
                // (see below). KeyEventToConsoleKey relies on this to emit '-' and '+'.
                case Key.Subtract:
                case Key.OemMinus:
                    convertedKey = ConsoleKey.Subtract;
                    break;
                case Key.Add:
                case Key.OemPlus:
                    convertedKey = ConsoleKey.OemPlus;
                    break;
                default:
                    break;
            }
            return convertedKey;
        }

        #endregion
    }
}
