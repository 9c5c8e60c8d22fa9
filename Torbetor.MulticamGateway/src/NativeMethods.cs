/*
 * Declares the P/Invoke entry points into one native library. Most calls return an int code of the
 * kind GetErrorMessage and IsErrorNotFound take, and the other string-returning calls report that
 * code through an out callStatus instead. Queries use cursor handles: an Open*Cursor call yields a
 * long, GetCount and the matching Read*Cursor page through it, and CloseCursor releases it. Clip
 * changes yield a long ticket, and three setters register a callback that receives a string.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Every import is internal, so only this assembly reaches the native library, and only the
    /// EventCallback delegate is public.
    /// </summary>
    public class NativeMethods
    {
        /// <summary>
        /// DllImport resolves this name on a method's first call, not when the class loads, so a
        /// missing library surfaces as an exception from that first call.
        /// </summary>
        private const string _nativeDllName = "MulticamGateway.ExtC.dll";

        /* Core API */

        /* Core API: Global Management */

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        internal static extern int Initialize([MarshalAs(UnmanagedType.LPStr)] string ipAddress, [MarshalAs(UnmanagedType.LPStr)] string logDirectory, int logLevel, bool useMock);

        /// <summary>
        /// No import here sets CallingConvention, so the default Winapi convention applies, which
        /// is StdCall on 32-bit Windows.
        /// </summary>
        [DllImport(_nativeDllName)]
        internal static extern int Terminate();

        /* Core API: Common */

        [DllImport(_nativeDllName)]
        internal static extern int CloseCursor(long cursor);

        [DllImport(_nativeDllName)]
        internal static extern int GetCount(long cursor, out int count);

        /// <summary>
        /// Plain bool parameters elsewhere marshal by default as a 4-byte Win32 BOOL, but this
        /// return is marshaled as one byte, so the native function must return a one-byte value.
        /// </summary>
        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        internal static extern bool IsErrorNotFound(int errorCode);

        /// <summary>
        /// A returned LPStr is copied into a managed string and the native buffer is then freed
        /// with CoTaskMemFree, so every string-returning import here needs a buffer the native side
        /// allocated with CoTaskMemAlloc.
        /// </summary>
        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetErrorMessage(int errorCode);

        /// <summary>
        /// The CA2101 suppressions answer the analyzer's request for an explicit CharSet; each
        /// string parameter is already marked LPStr, so it crosses as an ANSI string.
        /// </summary>
        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        internal static extern int DumpDatabase([MarshalAs(UnmanagedType.LPStr)] string filePath);

        /* Core API : Server Management */

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string DiscoverServers(out int callStatus);

        /// <summary>
        /// The handle written to sessionId is the value that the other session-based calls take,
        /// including the clip changes and the recorder lookups.
        /// </summary>
        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        internal static extern int OpenServerSession([MarshalAs(UnmanagedType.LPStr)] string serverMtpcAddress, int options, out long sessionId);

        [DllImport(_nativeDllName)]
        internal static extern int CloseServerSession(long sessionId);

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetVisibleServers(long sessionId, out int callStatus);

        [DllImport(_nativeDllName)]
        internal static extern int OpenServerCursor(out long cursor);

        /// <summary>
        /// ServerDatabase builds this query text by serializing its SQLQuery with Json.NET.
        /// </summary>
        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        internal static extern int OpenServerCursorWithQuery([MarshalAs(UnmanagedType.LPStr)] string queryJs, out long cursor);

        /// <summary>
        /// count is passed by reference so the native side can write back a changed value, while
        /// the page comes back as the returned string with its status in callStatus.
        /// </summary>
        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string ReadServerCursor(long cursor, int offset, ref int count, bool lazy, out int callStatus);

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetServerTimecodeLtc(long sessionId, out int callStatus);

        /* Core API : Clip Management */

        [DllImport(_nativeDllName)]
        internal static extern int OpenClipCursor(out long cursor);

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        internal static extern int OpenClipCursorWithQuery([MarshalAs(UnmanagedType.LPStr)] string queryJs, out long cursor);

        /// <summary>
        /// ReadClipCursor and ReadClipViewCursor follow the same paging contract as
        /// ReadServerCursor, and all cursor kinds share GetCount and CloseCursor.
        /// </summary>
        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string ReadClipCursor(long cursor, int offset, ref int count, bool lazy, out int callStatus);

        [DllImport(_nativeDllName)]
        internal static extern int OpenClipViewCursor(out long cursor);

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "0")]
        internal static extern int OpenClipViewCursorWithQuery([MarshalAs(UnmanagedType.LPStr)] string queryJs, out long cursor);

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string ReadClipViewCursor(long cursor, int offset, ref int count, bool lazy, out int callStatus);

        /// <summary>
        /// The clip-change calls hand back their ticket through an out long, the same type as the
        /// Ticket exposed by NetworkEventArgs.
        /// </summary>
        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "2")]
        internal static extern int UpdateClip(long sessionId, [MarshalAs(UnmanagedType.LPStr)] string clipJs, [MarshalAs(UnmanagedType.LPStr)] string updatedClipJs, out long ticket);

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "2")]
        internal static extern int CreateClip(long sessionId, [MarshalAs(UnmanagedType.LPStr)] string sourceClipJs, [MarshalAs(UnmanagedType.LPStr)] string newClipJs, out long ticket);

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "2")]
        internal static extern int DeleteClip(long sessionId, [MarshalAs(UnmanagedType.LPStr)] string clipJs, bool forceDelete, out long ticket);

        /// <summary>
        /// CopyMode, an enum, is passed as its underlying integer, so its values must match the
        /// native codes.
        /// </summary>
        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "2")]
        internal static extern int CopyClip(long sessionId, [MarshalAs(UnmanagedType.LPStr)] string sourceClipJs, [MarshalAs(UnmanagedType.LPStr)] string newClipJs, CopyMode copyMode, out long ticket);

        [DllImport(_nativeDllName)]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "1")]
        [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", MessageId = "2")]
        internal static extern int MoveClip(long sessionId, [MarshalAs(UnmanagedType.LPStr)] string sourceClipJs, [MarshalAs(UnmanagedType.LPStr)] string newClipJs, out long ticket);

        /* Core API : Export Management */

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetRecorderCollection(long sessionId, int sdtiNumber, out int callStatus);

        [DllImport(_nativeDllName)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetRecordingRangeCollection(long sessionId, int recorderNumber, bool usrTc, out int callStatus);

        /* Core API : Event Callbacks */

        [DllImport(_nativeDllName)]
        internal static extern int SetClipEventCallback(EventCallback clipEventCallback);

        [DllImport(_nativeDllName)]
        internal static extern int SetConnectionStatusEventCallback(EventCallback connectionStatusEventCallback);

        [DllImport(_nativeDllName)]
        internal static extern int SetNetworkEventCallback(EventCallback networkEventCallback);

        private NativeMethods() { }

        /// <summary>
        /// The function pointer the runtime builds from a delegate passed to a Set*EventCallback
        /// call stays valid only while that delegate is reachable, so the caller must keep a
        /// reference for as long as callbacks can arrive.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void EventCallback([MarshalAs(UnmanagedType.LPStr)] string jsonData);
    }
}
