/*
 * Pairs a byte array with a separate count of meaningful bytes, so an oversized or reused array
 * can be handed back together with how much of it holds data.
 */
using System;
using System.Windows;

namespace TalraVio.Tools.Helper
{
    public class LinXBuffer
    {
        #region Variables 

        /// <summary>
        /// The array is kept by reference, not copied, and Size may be smaller than Buffer.Length.
        /// </summary>
        private byte[] _buffer;
        private uint _size;

        #endregion

        #region Constructors/Destructor

        public LinXBuffer( byte[] buffer, uint size )
        {
            _buffer = buffer;
            _size = size;
        }

        #endregion

        #region Member functions

        public byte[] Buffer
        {
            get
            {
                return _buffer;
            }
        }

        public uint Size
        {
            get
            {
                return _size;
            }
        }

        #endregion
    }
}
