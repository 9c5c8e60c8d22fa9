/*
 * Exposes the native gateway operations as static methods that forward, with the same arguments,
 * to one shared IMulticamGatewayCaller. The caller starts as a MulticamGatewayCaller, so by
 * default each call reaches the native library and its status checks. Assigning Caller replaces
 * the target for all later calls made through this class.
 */
using System;
using System.Net;
using Torbetor.MulticamGateway;
using NLog;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// The only state this class holds is the caller reference.
    /// </summary>
    internal class MulticamGatewayCore
    {
        /// <summary>
        /// Created by the static initializer when the class is first used; one instance serves
        /// every call in the process until Caller is reassigned.
        /// </summary>
        private static IMulticamGatewayCaller _caller = new MulticamGatewayCaller(); 

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it is used only
        /// through its static members.
        /// </summary>
        private MulticamGatewayCore()
        {
        }

        /// <summary>
        /// For testing purposes. This enables another type of MulticamGatewayCaller to be set.
        /// </summary>
        internal static IMulticamGatewayCaller Caller
        {
            get
            {
                return _caller;
            }
            // The new value takes effect for the next call made through this class, with no
            // locking. Assigning null makes each later forwarding call throw
            // NullReferenceException.
            set
            {
                _caller = value;
            }
        }

        // This actual code is in MulticamGatewayCaller.cs purely for convenience.

        internal static void Initialize(IPAddress localIPAddress) => Caller.Initialize(localIPAddress);

        /// <summary>
        /// Exceptions from the caller propagate unchanged, because none of these forwarding methods
        /// catch anything.
        /// </summary>
        internal static void Terminate() => Caller.Terminate();

        internal static void CloseCursor(Int64 cursor) => Caller.CloseCursor(cursor);

        internal static Int32 GetCount(Int64 cursor) => Caller.GetCount(cursor);

        internal static void DumpDatabase() => Caller.DumpDatabase();

        // Server related methods

        internal static string DiscoverServers() => Caller.DiscoverServers();

        internal static Int64 OpenServerSession(string serverMtpcAddress, ConnectionOptions options) =>
            Caller.OpenServerSession(serverMtpcAddress, options);

        /// <summary>
        /// The caller's result is returned unchanged; with the default caller, false comes from a
        /// native status of -1 rather than from an exception.
        /// </summary>
        internal static bool CloseServerSession(Int64 sessionId) => Caller.CloseServerSession(sessionId);

        internal static string GetVisibleServers(Int64 sessionId) => Caller.GetVisibleServers(sessionId);

        internal static Int64 OpenServerCursor() => Caller.OpenServerCursor();
        internal static Int64 OpenServerCursor(string queryJs) => Caller.OpenServerCursor(queryJs);
        /// <summary>
        /// ref count is forwarded by reference, so whatever the caller writes to it reaches the
        /// original variable.
        /// </summary>
        internal static string ReadServerCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy) => Caller.ReadServerCursor(cursor, offset, ref count, lazy);

        internal static string GetServerTimecodeLtc(Int64 sessionId) => Caller.GetServerTimecodeLtc(sessionId);

        // Clip related methods

        internal static Int64 OpenClipCursor() => Caller.OpenClipCursor();
        internal static Int64 OpenClipCursor(string queryJs) => Caller.OpenClipCursor(queryJs);
        internal static string ReadClipCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy) => Caller.ReadClipCursor(cursor, offset, ref count, lazy);

        // ClipView related methods

        internal static Int64 OpenClipViewCursor() => Caller.OpenClipViewCursor();
        internal static Int64 OpenClipViewCursor(string queryJs) => Caller.OpenClipViewCursor(queryJs);
        internal static string ReadClipViewCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy) => Caller.ReadClipViewCursor(cursor, offset, ref count, lazy);

        /// <summary>
        /// Each clip operation returns the caller's operation id unchanged.
        /// </summary>
        internal static Int64 UpdateClip(Int64 sessionId, string clipJs, string updatedClipJs) => Caller.UpdateClip(sessionId, clipJs, updatedClipJs);
        internal static Int64 CreateClip(Int64 sessionId, string sourceClipJs, string newClipJs) => Caller.CreateClip(sessionId, sourceClipJs, newClipJs);
        internal static Int64 DeleteClip(Int64 sessionId, string clipJs, bool forceDelete) => Caller.DeleteClip(sessionId, clipJs, forceDelete);
        internal static Int64 CopyClip(Int64 sessionId, string sourceClipJs, string newClipJs, CopyMode copyMode) => Caller.CopyClip(sessionId, sourceClipJs, newClipJs, copyMode);
        internal static Int64 MoveClip(Int64 sessionId, string sourceClipJs, string newClipJs) => Caller.MoveClip(sessionId, sourceClipJs, newClipJs);

        internal static string GetRecorderCollection(Int64 sessionId, Int32 sdtiNumber) => Caller.GetRecorderCollection(sessionId, sdtiNumber);

        internal static string GetRecordingRangeCollection(Int64 sessionId, Int32 recorderNumber, bool usrTc) => Caller.GetRecordingRangeCollection(sessionId, recorderNumber, usrTc);

        /// <summary>
        /// Callbacks are passed through as given; registration and its status check happen in the
        /// caller.
        /// </summary>
        internal static void SetClipEventCallback(NativeMethods.EventCallback callback) => Caller.SetClipEventCallback(callback);
        internal static void SetConnectionStatusEventCallback(NativeMethods.EventCallback callback) => Caller.SetConnectionStatusEventCallback(callback);
        internal static void SetNetworkEventCallback(NativeMethods.EventCallback callback) => Caller.SetNetworkEventCallback(callback);
    }
}
