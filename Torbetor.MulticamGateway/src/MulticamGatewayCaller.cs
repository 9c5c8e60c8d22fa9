/*
 * Wraps each native gateway function in a managed method that calls it through NativeMethods,
 * checks the integer status it reports and returns the out value or string the call produced. Each
 * public method follows the same path: call native, pass the status to HandleCallStatus, then
 * return the result. CloseServerSession differs in one way: it returns false for a status of -1
 * before any check. A DllNotFoundException or EntryPointNotFoundException from the call is
 * rethrown as MulticamGatewayNativeException. Initialize reads the log directory, log level and
 * mock flag from app settings into static fields before starting the native side, and DumpDatabase
 * rereads the log directory to place its output file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using NLog;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// The configuration fields are static, so Initialize on one instance changes the log
    /// directory, level and mock flag that later calls on every instance see.
    /// </summary>
    internal class MulticamGatewayCaller : IMulticamGatewayCaller
    {
        /// <summary>
        /// Message for the MulticamGatewayNativeException raised when the native library cannot be
        /// loaded; the original DllNotFoundException is kept as the inner exception.
        /// </summary>
        private const string _unableToLoadDll = "Unable to load native DLL";
        /// <summary>
        /// Message used when the library loads but the called function cannot be found in it
        /// (EntryPointNotFoundException), again with the original kept as the inner exception.
        /// </summary>
        private const string _missingEntryPoint = "Missing entry point in native DLL";

        //For legacy reasons default directory is /TORBETORLogs/MulticamGateway.Net
        private static string _logDirectory = "C:\\TORBETORLogs\\MulticamGateway.Net";

        /// <summary>
        /// Native log level passed to NativeMethods.Initialize; it stays 1 unless the
        /// MulticamGateway_LogLevel setting parses as an integer.
        /// </summary>
        private static int _logLevel = 1;

        //Default false for software release, true for unit test execution
        private static bool _useMock = false;

        /// <summary>
        /// Reference to logger
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        ///<inheritdoc/>
        public void Initialize(System.Net.IPAddress localIPAddress)
        {
            // Only the two native-loading exceptions are translated below; exceptions from
            // HandleCallStatus, configuration access or CreateDirectory pass through unchanged.
            try
            {
                // A null localIPAddress throws NullReferenceException here, before any setting is
                // read.
                string ipAddress = localIPAddress.ToString();

                //Get app.config default values
                _logDirectory = ConfigurationManager.AppSettings["LogDirectory"] ?? _logDirectory;
                int logLevel;
                // _logLevel is assigned only on a successful parse, so a missing or non-numeric
                // setting keeps the current value; for example "abc" leaves it at 1.
                if (int.TryParse(ConfigurationManager.AppSettings["MulticamGateway_LogLevel"], out logLevel))
                    _logLevel = logLevel;
                // bool.TryParse writes false to its out argument when parsing fails, so a missing
                // or unparsable MulticamGateway_UseMock setting sets _useMock to false even if an
                // earlier call had set it true; "True" and "true" both parse.
                bool.TryParse(ConfigurationManager.AppSettings["MulticamGateway_UseMock"], out _useMock);

                //ensure directory with defaulted path exists
                Directory.CreateDirectory(_logDirectory);

                // Logged before the native call, so the chosen address and mock flag are recorded
                // even when native initialization then fails.
                Logger.Info($"Initializing MulticamGateway using {ipAddress}, useMock = {_useMock}");

                // Receives the values settled above: either the app settings or, where those were
                // absent or unparsable, the field defaults.
                var status = NativeMethods.Initialize(ipAddress, _logDirectory, _logLevel, _useMock);

                // Any non-zero status throws, so Initialize returns normally only when the native
                // side reported 0.
                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                // The P/Invoke layer raises DllNotFoundException on a call when the native library
                // cannot be loaded; every method repeats this mapping.
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void Terminate()
        {
            try
            {
                // Termination is logged before the native call, so the log entry appears even when
                // the returned status then throws.
                Logger.Info("Terminating MulticamGateway...");

                int status = NativeMethods.Terminate();
                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void CloseCursor(long cursor)
        {
            try
            {
                // cursor is passed unchanged; it is the same 64-bit value that the Open*Cursor
                // methods return.
                int status = NativeMethods.CloseCursor(cursor);

                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public int GetCount(long cursor)
        {
            try
            {
                //count is an output parameter only
                int count = 0;

                // The native call assigns count through the out parameter, which overwrites the
                // initial 0.
                int status = NativeMethods.GetCount(cursor, out count);

                HandleCallStatus(status);

                // Reached only after a status of 0, so a failed call throws and never returns the
                // initial 0 as a count.
                return count;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void DumpDatabase()
        {
            try
            {
                //refresh log directory from config to update in case of config change
                _logDirectory = ConfigurationManager.AppSettings["LogDirectory"] ?? _logDirectory;

                // With no LogDirectory setting the file goes to the last used directory, for
                // example C:\TORBETORLogs\MulticamGateway.Net\MulticamGateway.Net.sqlite with the
                // default. The directory is not created here, unlike in Initialize.
                int status = NativeMethods.DumpDatabase(Path.Combine(_logDirectory, "MulticamGateway.Net.sqlite"));
                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string DiscoverServers()
        {
            try
            {
                // The native function returns the string directly and reports its status through
                // the out argument. The string therefore exists before the status is checked, and
                // it is dropped when the status is non-zero.
                var servers = NativeMethods.DiscoverServers(out int status);

                HandleCallStatus(status);

                return servers;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenServerSession(string serverMtpcAddress, ConnectionOptions options)
        {
            try
            {
                Int64 sessionId = 0;
                // ConnectionOptions is cast to its integer value for the native call. The session
                // id from the out parameter is the value that CloseServerSession,
                // GetVisibleServers, GetServerTimecodeLtc and the clip operations take.
                int status = NativeMethods.OpenServerSession(serverMtpcAddress, (int)options, out sessionId);

                HandleCallStatus(status);

                return sessionId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public bool CloseServerSession(Int64 sessionId)
        {
            try
            {
                int status = NativeMethods.CloseServerSession(sessionId);
                // A status of -1 gives false without an exception. A status of 0 gives true, and
                // any other value still throws through HandleCallStatus.
                if (status == -1)
                {
                    return false;
                }

                HandleCallStatus(status);
                return true;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string GetVisibleServers(Int64 sessionId)
        {
            try
            {
                // The string is returned only when the out status is 0; otherwise HandleCallStatus
                // throws and the string is discarded.
                var visibleServers = NativeMethods.GetVisibleServers(sessionId, out int status);

                HandleCallStatus(status);

                return visibleServers;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenServerCursor()
        {
            //handles error status internally

            try
            {
                Int64 cursor = 0;

                // The overload without a query calls OpenServerCursor; the queryJs overload calls
                // a separate WithQuery native function.
                int status = NativeMethods.OpenServerCursor(out cursor);

                HandleCallStatus(status);

                return cursor;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenServerCursor(string queryJs)
        {
            try
            {
                Int64 cursor = 0;
                // queryJs is forwarded as given to the native function; nothing here checks its
                // content.
                var status = NativeMethods.OpenServerCursorWithQuery(queryJs, out cursor);

                HandleCallStatus(status);

                return cursor;

            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string ReadServerCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy)
        {
            try
            {
                // count is passed by ref, so any value the native call writes back reaches the
                // caller's variable. offset and lazy are passed through unchanged.
                var jsonServers = NativeMethods.ReadServerCursor(cursor, offset, ref count, lazy, out int status);

                HandleCallStatus(status);

                return jsonServers;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string GetServerTimecodeLtc(Int64 sessionId)
        {
            try
            {
                // The timecode string comes straight from the native call once its status is 0.
                var timecode = NativeMethods.GetServerTimecodeLtc(sessionId, out int status);

                HandleCallStatus(status);

                return timecode;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }


        ///<inheritdoc/>
        public Int64 OpenClipCursor()
        {
            //Error status handled internally
            try
            {
                Int64 cursor = 0;
                // Follows the same pattern as OpenServerCursor: the handle comes from the out
                // argument and is returned only after a zero status.
                int status = NativeMethods.OpenClipCursor(out cursor);

                HandleCallStatus(status);

                return cursor;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenClipCursor(string queryJs)
        {
            try
            {
                Int64 cursor = 0;
                // Like the server variant, this passes queryJs unchanged to the WithQuery native
                // function.
                var status = NativeMethods.OpenClipCursorWithQuery(queryJs, out cursor);

                HandleCallStatus(status);

                return cursor;

            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string ReadClipCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy)
        {
            try
            {
                // count may be rewritten by the native call through the ref, exactly as in
                // ReadServerCursor.
                var jsonClips = NativeMethods.ReadClipCursor(cursor, offset, ref count, lazy, out int status);
                HandleCallStatus(status);
                return jsonClips;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenClipViewCursor()
        {
            //Error status handled internally
            try
            {
                Int64 cursor = 0;
                // The handle comes from the out argument and is returned only after a zero status.
                int status = NativeMethods.OpenClipViewCursor(out cursor);

                HandleCallStatus(status);

                return cursor;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 OpenClipViewCursor(string queryJs)
        {
            try
            {
                Int64 cursor = 0;
                // queryJs is forwarded unchanged to the native WithQuery function.
                var status = NativeMethods.OpenClipViewCursorWithQuery(queryJs, out cursor);

                HandleCallStatus(status);

                return cursor;

            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string ReadClipViewCursor(Int64 cursor, Int32 offset, ref Int32 count, bool lazy)
        {
            try
            {
                // The same ref handling of count applies as in the other Read*Cursor methods.
                var jsonClipViews = NativeMethods.ReadClipViewCursor(cursor, offset, ref count, lazy, out int status);
                HandleCallStatus(status);
                return jsonClipViews;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 UpdateClip(Int64 sessionId, string clipJs, string updatedClipJs)
        {
            try
            {
                Int64 operationId;
                // operationId needs no initial value because the out argument always assigns it.
                // The value returned is whatever the native call wrote there.
                int status = NativeMethods.UpdateClip(sessionId, clipJs, updatedClipJs, out operationId);

                HandleCallStatus(status);

                return operationId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 CreateClip(Int64 sessionId, string sourceClipJs, string newClipJs)
        {
            try
            {
                Int64 operationId;
                // Both JSON strings go to the native call unchanged; the out operationId is
                // returned only after a zero status.
                int status = NativeMethods.CreateClip(sessionId, sourceClipJs, newClipJs, out operationId);

                HandleCallStatus(status);

                return operationId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 DeleteClip(Int64 sessionId, string clipJs, bool forceDelete)
        {
            try
            {
                Int64 operationId;
                // forceDelete is passed as a bool alongside the clip JSON; the native side decides
                // how it is used.
                int status = NativeMethods.DeleteClip(sessionId, clipJs, forceDelete, out operationId);

                HandleCallStatus(status);

                return operationId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 CopyClip(Int64 sessionId, string sourceClipJs, string newClipJs, CopyMode copyMode)
        {
            try
            {
                Int64 operationId;
                // Unlike ConnectionOptions in OpenServerSession, copyMode is passed to the native
                // call as the enum itself, without an int cast.
                int status = NativeMethods.CopyClip(sessionId, sourceClipJs, newClipJs, copyMode, out operationId);

                HandleCallStatus(status);

                return operationId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public Int64 MoveClip(Int64 sessionId, string sourceClipJs, string newClipJs)
        {
            try
            {
                Int64 operationId;
                // The same shape as CreateClip: the session id and two JSON strings go in, and the
                // out operationId comes back after the status check.
                int status = NativeMethods.MoveClip(sessionId, sourceClipJs, newClipJs, out operationId);

                HandleCallStatus(status);

                return operationId;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string GetRecorderCollection(Int64 sessionId, Int32 sdtiNumber)
        {
            try
            {
                // sdtiNumber is forwarded unchanged; the result is the string returned by the
                // native call.
                var jsonRecorders = NativeMethods.GetRecorderCollection(sessionId, sdtiNumber, out int status);

                HandleCallStatus(status);

                return jsonRecorders;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public string GetRecordingRangeCollection(Int64 sessionId, Int32 recorderNumber, bool usrTc)
        {
            try
            {
                // recorderNumber and usrTc are passed through as given; the JSON string is
                // returned only after a zero status.
                var jsonRecordingRanges = NativeMethods.GetRecordingRangeCollection(sessionId, recorderNumber, usrTc, out int status);

                HandleCallStatus(status);

                return jsonRecordingRanges;
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void SetClipEventCallback(NativeMethods.EventCallback callback)
        {
            try
            {
                // The delegate is handed to the native side for registration; only the status of
                // that registration is checked here.
                int status = NativeMethods.SetClipEventCallback(callback);

                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void SetConnectionStatusEventCallback(NativeMethods.EventCallback callback)
        {
            try
            {
                // This uses the same registration pattern as SetClipEventCallback, with a
                // different native function.
                int status = NativeMethods.SetConnectionStatusEventCallback(callback);

                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        ///<inheritdoc/>
        public void SetNetworkEventCallback(NativeMethods.EventCallback callback)
        {
            try
            {
                // This uses the same registration pattern again; a non-zero status throws with
                // "SetNetworkEventCallback" as the member name.
                int status = NativeMethods.SetNetworkEventCallback(callback);

                HandleCallStatus(status);
            }
            catch (DllNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_unableToLoadDll, ex);
            }
            catch (EntryPointNotFoundException ex)
            {
                throw new MulticamGatewayNativeException(_missingEntryPoint, ex);
            }
        }

        /// <summary>
        /// [CallerMemberName] fills memberName with the calling method's name. For example, a
        /// failure in GetCount yields the message MulticamGatewayCore: call to "GetCount" failed:
        /// followed by the native error text. Status 0 returns, a status that
        /// NativeMethods.IsErrorNotFound accepts becomes ResourceNotFoundException, and every other
        /// value becomes MulticamGatewayNativeException.
        /// </summary>
        internal void HandleCallStatus(int status, [CallerMemberName] string memberName = null)
        {
            //Success
            if (status == 0)
            {
                return;
            }

            //Resource not found
            if (NativeMethods.IsErrorNotFound(status))
            {
                // Not-found is tested before the general error, so callers can catch
                // ResourceNotFoundException separately. Its message carries only the member name,
                // not the native error text.
                throw new ResourceNotFoundException($"Resource not found: call to \"{memberName}\"");
            }

            //Error
            var message = $"MulticamGatewayCore: call to \"{memberName}\" failed: {NativeMethods.GetErrorMessage(status)}";
            // Thrown without an inner exception; the text from GetErrorMessage is the only native
            // detail carried.
            throw new MulticamGatewayNativeException(message);
        }

    }
}
