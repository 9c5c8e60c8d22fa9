/*
 * Declares the operations a gateway caller provides. Initialize and Terminate bracket its use, and
 * sessions are opened and closed by id. Server, clip and clip-view data is read through long
 * cursor handles: an Open call yields a handle, Read and GetCount use it, and CloseCursor releases
 * it. Clip edits run against a session and return a long. Three setters register event callbacks.
 */
using System.Net;
using NLog;

namespace Torbetor.MulticamGateway
{
    internal interface IMulticamGatewayCaller
    {
        /// <summary>
        /// Takes the local address the caller binds or reports from.
        /// </summary>
        void Initialize(IPAddress localIPAddress);
        void Terminate();
        /// <summary>
        /// Takes a handle returned by any of the Open*Cursor methods.
        /// </summary>
        void CloseCursor(long cursor);
        int GetCount(long cursor);
        void DumpDatabase();
        string DiscoverServers();
        long OpenServerSession(string serverMtpcAddress, ConnectionOptions options);
        bool CloseServerSession(long sessionId);
        string GetVisibleServers(long sessionId);
        long OpenServerCursor();
        long OpenServerCursor(string queryJs);
        /// <summary>
        /// The count is passed by ref, so an implementation can write back a different number than
        /// the one requested.
        /// </summary>
        string ReadServerCursor(long cursor, int offset, ref int count, bool lazy);
        string GetServerTimecodeLtc(long sessionId);
        long OpenClipCursor();
        long OpenClipCursor(string queryJs);
        string ReadClipCursor(long cursor, int offset, ref int count, bool lazy);
        long OpenClipViewCursor();
        long OpenClipViewCursor(string queryJs);
        string ReadClipViewCursor(long cursor, int offset, ref int count, bool lazy);

        /// <summary>
        /// Each clip operation names the session it runs in; the string arguments describe the clip
        /// involved before and after the change.
        /// </summary>
        long UpdateClip(long sessionId, string clipJs, string updatedClipJs);
        long CreateClip(long sessionId, string sourceClipJs, string newClipJs);
        long DeleteClip(long sessionId, string clipJs, bool forceDelete);
        long CopyClip(long sessionId, string sourceClipJs, string newClipJs, CopyMode copyMode);
        long MoveClip(long sessionId, string sourceClipJs, string newClipJs);
        string GetRecorderCollection(long sessionId, int sdtiNumber);
        string GetRecordingRangeCollection(long sessionId, int recorderNumber, bool usrTc);
        /// <summary>
        /// The callback type comes from NativeMethods, so handlers must match that delegate's
        /// signature.
        /// </summary>
        void SetClipEventCallback(NativeMethods.EventCallback callback);
        void SetConnectionStatusEventCallback(NativeMethods.EventCallback callback);
        void SetNetworkEventCallback(NativeMethods.EventCallback callback);
    }
}
