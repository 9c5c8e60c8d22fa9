/*
 * Pairs a byte array with a new-message flag, storing and returning the array reference exactly as
 * passed in.
 */
namespace TalraVio.Remote
{
	public class RemoteMessage
	{
		private bool _newMessage;
		private byte[] _message;

		public RemoteMessage(bool newMessage, byte[] message)
		{
			_newMessage = newMessage;
			_message = message;
		}

		public bool NewMessage
		{
			get { return _newMessage; }
		}

		public byte[] Message
		{
			get { return _message; }
		}
	}
}
