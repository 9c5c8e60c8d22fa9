/*
 * Holds what a socket exchange needs: a packet pairs a socket with a byte buffer of a fixed
 * maximum size, and a parameter object carries that size and a no-delay flag.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;

namespace CsMidevel.MidevelSocket
{
    public class MidevelSocketDataPacket
    {
        public Socket mSocket_O = null;
        public Byte[] mpDataBuffer_U8 = null;

        /// <summary>
        /// An allocation failure is only logged through Debugger.Log, leaving mpDataBuffer_U8 null.
        /// </summary>
        public MidevelSocketDataPacket(Socket _Socket_O, UInt32 _MaxSize_U32)
        {
            try
            {
                mSocket_O = _Socket_O;
                mpDataBuffer_U8 = new Byte[_MaxSize_U32];
            }

            catch (Exception ex)
            {
                Debugger.Log(0, "1", String.Format("MidevelSocketDataPacket: {0}\r\n", ex.Message));
            }

        }

        ~MidevelSocketDataPacket()
        {
            Delete();
        }

        public void Delete()
        {

        }


    }

    public class MidevelSocketParam
    {
        public UInt32 mMaxSize_U32;
        public Boolean mNoDelay_B;

        public MidevelSocketParam(UInt32 _MaxSize_U32, Boolean _NoDelay_B)
        {
            mMaxSize_U32 =_MaxSize_U32;
            mNoDelay_B =_NoDelay_B;
        }
    }
}
