/*
 * Declares two bool-returning callback delegate types used with MidevelSocket.
 */
namespace CsMidevel
{
	namespace MidevelSocket
	{
		public delegate bool OnClientConnectCallback(MidevelSocket _MidevelSocket_O, int _NbClient_i);
		/// <summary>
		/// The byte array is passed by ref, so a handler may replace it.
		/// </summary>
		public delegate bool OnDataReadCallback(uint _NbRead_U32, ref byte[] _pDataRead_U8);
	}
}
