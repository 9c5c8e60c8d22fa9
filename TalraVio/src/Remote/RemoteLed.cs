/*
 * Holds an LED mode, state and changed indicator as LedMode, LedState and LedChanged values, set
 * only in the constructor and exposed through getters.
 */
namespace TalraVio.Remote
{
	public class RemoteLed
	{
		private LedMode _mode;
		private LedState _state;
		private LedChanged _changed;

		public RemoteLed(LedMode mode, LedState state, LedChanged changed)
		{
			_mode = mode;
			_state = state;
			_changed = changed;
		}

		public LedMode Mode
		{
			get { return _mode;}
		}

		public LedState State
		{
			get { return _state; }
		}

		public LedChanged Changed
		{
			get { return _changed; }
		}
	}
}
