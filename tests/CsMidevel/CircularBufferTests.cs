/*
 * Exercises a ring buffer of four-byte ints through its status-code API. Each case builds one with
 * NewBuffer, moves values in and out by address through Push, Pop or the batch calls, checks the
 * counters, and ends with Delete. The cases cover ordering with peek and skip, empty and full
 * refusals, partial batches, overwrite mode, snapshot reads with ReSync, and a producer thread and
 * a consumer thread sharing one buffer.
 */
using System.Threading;
using CsMidevel.MidevelCircularBuffer;
using Xunit;

namespace VGAViewer.Tests.CsMidevel
{
    // The ring buffer of 4-byte elements; the lock is the kernel32 stand-in's critical section.
    public unsafe class CircularBufferTests
    {
        /// <summary>
        /// ElementSize_U32 is 4 so that each element holds exactly one int. The constructor reports
        /// its status through the ref parameter's ErrorCode_U32, which is why it is asserted right
        /// after construction.
        /// </summary>
        private static MidevelCircularBuffer NewBuffer(uint capacity, bool snapshot = false, bool multiThread = true, bool overwrite = false)
        {
            var param = new MidevelCircularBuffer.BOFCIRCULARBUFFERPARAM(0)
            {
                NbMaxElement_U32 = capacity, ElementSize_U32 = 4, SnapshotMode_B = snapshot, MultiThreadAware_B = multiThread, Overwrite_B = overwrite
            };
            var buffer = new MidevelCircularBuffer(ref param);
            Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, param.ErrorCode_U32);
            return buffer;
        }

        /// <summary>
        /// Passes the address of the local copy, so the buffer copies four bytes from the stack.
        /// The status is returned for the caller to check.
        /// </summary>
        private static uint Push(MidevelCircularBuffer buffer, int value) { return buffer.Push((byte*)&value); }

        private static int Pop(MidevelCircularBuffer buffer)
        {
            // The helper asserts success, so it only suits places where an element must be there.
            // The -1 can only show up in a failure message.
            int value = -1;
            Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.Pop((byte*)&value));
            return value;
        }

        [Fact]
        public void ElementsComeOutInOrderAcrossTheWrap()
        {
            MidevelCircularBuffer buffer = NewBuffer(4);
            Push(buffer, 1); Push(buffer, 2); Push(buffer, 3);
            int peeked = 0;

            // Peek returns the oldest element, 1, and leaves it in place, so Pop still returns 1.
            // Skip then drops 2 without copying it out, leaving only 3.
            Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.Peek((byte*)&peeked));
            Assert.Equal(1, peeked);
            Assert.Equal(1, Pop(buffer));
            Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.Skip());
            int[] more = { 4, 5 };
            uint count = 2;
            // PushBuffer takes a count in and gives back how many were stored. 4 and 5 both fit
            // beside 3, and then 6 takes the last free element, as the free count of 0 and the
            // high-water mark of 4 confirm.
            fixed (int* p = more) Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.PushBuffer(ref count, (byte*)p));
            Assert.Equal(2u, count);
            Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, Push(buffer, 6));
            Assert.Equal(4u, buffer.GetNbElement());
            Assert.Equal(0u, buffer.GetNbFreeElement());
            Assert.Equal(4u, buffer.GetMaxLevel());

            int[] all = new int[4];
            count = 0;
            // A count of 0 asks for everything stored. It comes back as 4, with 3, 4, 5, 6 still
            // in push order after the positions have gone round the ring.
            fixed (int* p = all) Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.PopBuffer(ref count, (byte*)p));
            Assert.Equal(4u, count);
            Assert.Equal(new[] { 3, 4, 5, 6 }, all);
            Assert.True(buffer.IsEmpty());
            buffer.Delete();
        }

        [Fact]
        public void AFullBufferRefusesAndAnEmptyOneHasNothing()
        {
            MidevelCircularBuffer buffer = NewBuffer(2);
            int value = 0;
            uint count = 0;

            Assert.Equal(MidevelCircularBuffer.BOFERR_EMPTY, buffer.Pop((byte*)&value));
            Assert.Equal(MidevelCircularBuffer.BOFERR_EMPTY, buffer.Peek((byte*)&value));
            Assert.Equal(MidevelCircularBuffer.BOFERR_EMPTY, buffer.Skip());
            Assert.Equal(MidevelCircularBuffer.BOFERR_EMPTY, buffer.PopBuffer(ref count, (byte*)&value));
            Push(buffer, 7); Push(buffer, 8);
            Assert.False(buffer.IsBufferOverflow());
            // With both elements taken, the third push is refused and sets the overflow flag.
            // Reading the flag clears it, and 7 is still the oldest element because 9 was never
            // stored.
            Assert.Equal(MidevelCircularBuffer.BOFERR_FULL, Push(buffer, 9));
            Assert.True(buffer.IsBufferOverflow());
            Assert.False(buffer.IsBufferOverflow());
            Assert.Equal(7, Pop(buffer));
            buffer.Reset();
            Assert.True(buffer.IsEmpty());
            Assert.Equal(0u, buffer.GetMaxLevel());
            buffer.Delete();
        }

        [Fact]
        public void ABatchFillsTheFreeSpaceToTheLastSlot()
        {
            MidevelCircularBuffer buffer = NewBuffer(4);
            Push(buffer, 1);
            int[] more = { 2, 3, 4, 5 };
            uint count = 4;

            // Only three elements are free, so 2, 3 and 4 are stored and count becomes 3, with no
            // error returned. The 5 is dropped.
            fixed (int* p = more) Assert.Equal(MidevelCircularBuffer.BOFERR_NO_ERROR, buffer.PushBuffer(ref count, (byte*)p));
            Assert.Equal(3u, count);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { Pop(buffer), Pop(buffer), Pop(buffer), Pop(buffer) });
            buffer.Delete();
        }

        [Fact]
        public void AnOverwritingPushDropsTheOldestElement()
        {
            MidevelCircularBuffer buffer = NewBuffer(3, overwrite: true);
            // The fourth push into a buffer of three displaces the oldest value, 1, instead of
            // being refused.
            Push(buffer, 1); Push(buffer, 2); Push(buffer, 3); Push(buffer, 4);

            Assert.Equal(new[] { 2, 3, 4 }, new[] { Pop(buffer), Pop(buffer), Pop(buffer) });
            buffer.Delete();
        }

        [Fact]
        public void SnapshotReadsCycleWithoutRemovingAndReSyncRepositions()
        {
            MidevelCircularBuffer buffer = NewBuffer(4, snapshot: true);
            Push(buffer, 10); Push(buffer, 20); Push(buffer, 30);

            // Snapshot reads do not remove anything: after 30 the read position comes back round
            // to 10, and the count stays 3.
            Assert.Equal(new[] { 10, 20, 30, 10 }, new[] { Pop(buffer), Pop(buffer), Pop(buffer), Pop(buffer) });
            Assert.Equal(3u, buffer.GetNbElement());
            // ReSync(2) moves the read position to the third element, so the next read is 30.
            Assert.Equal(3u, buffer.ReSync(2));
            Assert.Equal(30, Pop(buffer));
            buffer.Delete();
        }

        [Fact]
        public void TwoThreadsShareTheBufferThroughItsLock()
        {
            const int total = 20000;
            MidevelCircularBuffer buffer = NewBuffer(16);
            var producer = new Thread(() =>
            {
                // A refused push is retried after yielding, so all 20000 values go in although
                // only 16 fit at a time.
                for (int i = 1; i <= total; i++)
                {
                    while (Push(buffer, i) != MidevelCircularBuffer.BOFERR_NO_ERROR) Thread.Yield();
                }
            });
            producer.Start();

            int expected = 1;
            while (expected <= total)
            {
                int value = 0;
                // A bare Pop is used instead of the asserting helper because an empty buffer is
                // expected here. Each value that does come out must be the next in sequence.
                if (buffer.Pop((byte*)&value) == MidevelCircularBuffer.BOFERR_NO_ERROR)
                {
                    Assert.Equal(expected++, value);
                }
            }
            producer.Join();
            Assert.True(buffer.IsEmpty());
            buffer.Delete();
        }
    }
}
