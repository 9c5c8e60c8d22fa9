/*
 * Holds one script event, with its interrupt count, one-letter identifier, value and video
 * standard, and turns it into timing and a log line. Script calls ConvertTimeSpan against the
 * previous line, then calls UpdateLineWithModifier if that line was a modifier or key, which
 * copies over its gap and its Alt, Shift and Control bits. ToString renders the result.
 */
using TalraVio.Remote;
using System;

namespace TalraVio.Scripts
{
	class ScriptLine
	{
		#region Variables
		private uint _irqNumber;
		private string _info = "<----------------->";
		private string _identifier = "";
		private string _value = "";
		private string _standard = "NTSC";
		private bool _isModifier = false;
		private Modifiers _modifier;
		private bool _isAlt = false;
		private bool _isShift = false;
		private bool _isControl = false;
		private bool _isKey = false;
		private bool _recordStopped = false;
		private TimeSpan _timeSpan = TimeSpan.Zero;
		private TimeSpan _totalTime = TimeSpan.Zero;
		#endregion Variables

		#region Properties
		public uint IrqNumber
		{
			get { return _irqNumber; }
		}

		public string Identifier
		{
			get { return _identifier; }
		}

		public string Value
		{
			get { return _value; }
		}

		public string Standard
		{
			get { return _standard; }
		}

		public TimeSpan TimeSpan
		{
			get { return _timeSpan; }
			set { _timeSpan = value; }
		}

		public TimeSpan TotalTime
		{
			get { return _totalTime; }
		}

		public bool IsModifier
		{
			get { return _isModifier; }
		}

		public bool IsKey
		{
			get { return _isKey; }
		}

		public bool RecordingStopped
		{
			get { return _recordStopped; }
			set { _recordStopped = value; }
		}

		public Modifiers Modifier
		{
			get { return _modifier; }
		}
		#endregion Properties

		#region Constructor

		public ScriptLine(uint irqNumber, string identifier, string value, string standard)
		{
			_irqNumber = irqNumber;
			_identifier = identifier;
			_value = value;
			_standard = standard;

			if(identifier == "K")
			{
				_isKey = true;
			}

			if (identifier == "M")
			{
				_isModifier = true;
			}
		}
		#endregion Constructor

		public void ConvertTimeSpan(ScriptLine previousLine)
		{
			// The gap is counted at 60 interrupts per second for NTSC and 50 otherwise, with
			// integer division: a gap of 30 gives 500 ms NTSC or 600 ms PAL, and a gap of 7 gives
			// 116 ms NTSC.
			uint result = _irqNumber - previousLine.IrqNumber;

			if (_standard == "NTSC")
			{
				_timeSpan = TimeSpan.FromMilliseconds(result * 1000 / 60);
			}
			else
			{
				_timeSpan = TimeSpan.FromMilliseconds(result * 1000 / 50); //PAL
			}

			// Total time is where this line starts: the previous start plus the previous gap, but
			// after a modifier only the modifier's total, since its gap moves onto this line.
			if(!previousLine.IsModifier)
			{
				_totalTime = previousLine.TimeSpan + previousLine.TotalTime;
			}
            else
			{
				_totalTime = previousLine.TotalTime; //Not another modifier so if the last line was not a modifier, add time else leave it as is
			}
		}

		public void UpdateLineWithModifier(ScriptLine modifierLine)
		{
			// Modifier and key lines are not written, so the line that follows takes over their
			// gap.
			_timeSpan = modifierLine.TimeSpan; //Need the Modifier duration

			if (_identifier == "C" || _identifier == "K") //If it's the keyboard, verify if it's has a modifier (ctrl, shift or alt)
			{

				_isAlt = false; //RESET
				_isShift = false; //RESET
				_isControl = false; //RESET

				// The modifier value is a bit set of 1 Alt, 2 Shift and 4 Control, so 6 sets Shift
				// and Control; any other value leaves all three false.
				switch (modifierLine.Value)
				{
					case "1":
						_isAlt = true;
						break;
					case "2":
						_isShift = true;
						break;
					case "4":
						_isControl = true;
						break;
					case "3":
						_isAlt = true;
						_isShift = true;
						break;
					case "5":
						_isAlt = true;
						_isControl = true;
						break;
					case "6":
						_isShift = true;
						_isControl = true;
						break;
					case "7":
						_isAlt = true;
						_isShift = true;
						_isControl = true;
						break;
				}
			}

			// Control alone on a C line whose code names ConsoleKey.R (82) marks the end of the
			// recording, and Script then stops before writing that line.
			if (_isControl && !_isAlt && !_isShift) //Keyboard uses alt for numbers on french keyboard
			{
				if (Identifier == "C")
				{
					if (ValueCode(_identifier, _value) == "R")
					{
						_recordStopped = true; //User stopped the recording with ctrl + r
					}
				}
			}
		}

		public override string ToString()
		{
			// Remote lines omit the modifier columns; both forms right-align the total
			// milliseconds in nine characters and end with the gap in parentheses.
			if (_identifier == "R")
			{
				return $@"{_info}{IdentifierCode(_identifier)}{string.Format("{0, 9}", _totalTime.TotalMilliseconds)}>    {ValueCode(_identifier, _value)} ({_timeSpan.TotalMilliseconds.ToString()})";
			}

			return $@"{_info}{IdentifierCode(_identifier)}{string.Format("{0, 9}", _totalTime.TotalMilliseconds)}>    {ValueCode(_identifier, _value)}	{IsSHIFT()}	{IsALT()}	{IsCONTROL()}  ({_timeSpan.TotalMilliseconds.ToString()})";
		}

		/// <summary>
		/// Format values
		/// </summary>
		#region Format
		private string IdentifierCode(string identifier)
		{
			// R lines are marked '<', C and K lines '>', and any other identifier '$'.
			switch(identifier)
			{
				case "R":
					return "<";
				case "C":
					return ">";
				case "K":
					return ">";
				default:
					return "$";
			}
		}

		private string ValueCode(string identifier, string value)
		{
			// Uses the instance identifier: R values become button names, C values become console
			// key names, and anything else becomes '#'.
			if (_identifier == "R")
			{
				return Button(value);
			}

			if (_identifier == "C")
			{
				return Key(value);
			}

			return "#";
		}

		private string Button(string value)
		{

			// The second character selects the kind and the rest is the number, so '0A3' gives
			// 'DIAL 3'; with '@', a number that RemoteButton does not define gives an empty
			// string.
			string type = value.Substring(1, 1);
			string number = value.Substring(2);
			string button = "";

			if (type == "@")
			{
				if (Enum.IsDefined(typeof(RemoteButton), Convert.ToUInt32(number)))
				{
					button = Enum.GetName(typeof(RemoteButton), Convert.ToUInt32(number));
				}

				if (button.Contains("_"))
				{
					return button.Replace("_", " ");
				}
			}
			else if (type == "A")
			{
				return "DIAL " + number;
			}
			else
			{
				return "LEVER " + number;
			}

			return button;
		}

		private string Char(string value)
		{
			// The value is a character code; if it is a digit, such as 49 for '1', the ConsoleKey
			// name D1 is returned instead.
			string asciiChar = Convert.ToChar(int.Parse(value)).ToString();

			int result;

			if(int.TryParse(asciiChar, out result))
			{
				asciiChar = Key(value);
            }

			return asciiChar;
		}

		private string Key(string value)
		{
			if (value == "0")//Don't return if value = 0 won't display the string when saving to file
			{
				return "";
			}

			// Codes that ConsoleKey does not define, such as 1, also give an empty string.
			if (Enum.IsDefined(typeof(ConsoleKey), Convert.ToInt32(value)))
			{
				return Enum.GetName(typeof(ConsoleKey), Convert.ToInt32(value));
			}

			return "";
		}

		private string IsALT()
		{
			return _isAlt.ToString();
		}

		private string IsSHIFT()
		{
			return _isShift.ToString();
		}

		private string IsCONTROL()
		{
			return _isControl.ToString();
		}
		#endregion Format
	}
}
