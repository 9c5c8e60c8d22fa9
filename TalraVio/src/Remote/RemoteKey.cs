/*
 * Read-only holder for a key code plus shift and changed flags, all set at construction and never
 * modified afterwards.
 */
namespace TalraVio.Remote
{
	public class RemoteKey
	{
		private bool _changed;
		private bool _shift;
		private uint _key;

		public RemoteKey(bool changed, bool shift, uint key)
		{
			_changed = changed;
			_shift = shift;
			_key = key;
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public bool Shift
		{
			get { return _shift; }
		}

		public uint Key
		{
			get { return _key; }
		}
	}
}
