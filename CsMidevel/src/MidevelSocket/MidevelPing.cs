/*
 * Sends one asynchronous ICMP echo at a time through a single Ping object and reports the outcome
 * through a ManualResetEvent and read-only properties. SendPingRequest refuses to start while a
 * request is pending. The completion callback stores the reply and status, builds a text summary,
 * clears the pending flag and sets the event.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;

namespace CsMidevel.MidevelSocket
{
public class MidevelPing
{
    //
    // Private Field(s)
    //
    IPStatus mPingStatus_E;
    Ping mPing_O                 = null;
    byte[] mpPingBuffer_U8       = null;
    PingOptions mPingOption_O    = null;
    string mpPingReply_c         = "";
    /// <summary>
    /// Created non-signaled and set by every completion. This class never resets it, so after the
    /// first ping a caller that waits on PingEvent for a later ping must reset it first.
    /// </summary>
    ManualResetEvent mWaiter_O   = null;
    PingReply mPingReply_O       = null;
    bool mPingPending_B          = false;



    //
    // Public Constructor/Destructor
    //
    public MidevelPing(UInt32 _PacketSize_U32)
    {
        try
        {
            mWaiter_O                        = new ManualResetEvent(false);
            mPing_O                          = new Ping();
            mPing_O.PingCompleted           += new PingCompletedEventHandler(PingCompletedCallback);
            mpPingBuffer_U8                  = new byte[_PacketSize_U32];
            // Every request uses a TTL of 64, sets the don't-fragment flag, and carries the
            // zero-filled buffer of the requested size.
            mPingOption_O                    = new PingOptions(64, true);
            mpPingReply_c                    = "";
            // Stays TimedOut until the first completion overwrites it.
            mPingStatus_E                    = IPStatus.TimedOut;
            mPingReply_O                     = null;
        }
        catch
        {
        }
    }

    //
    // Destructor
    //
    ~MidevelPing()
    {
        Delete();
    }


    //
    // Public Method(s)
    //
    public void Delete()
    {
    }

    public ManualResetEvent PingEvent
    {
        get
        {
            return mWaiter_O;
        }
    }

    public IPStatus PingStatus
    {
        get
        {
            return mPingStatus_E;
        }
    }

    public PingReply PingReply
    {
        get
        {
            return mPingReply_O;
        }
    }

    public bool SendPingRequest(string _pTarget_c, UInt32 _TimeOut_U32)
    {
        bool _Ret_B = false;
        try
        {
            if (!mPingPending_B)
            {
                mPingPending_B         = true;
                mpPingReply_c          = "";
                mPingReply_O           = null;
                // The event is passed as user state, and the completion callback sets it from
                // there.
                mPing_O.SendAsync(_pTarget_c, (int)_TimeOut_U32, mpPingBuffer_U8, mPingOption_O, mWaiter_O);
                _Ret_B                = true;
            }
        }
        catch
        {
            // No request was started, so none is pending.
            mPingPending_B         = false;
        }
        return _Ret_B;
    }

    public void PingCompletedCallback(System.Object _Sender_O, PingCompletedEventArgs _e_O)
    {
        // Reply is null when the request failed or was cancelled. The status then becomes Unknown
        // and the text keeps its previous value.
        mPingReply_O           = _e_O.Reply;

        if (mPingReply_O != null)
        {
            mPingStatus_E      = mPingReply_O.Status;
            if (mPingStatus_E == IPStatus.Success)
            {
                // An IPv6 reply has no options, which leaves its TTL and don't-fragment blank.
                mpPingReply_c    = String.Format("Address: {0}\r\nRoundTrip time: {1}\r\nTime to live: {2}\r\nDon't fragment: {3}\r\nBuffer size: {4}\r\n", mPingReply_O.Address.ToString(), mPingReply_O.RoundtripTime, mPingReply_O.Options?.Ttl, mPingReply_O.Options?.DontFragment, mPingReply_O.Buffer.Length);
            }
            else
            {
                mpPingReply_c    = mPingReply_O.Status.ToString();
            }
        }
        else
        {
            mPingStatus_E      = IPStatus.Unknown;
        }
        // Cleared before the event is set, so a caller woken by it can send the next request.
        mPingPending_B           = false;
        ((ManualResetEvent)_e_O.UserState).Set();
    }
}
}
