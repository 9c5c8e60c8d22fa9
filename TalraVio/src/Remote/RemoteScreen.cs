/*
 * Bundles a changed flag with two byte arrays, one of display colours and one of display lines,
 * keeping the array references exactly as passed in.
 */
namespace TalraVio.Remote
{
	public class RemoteScreen
	{
		private bool _changed;
		private byte[] _displayColor;
		private byte[] _displayLine;

		public RemoteScreen(bool changed, byte[] displayColor, byte[] displayLine)
		{
			_changed = changed;
			_displayColor = displayColor;
			_displayLine = displayLine;
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public byte[] DisplayColor
		{
			get { return _displayColor; }
		}

		public byte[] DisplayLine
		{
			get { return _displayLine; }
		}
	}
}
