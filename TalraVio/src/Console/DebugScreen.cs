using System;
using System.Collections.Generic;

namespace TalraVio.Console
{
#pragma warning disable CS1591, CS1587
    public class DebugScreen
    {
        private string _level = "";
        private string _category = "";
        private string _screen = "";

        private string _name = "";
        private List<DebugKey> _navigate = new List<DebugKey>();

        public DebugScreen()
        {

        }

        public DebugScreen(string level, string category, string screen)
        {
            Init(level, category, screen, "");
        }

        public DebugScreen(string level, string category, string screen, string name)
        {
            Init(level, category, screen, name);
        }

        private void Init(string level, string category, string screen, string name)
        {
            _level = level;
            _category = category;
            _screen = screen;
            _name = name;
        }

        public string Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }

        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }

        public string Screen
        {
            get
            {
                return _screen;
            }
            set
            {
                _screen = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<DebugKey> Navigate
        {
            get
            {
                return _navigate;
            }
            set
            {
                _navigate = value;
            }
        }

        public override string ToString()
        {
            return _level + _category + _screen;
        }

        public string ToStringWithName()
        {
            return _level + _category + _screen + " - " + _name;
        }

    }

    [System.Serializable()]
    public class DebugScreenConfig
    {
        [System.Xml.Serialization.XmlArray()]
        private List<DebugScreen> _listDebugScreen = new List<DebugScreen>();

        public DebugScreenConfig()
        {
            // Default Constructor
        }

        public DebugScreenConfig(string configPath)
        {
            if (System.IO.File.Exists(configPath))
            {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(configPath))
                {
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DebugScreenConfig));

                    DebugScreenConfig debugScreen = (DebugScreenConfig)xmlSerializer.Deserialize(streamReader);
                    this.List = debugScreen.List;
                }
            }
        }

        public List<DebugScreen> List
        {
            get
            {
                return _listDebugScreen;
            }
            set
            {
                _listDebugScreen = value;
            }
        }

        public void Save(string configPath)
        {
            using (System.IO.FileStream fileStream = new System.IO.FileStream(configPath, System.IO.FileMode.Create))
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DebugScreenConfig));
                xmlSerializer.Serialize(fileStream, this);
            }
        }
    }

    public class DisplayFormat
    {
        /// <summary>
        /// Get the Size from the type give
        /// </summary>
        /// <param name="type">Wanted type of Screen</param>
        /// <returns>Size of the screen</returns>
        public static System.Drawing.Size GetSize(DisplayFormat.Type type)
        {
            int height = 0;
            int width = 0;
            switch (type)
            {
                case DisplayFormat.Type.Standard:
                    width = 1440;
                    height = 1050;
                    break;

                case DisplayFormat.Type.HD:
                    width = 1920;
                    height = 1053;
                    break;
            }
            return new System.Drawing.Size(width, height);
        }

        public enum Type { Standard, HD };
    }

    /// <summary>
    /// A remote console received from the server.
    /// </summary>
    public class MConsole : TalraVio.UserControl.TalraVio
    {


        /// <summary>
        /// Constructor for MConsole
        /// </summary>
        /// <param name="linxHelper">LinX Helper</param>
        public MConsole(TalraVio.Tools.Helper.LinXHelper linxHelper) : base(linxHelper)
        {

        }

        /// <summary>
        /// MConsole Desctructor
        /// </summary>
        ~MConsole()
        {
        }

        /// <summary>
        /// Go to DebugScreen Home
        /// </summary>
        public void DebugScreenHome()
        {
            byte[] outBuffer = new byte[8192]; // size of Navigate Reply
            const uint payloadSize = 2;

            outBuffer[0] = GetKey(System.ConsoleKey.D);
            outBuffer[1] = GetModifiers(true, true, false); //For Ctrl+Alt
            LinXHelper.Navigate(payloadSize, outBuffer);

            outBuffer[0] = GetKey(System.ConsoleKey.Backspace);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers is Backspace
            LinXHelper.Navigate(payloadSize, outBuffer);

            outBuffer[0] = GetKey(System.ConsoleKey.Backspace);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers is Backspace
            LinXHelper.Navigate(payloadSize, outBuffer);

            outBuffer[0] = GetKey(System.ConsoleKey.Backspace);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers is Backspace
            LinXHelper.Navigate(payloadSize, outBuffer);

        }

        /// <summary>
        /// Debugg screen entering
        /// </summary>
        /// <param name="debugScreen">Debug Screen to given information</param>
        public void DebugScreen(DebugScreen debugScreen)
        {
            byte[] outBuffer = new byte[8192]; // size of Navigate Reply
            const uint payloadSize = 2;

            outBuffer[0] = GetKey(debugScreen.Level);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers
            LinXHelper.Navigate(payloadSize, outBuffer);

            outBuffer[0] = GetKey(debugScreen.Category);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers
            LinXHelper.Navigate(payloadSize, outBuffer);

            outBuffer[0] = GetKey(debugScreen.Screen);
            outBuffer[1] = GetModifiers(false, false, false); // no modifiers
            LinXHelper.Navigate(payloadSize, outBuffer);

            if (debugScreen.Navigate.Count > 0)
            {
                foreach (DebugKey key in debugScreen.Navigate)
                {
                    outBuffer[0] = key.Key;

                    outBuffer[1] = GetModifiers(key.Alt, key.Control, key.Shift, key.IsSpecial, key.IsAlpha);
                    LinXHelper.Navigate(payloadSize, outBuffer);
                    System.Threading.Thread.Sleep(key.Sleep); // Sleep
                }
            }
        }

        /// <summary>
        /// Get Byte from Console Key.
        /// </summary>
        /// <param name="consoleKey">ConsoleKey string value</param>
        /// <returns>byte in Linx format</returns>
        private byte GetKey(System.ConsoleKey consoleKey)
        {
            return GetKey(consoleKey.ToString());
        }

        /// <summary>
        /// Get Byte from string
        /// </summary>
        /// <param name="value">Value of the key</param>
        /// <returns>byte in Linx format</returns>
        private byte GetKey(string value)
        {
            //Test something like "2"
            Int16 outInt16 = 0;
            if (Int16.TryParse(value, out outInt16))
            {
                value = "D" + value;
            }
            return System.Convert.ToByte(System.Enum.Parse(typeof(System.ConsoleKey), value));
        }


        /// <summary>
        /// Go to Main Screen
        /// </summary>
        public void DisplayMainScreen()
        {
            SendKey(System.Windows.Input.Key.Return, false, false, false);
            SendKey(System.Windows.Input.Key.Return, false, false, false);
            SendKey(System.Windows.Input.Key.Escape, false, false, false);
            SendKey(System.Windows.Input.Key.F9, false, false, false);
            SendKey(System.Windows.Input.Key.Escape, false, false, false);
        }


        /// <summary>
        /// Send key to Console
        /// </summary>
        /// <param name="consoleKey">Key to send</param>
        public void SendKey(System.ConsoleKey consoleKey)
        {
            const UInt32 sleepTime = 200;

            byte[] outBuffer = new byte[8192]; // size of Navigate Reply
            const uint payloadSize = 2;

            TalraVio.Console.MKey mKey = new TalraVio.Console.MKey(consoleKey);

            //key definition
            outBuffer[0] = mKey.Key;

            outBuffer[1] = GetModifiers(mKey.Alt, mKey.Control, mKey.Shift, mKey.IsSpecial, mKey.IsAlpha);

            LinXHelper.Navigate(payloadSize, outBuffer);
            System.Threading.Thread.Sleep(int.Parse(sleepTime.ToString())); // Sleep

        }

        /// <summary>
        /// Send Key to the console with modifiers ALT, CONTROL or SHIFT
        /// </summary>
        /// <param name="KeyPressed">Key pressed.</param>
        /// <param name="isControl">Key CONTROL pressed ?</param>
        /// <param name="isAlt">Key ALT pressed ?</param>
        /// <param name="isShift">Key SHIFT pressed ?</param>
        public void SendKey(System.Windows.Input.Key KeyPressed, bool isControl, bool isAlt, bool isShift)
        {
            byte[] outBuffer = new byte[8192]; // size of Navigate Reply
            const uint payloadSize = 2;

#pragma warning disable CA1416 // Validate platform compatibility - Wpf only
            System.Windows.Input.Key winKeyConvert = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), KeyPressed.ToString());

            DebugKey dKey = new DebugKey();
            dKey.ConsoleKey = ConvertKeyToWinKey(winKeyConvert);
            dKey = ConvertFoNumPad(dKey);

            //key definition
            byte key = dKey.Key;

            bool isSpecialKey = dKey.IsSpecial;

            if (KeyPressed == System.Windows.Input.Key.Return || KeyPressed == System.Windows.Input.Key.Tab || KeyPressed == System.Windows.Input.Key.Space || KeyPressed == System.Windows.Input.Key.OemMinus || KeyPressed == System.Windows.Input.Key.OemPlus)
            {
                isSpecialKey = false;
            }

            bool isAlphaKey = dKey.IsAlpha;



#pragma warning restore CA1416 // Validate platform compatibility

            byte modifiers = GetModifiers(isAlt, isControl, isShift, isSpecialKey, isAlphaKey);

            outBuffer[0] = key;
            outBuffer[1] = modifiers;

            LinXHelper.Navigate(payloadSize, outBuffer);
        }

        /// <summary>
        /// Convert Key in Numerial Pad in Key in Roman digit
        /// </summary>
        /// <param name="debugKey">Key in Numerial Pad</param>
        /// <returns>Key in Roman Digit</returns>
        private DebugKey ConvertFoNumPad(DebugKey debugKey)
        {
            DebugKey dKey = debugKey;
            int value = 0;
            if (debugKey.ConsoleKey.ToString().Contains("NumPad"))
            {
                value = System.Convert.ToInt32(debugKey.ConsoleKey.ToString().Substring(6));
                dKey.ConsoleKey = (System.ConsoleKey)System.Enum.Parse(typeof(System.ConsoleKey), "D" + value);
            }

            if (debugKey.WindowsKey.ToString().Contains("NumPad"))
            {
                value = System.Convert.ToInt32(debugKey.WindowsKey.ToString().Substring(6));
                dKey.WindowsKey = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), "D" + value);
            }
            return dKey;
        }

        /// <summary>
        /// Convert Key in ConsoleKey from Windows Keys
        /// </summary>
        /// <param name="key">Key in Windows.Input</param>
        /// <returns>ConsoleKey</returns>
        private System.ConsoleKey ConvertKeyToWinKey(System.Windows.Input.Key key)
        {
            System.ConsoleKey ckey = System.ConsoleKey.NoName;
            ckey = (System.ConsoleKey)System.Windows.Input.KeyInterop.VirtualKeyFromKey(key);

            switch (key)
            {
                case System.Windows.Input.Key.Subtract:
                case System.Windows.Input.Key.OemMinus:
                    ckey = System.ConsoleKey.OemMinus;
                    break;
                case System.Windows.Input.Key.Add:
                case System.Windows.Input.Key.OemPlus:
                    ckey = System.ConsoleKey.OemPlus;
                    break;
            }

            return ckey;
        }

        /// <summary>
        /// Return value concerning key pressured ALT, CONTROL and SHIFT key.
        /// Used only if key is Special
        /// </summary>
        /// <param name="ALT">State of ALT key</param>
        /// <param name="CTRL">State of CONTROL key</param>
        /// <param name="SHIFT">State of SHIFT key</param>
        /// <param name="isSpecial">Key is Special ?</param>
        /// <param name="isAlpha">Key is Alphabetical ?</param>
        /// <returns>Modifier in byte</returns>
        private byte GetModifiers(bool ALT, bool CTRL, bool SHIFT, bool isSpecial = false, bool isAlpha = false)
        {
            byte key = 0;
            if (!isAlpha)
            {
                if (isSpecial) { key += 0x1; }
                if (ALT) { key += 0x10; }
                if (CTRL) { key += 0x20; }
                if (SHIFT) { key += 0x40; }

            }
            return key;
        }

        /// <summary>
        /// Display the actual screen of the console
        /// </summary>
        /// <returns>string representation</returns>
        public string Display()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string line in DisplayList())
            {
                sb.AppendLine(line);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Get List of string representation of the actual screen of the console
        /// </summary>
        /// <returns>List of string</returns>
        public List<string> DisplayList()
        {
            List<string> lines = new List<string>();

            TalraVio.Tools.Helper.LinXBuffer linxBufferRead = LinXHelper.CommandTransaction();

            int c = 0; // increment drawing wide
            for (int j = 0; j < 25; j++) // For each row
            {
                string line = "";
                for (int i = 0; i < 80; i += 1) // draw width 80 character
                {

                    // Code page 437
                    System.Text.Encoding enc437 = System.Text.Encoding.GetEncoding(437);


                    byte[] codePage = new byte[1] { 0x01 };
                    byte data = System.Convert.ToByte(linxBufferRead.Buffer[c++]);
                    codePage[0] = data;
                    string resultIsol = enc437.GetString(codePage);


                    line += resultIsol;

                    // le codepage est codé sur 1 octet, nous passons donc cet octet, puis nous passons 1 octet servant à identifier la couleur.
                    c++;
                }
                lines.Add(line);
            }

            return lines;
        }

        /// <summary>
        /// Export value from MConsole default folder to given path.
        /// </summary>
        /// <param name="printScreenMode">How we send Debug Screen</param>
        /// <param name="filePath">Path name with extension</param>
        public void GetPrintScreen(TalraVio.Console.PrintScreenMode printScreenMode, string filePath)
        {
            TalraVio.PrintScreen.PrintScreen printScreen = new TalraVio.PrintScreen.PrintScreen(LinXHelper);

            if (printScreenMode == Console.PrintScreenMode.TEXT)
            {
                //we Read text
                System.Collections.Generic.List<string> Lines = printScreen.GetPrintScreenText();
                System.IO.File.WriteAllLines(filePath, Lines.ToArray());
            }
            else
            {
                //Bitmap
                var bitmap = printScreen.GetPrintScreen();

                bitmap.Save(filePath);
            }
        }
    }
}
