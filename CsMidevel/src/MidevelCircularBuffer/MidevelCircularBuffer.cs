/*
 * Stores fixed-size raw elements in a ring of unmanaged bytes, either allocated here from the
 * global heap or supplied by the caller through the parameter struct. The constructor copies the
 * settings, gets the memory and reports the outcome in the struct's ErrorCode_U32; Delete releases
 * the critical section and any memory allocated here. Push and PushBuffer write at the push index,
 * while Pop, PopBuffer and Skip consume at the pop index, and both indices wrap at the capacity.
 * In snapshot mode, reads walk a separate snapshot index and leave the stored count untouched, and
 * ReSync repositions that index. With multi-thread awareness on, each mutating operation runs
 * inside one Win32 critical section.
 */
using System;
using System.Runtime.InteropServices;


namespace CsMidevel.MidevelCircularBuffer
{
    using MidevelWin32 = CsMidevel.MidevelWin32.MidevelWin32;

    public class MidevelCircularBuffer
    {
        /// <summary>
        /// Status codes returned by the push, pop, peek and skip methods and written into
        /// ErrorCode_U32 by the constructor.
        /// </summary>
        public const uint BOFERR_NO_ERROR = 0;
        public const uint BOFERR_FULL = 1;
        public const uint BOFERR_EMPTY = 2;
        public const uint BOFERR_NOT_ENOUGH_RESOURCE = 3;
        public const uint BOFERR_INVALID_PARAM = 4;

        /// <summary>
        /// When true, every locking method enters and leaves mCs_X, so the critical section must be
        /// initialized before any of them runs.
        /// </summary>
        bool mMultiThreadAware_B;
        /// <summary>
        /// When true, reads do not remove elements: they copy from mPopSnapshotIndex_U32, and the
        /// count and pop index stay as they are.
        /// </summary>
        bool mSnapshotMode_B;
        /// <summary>
        /// When true, a push into a full buffer still writes, and the count is clamped back to the
        /// capacity with the overflow flag raised.
        /// </summary>
        bool mOverwrite_B;
        /// <summary>
        /// True when the caller supplied the memory, so Delete must not free it.
        /// </summary>
        bool mDataPreAllocated_B;
        /// <summary>
        /// Sticky flag raised by a rejected or overwriting push; it is cleared only by
        /// IsBufferOverflow or Reset.
        /// </summary>
        bool mOverflow_B;
        /// <summary>
        /// Start of the element storage, capacity * element size bytes; slot k begins at byte
        /// offset k * mElementSize_U32.
        /// </summary>
        unsafe Byte* mpData_T;

        /// <summary>
        /// Slot the next push writes to, always kept in 0..capacity-1.
        /// </summary>
        uint mPushIndex_U32;
        uint mPopIndex_U32;
        /// <summary>
        /// Read position used only in snapshot mode; Pop, Peek and Skip wrap it at the current
        /// count, while ReSync computes it from the push index.
        /// </summary>
        uint mPopSnapshotIndex_U32;
        uint mBufferCapacity_U32;
        /// <summary>
        /// Number of held elements; every push path clamps it to mBufferCapacity_U32, so
        /// GetNbFreeElement cannot underflow.
        /// </summary>
        uint mNbElementInBuffer_U32;
        uint mElementSize_U32;
        /// <summary>
        /// High-water mark of mNbElementInBuffer_U32 since construction or the last Reset.
        /// </summary>
        uint mLevelMax_U32;
        /// <summary>
        /// The critical section lives in unmanaged memory, since Windows forbids moving one and the
        /// garbage collector moves this object; mCs_X refers to it.
        /// </summary>
        unsafe MidevelWin32.CRITICAL_SECTION* mpCs_X;
        unsafe ref MidevelWin32.CRITICAL_SECTION mCs_X => ref *mpCs_X;
        byte mByteStreamDelimiter_U8;

        /// <summary>
        /// Settings passed to the constructor, which writes its status back into ErrorCode_U32
        /// through the ref parameter.
        /// </summary>
        public struct BOFCIRCULARBUFFERPARAM
        {
            public bool MultiThreadAware_B;
            public bool SnapshotMode_B;
            public byte ByteStreamDelimiter_U8;
            public uint NbMaxElement_U32;
            public uint ElementSize_U32;
            /// <summary>
            /// Optional caller-owned storage of at least NbMaxElement_U32 * ElementSize_U32 bytes
            /// that must outlive the buffer; leave null to let the buffer allocate.
            /// </summary>
            public unsafe void* pData;
            public bool Overwrite_B;
            public uint ErrorCode_U32;

            /// <summary>
            /// The int argument is ignored; this constructor only yields defaults of element size 1
            /// with every other field zero, false or null.
            /// </summary>
            public unsafe BOFCIRCULARBUFFERPARAM(int _NotUsed_i)
            {
                MultiThreadAware_B = false;
                SnapshotMode_B = false;
                ByteStreamDelimiter_U8 = 0;
                NbMaxElement_U32 = 0;
                ElementSize_U32 = 1;
                pData = null;
                Overwrite_B = false;
                ErrorCode_U32 = 0;
            }

        }

        /// <summary>
        /// Reads the settings and picks the storage. For example, a capacity of 8 with an element
        /// size of 4 allocates 32 bytes unless pData is given. ErrorCode_U32 becomes
        /// BOFERR_NO_ERROR when a storage pointer is held and BOFERR_NOT_ENOUGH_RESOURCE otherwise.
        /// </summary>
        public unsafe MidevelCircularBuffer(ref BOFCIRCULARBUFFERPARAM _pCircularBufferParam_X)
        {
            mMultiThreadAware_B = _pCircularBufferParam_X.MultiThreadAware_B;
            mOverwrite_B = _pCircularBufferParam_X.Overwrite_B;
            mBufferCapacity_U32 = _pCircularBufferParam_X.NbMaxElement_U32;
            mSnapshotMode_B = _pCircularBufferParam_X.SnapshotMode_B;
            mByteStreamDelimiter_U8 = _pCircularBufferParam_X.ByteStreamDelimiter_U8;
            mElementSize_U32 = _pCircularBufferParam_X.ElementSize_U32;
            mNbElementInBuffer_U32 = 0;
            mpData_T = null;
            mPushIndex_U32 = 0;
            mPopIndex_U32 = 0;
            mPopSnapshotIndex_U32 = 0;
            mOverflow_B = false;
            mLevelMax_U32 = 0;
            if (mMultiThreadAware_B)
            {
                mpCs_X = (MidevelWin32.CRITICAL_SECTION*)Marshal.AllocHGlobal(sizeof(MidevelWin32.CRITICAL_SECTION));
                MidevelWin32.InitializeCriticalSection(ref mCs_X);
            }
            if (_pCircularBufferParam_X.pData != (void*)0)
            {
                mDataPreAllocated_B = true;
                mpData_T = (Byte*)_pCircularBufferParam_X.pData;
            }
            else
            {
                mDataPreAllocated_B = false;
                mpData_T = (Byte*)Marshal.AllocHGlobal((int)(mBufferCapacity_U32 * mElementSize_U32));
            }
            if (mpData_T != (void*)0)
            {
                _pCircularBufferParam_X.ErrorCode_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                _pCircularBufferParam_X.ErrorCode_U32 = BOFERR_NOT_ENOUGH_RESOURCE;
            }
        }

        ~MidevelCircularBuffer()
        {
            Delete();
        }

        /// <summary>
        /// Releases the critical section with its memory and, only when the storage was allocated
        /// here, the unmanaged block; it also removes the object from finalization so the
        /// destructor does not repeat the work.
        /// </summary>
        public unsafe void Delete()
        {
            if (mMultiThreadAware_B)
            {
                MidevelWin32.DeleteCriticalSection(ref mCs_X);
                Marshal.FreeHGlobal((IntPtr)mpCs_X);
            }
            if (mDataPreAllocated_B == false)
            {
                Marshal.FreeHGlobal((IntPtr)mpData_T);
            }
            GC.SuppressFinalize(this);
        }

        public static unsafe void DumpCircularBuffer(String _pTxt_c, uint _Nb_U32, Byte* _pData_U8)
        {
        }

        public Boolean IsEmpty()
        {
            return (mNbElementInBuffer_U32 == 0);
        }

        public uint GetNbElement()
        {
            return mNbElementInBuffer_U32;
        }

        public uint GetNbFreeElement()
        {
            return mBufferCapacity_U32 - mNbElementInBuffer_U32;
        }

        /// <summary>
        /// Read-and-clear: it returns whether an overflow happened since the last call, then resets
        /// the flag.
        /// </summary>
        public Boolean IsBufferOverflow()
        {
            Boolean Overflow_B = mOverflow_B;
            mOverflow_B = false;
            return Overflow_B;
        }

        public uint GetMaxLevel()
        {
            return mLevelMax_U32;
        }

        /// <summary>
        /// Rewinds all indices, the count, the high-water mark and the overflow flag under the
        /// lock; stored bytes are left in memory but become unreachable.
        /// </summary>
        public void Reset()
        {
            if (mMultiThreadAware_B)    MidevelWin32.EnterCriticalSection(ref mCs_X);
            mOverflow_B = false;
            mLevelMax_U32 = mPushIndex_U32 = mPopIndex_U32 = mPopSnapshotIndex_U32 = mNbElementInBuffer_U32 = 0;
            if (mMultiThreadAware_B)    MidevelWin32.LeaveCriticalSection(ref mCs_X);
        }

        /// <summary>
        /// Copies one element of mElementSize_U32 bytes from _pData into the push slot. Example
        /// with capacity 4 holding 4 elements in overwrite mode: the oldest slot is overwritten, the
        /// count goes to 5 and is clamped back to 4, the pop index moves on to the new oldest
        /// element, and the overflow flag is set. Without overwrite, the same call returns
        /// BOFERR_FULL and copies nothing.
        /// </summary>
        public unsafe uint Push(Byte* _pData)
        {
            uint Error_U32;

            if (mMultiThreadAware_B)
            {
                MidevelWin32.EnterCriticalSection(ref mCs_X);
            }
            if (((mOverwrite_B == false) && (mNbElementInBuffer_U32 < mBufferCapacity_U32)) || (mOverwrite_B == true))

            {
                // Byte offset is slot index times element size, e.g. push index 3 with 4-byte
                // elements writes at offset 12.
                MidevelWin32.CopyMemory(mpData_T + mPushIndex_U32 * mElementSize_U32, _pData, mElementSize_U32);
                mNbElementInBuffer_U32++;
                mPushIndex_U32++;
                if (mPushIndex_U32 >= mBufferCapacity_U32)
                {
                    mPushIndex_U32 = 0;
                }
                if (mNbElementInBuffer_U32 > mBufferCapacity_U32)
                {
                    mNbElementInBuffer_U32 = mBufferCapacity_U32;
                    mPopIndex_U32 = mPushIndex_U32;
                    mOverflow_B = true;
                }
                if (mNbElementInBuffer_U32 > mLevelMax_U32)
                {
                    mLevelMax_U32 = mNbElementInBuffer_U32;
                }
                Error_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                Error_U32 = BOFERR_FULL;
                mOverflow_B = true;
            }
            if (Error_U32 == BOFERR_NO_ERROR)
            {
                DumpCircularBuffer("Push(One): ", 1, _pData);
            }
            if (mMultiThreadAware_B)
            {
                MidevelWin32.LeaveCriticalSection(ref mCs_X);
            }
            return Error_U32;
        }

        /// <summary>
        /// Copies one element into _pData. In normal mode it removes the oldest element and
        /// advances the pop index, wrapping at the capacity. In snapshot mode it copies at the
        /// snapshot index, which wraps at the current count, so with 3 held elements it visits 0,
        /// 1, 2, 0 and never removes anything.
        /// </summary>
        public unsafe uint Pop(Byte* _pData)
        {
            uint Error_U32;

            if (mMultiThreadAware_B)
            {
                MidevelWin32.EnterCriticalSection(ref mCs_X);
            }
            if (mNbElementInBuffer_U32 > 0)
            {
                if (mSnapshotMode_B == true)
                {
                    MidevelWin32.CopyMemory(_pData, mpData_T + mPopSnapshotIndex_U32 * mElementSize_U32, mElementSize_U32);
                    mPopSnapshotIndex_U32++;
                    if (mPopSnapshotIndex_U32 >= mNbElementInBuffer_U32)
                    {
                        mPopSnapshotIndex_U32 = 0;
                    }
                }
                else
                {
                    MidevelWin32.CopyMemory(_pData, mpData_T + mPopIndex_U32 * mElementSize_U32, mElementSize_U32);
                    mNbElementInBuffer_U32--;
                    mPopIndex_U32++;
                    if (mPopIndex_U32 >= mBufferCapacity_U32)
                    {
                        mPopIndex_U32 = 0;
                    }
                }

                Error_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                Error_U32 = BOFERR_EMPTY;
            }

            if (Error_U32 == BOFERR_NO_ERROR)
            {
                DumpCircularBuffer("Pop(One): ", 1, _pData);
            }
            if (mMultiThreadAware_B)
            {
                MidevelWin32.LeaveCriticalSection(ref mCs_X);
            }

            return Error_U32;
        }

        /// <summary>
        /// Same element choice as Pop, but neither index nor the count changes, so repeated calls
        /// return the same element.
        /// </summary>
        public unsafe uint Peek(Byte* _pData)
        {
            uint Error_U32;

            if (mMultiThreadAware_B)
            {
                MidevelWin32.EnterCriticalSection(ref mCs_X);
            }
            if (mNbElementInBuffer_U32 > 0)
            {
                if (mSnapshotMode_B == true)
                {
                    MidevelWin32.CopyMemory(_pData, mpData_T + mPopSnapshotIndex_U32 * mElementSize_U32, mElementSize_U32);
                }
                else
                {
                    MidevelWin32.CopyMemory(_pData, mpData_T + mPopIndex_U32 * mElementSize_U32, mElementSize_U32);
                }

                Error_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                Error_U32 = BOFERR_EMPTY;
            }

            if (Error_U32 == BOFERR_NO_ERROR)
            {
                DumpCircularBuffer("Peek(One): ", 1, _pData);
            }
            if (mMultiThreadAware_B)
            {
                MidevelWin32.LeaveCriticalSection(ref mCs_X);
            }

            return Error_U32;
        }

        /// <summary>
        /// Advances past one element exactly as Pop would, but copies nothing, so no destination
        /// pointer is needed.
        /// </summary>
        public uint Skip()
        {
            uint Error_U32;

            if (mMultiThreadAware_B) MidevelWin32.EnterCriticalSection(ref mCs_X);
            if (mNbElementInBuffer_U32 > 0)
            {
                if (mSnapshotMode_B == true)
                {
                    mPopSnapshotIndex_U32++;
                    if (mPopSnapshotIndex_U32 >= mNbElementInBuffer_U32)
                        mPopSnapshotIndex_U32 = 0;
                }
                else
                {
                    mNbElementInBuffer_U32--;
                    mPopIndex_U32++;
                    if (mPopIndex_U32 >= mBufferCapacity_U32)
                        mPopIndex_U32 = 0;
                }
                Error_U32 = BOFERR_NO_ERROR;
            }
            else Error_U32 = BOFERR_EMPTY;
            if (mMultiThreadAware_B) MidevelWin32.LeaveCriticalSection(ref mCs_X);
            return Error_U32;
        }

        /// <summary>
        /// On entry _pNbMax_U32 is the number of elements to push from _pData; on return it holds
        /// the number actually stored (0 on BOFERR_FULL). The request is first clamped to the
        /// capacity, and without overwrite it is clamped to the free space with the overflow flag
        /// raised.
        /// </summary>
        public unsafe uint PushBuffer(ref uint _pNbMax_U32, Byte* _pData)
        {
            uint Error_U32 = BOFERR_INVALID_PARAM;
            uint i_U32, NbMax_U32;
            Byte* pData_U8;

            if (mMultiThreadAware_B)
            {
                MidevelWin32.EnterCriticalSection(ref mCs_X);
            }

            // Keeps the start of the source because _pData is advanced inside the copy loop.
            pData_U8 = _pData;
            NbMax_U32 = _pNbMax_U32;
            if (NbMax_U32 > mBufferCapacity_U32)
            {
                NbMax_U32 = mBufferCapacity_U32;
            }
            if ((mOverwrite_B == false) && ((mNbElementInBuffer_U32 + NbMax_U32) > mBufferCapacity_U32))
            {
                NbMax_U32 = mBufferCapacity_U32 - mNbElementInBuffer_U32;
                mOverflow_B = true;
            }
            // The batch, clamped above to the free space, is stored when overwrite is on or when
            // the buffer has room left; for example, capacity 10 with 5 held stores all 3 of 3
            // requested and 5 of 8 requested. A full buffer copies nothing.
            if (((mOverwrite_B == false) && (mNbElementInBuffer_U32 < mBufferCapacity_U32)) || (mOverwrite_B == true))

            {
                for (i_U32 = 0; i_U32 < NbMax_U32; i_U32++)
                {
                    MidevelWin32.CopyMemory(mpData_T + mPushIndex_U32 * mElementSize_U32, _pData, mElementSize_U32);
                    mNbElementInBuffer_U32++;
                    mPushIndex_U32++;
                    if (mPushIndex_U32 >= mBufferCapacity_U32)
                    {
                        mPushIndex_U32 = 0;
                    }
                    // Moves the source to the next element; the destination follows
                    // mPushIndex_U32, which wraps independently.
                    _pData += mElementSize_U32;
                }

                // In overwrite mode the loop can count past the capacity; clamping here keeps the
                // count within range, moves the pop index to the oldest element left (the next slot
                // to write, as the buffer is full) and records the overflow.
                if (mNbElementInBuffer_U32 > mBufferCapacity_U32)
                {
                    mNbElementInBuffer_U32 = mBufferCapacity_U32;
                    mPopIndex_U32 = mPushIndex_U32;
                    mOverflow_B = true;
                }
                if (mNbElementInBuffer_U32 > mLevelMax_U32)
                {
                    mLevelMax_U32 = mNbElementInBuffer_U32;
                }
                Error_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                Error_U32 = BOFERR_FULL;
                mOverflow_B = true;
                NbMax_U32 = 0;
            }
            _pNbMax_U32 = NbMax_U32;
            if (Error_U32 == BOFERR_NO_ERROR)
            {
                DumpCircularBuffer("Push(Buffer): ", _pNbMax_U32, pData_U8);
            }
            if (mMultiThreadAware_B)
            {
                MidevelWin32.LeaveCriticalSection(ref mCs_X);
            }
            return Error_U32;
        }

        /// <summary>
        /// On entry _pNbMax_U32 is the wanted element count, where 0 means all held elements; on
        /// return it is the number copied into _pData (0 when empty). Example: with 6 held, a
        /// request of 0 or 10 both copy 6.
        /// </summary>
        public unsafe uint PopBuffer(ref uint _pNbMax_U32, Byte* _pData)
        {
            uint Error_U32 = BOFERR_INVALID_PARAM;
            uint i_U32, NbMax_U32;
            Byte* pData_U8;

            if (mMultiThreadAware_B)
            {
                MidevelWin32.EnterCriticalSection(ref mCs_X);
            }
            pData_U8 = _pData;
            if (mNbElementInBuffer_U32 > 0)
            {
                NbMax_U32 = _pNbMax_U32;
                if (NbMax_U32 == 0)
                    NbMax_U32 = mNbElementInBuffer_U32;
                if (NbMax_U32 > mNbElementInBuffer_U32)
                    NbMax_U32 = mNbElementInBuffer_U32;
                // Snapshot reads leave the count unchanged, so the whole batch can be read again
                // after ReSync.
                if (mSnapshotMode_B == true)
                {
                    for (i_U32 = 0; i_U32 < NbMax_U32; i_U32++)
                    {
                        MidevelWin32.CopyMemory(_pData, mpData_T + mPopSnapshotIndex_U32 * mElementSize_U32, mElementSize_U32);
                        mPopSnapshotIndex_U32++;
                        if (mPopSnapshotIndex_U32 >= mNbElementInBuffer_U32)
                        {
                            mPopSnapshotIndex_U32 = 0;
                        }
                        _pData += mElementSize_U32;
                    }
                }
                else
                {
                    for (i_U32 = 0; i_U32 < NbMax_U32; i_U32++)
                    {
                        MidevelWin32.CopyMemory(_pData, mpData_T + mPopIndex_U32 * mElementSize_U32, mElementSize_U32);
                        mNbElementInBuffer_U32--;
                        mPopIndex_U32++;
                        if (mPopIndex_U32 >= mBufferCapacity_U32)
                        {
                            mPopIndex_U32 = 0;
                        }
                        _pData += mElementSize_U32;
                    }
                }
                Error_U32 = BOFERR_NO_ERROR;
            }
            else
            {
                Error_U32 = BOFERR_EMPTY;
                NbMax_U32 = 0;
            }
            if (Error_U32 == BOFERR_NO_ERROR)
            {
                DumpCircularBuffer("Pop(Buffer): ", _pNbMax_U32,pData_U8);
            }
            _pNbMax_U32 = NbMax_U32;
            if (mMultiThreadAware_B)
            {
                MidevelWin32.LeaveCriticalSection(ref mCs_X);
            }
            return Error_U32;
        }

        /// <summary>
        /// In snapshot mode with data, points the snapshot index at the _Index_U32-th oldest
        /// element, clamped to the newest; it always returns the count seen on entry. Example:
        /// capacity 8, push index 2, 5 held: the oldest slot is 2-5 = -3, wrapped to 5; index 1
        /// gives slot 6, and index 4 gives 9, wrapped to 1.
        /// </summary>
        public uint ReSync(uint _Index_U32)
        {
            uint LastElement_U32 = 0;
            int i_i;

            if (mMultiThreadAware_B) MidevelWin32.EnterCriticalSection(ref mCs_X);
            LastElement_U32 = mNbElementInBuffer_U32;
            if ((mSnapshotMode_B == true) && (mNbElementInBuffer_U32 != 0))
            {
            if (_Index_U32 >= mNbElementInBuffer_U32) _Index_U32 = mNbElementInBuffer_U32 - 1;
            // Signed arithmetic is used so that a push index smaller than the count shows up as a
            // negative value to wrap, instead of a large unsigned number.
            i_i = (int)(mPushIndex_U32 - LastElement_U32);
            if (i_i < 0) i_i = (int)(mBufferCapacity_U32 + i_i);
                mPopSnapshotIndex_U32 = (uint) i_i + _Index_U32;
            if (mPopSnapshotIndex_U32 >= mBufferCapacity_U32) mPopSnapshotIndex_U32 -= mBufferCapacity_U32;
            }
            if (mMultiThreadAware_B) MidevelWin32.LeaveCriticalSection(ref mCs_X);
            return LastElement_U32;
        }


    }
}
