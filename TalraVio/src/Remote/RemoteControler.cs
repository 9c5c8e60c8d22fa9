/*
 * Immutable holder that pairs a changed flag with an unsigned value, both set only by the
 * constructor.
 */
namespace TalraVio.Remote
{
	public class RemoteControler
	{
		private bool _changed;
		private uint _value;

		public RemoteControler(bool changed, uint value)
		{
			_changed = changed;
			_value = value;
		}

		public bool Changed
		{
			get { return _changed; }
		}

		public uint Value
		{
			get { return _value; }
		}
	}
}
