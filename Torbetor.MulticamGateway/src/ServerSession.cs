/*
 * Wraps one core server session, identified by Id, and tracks its connection status plus the
 * serial and SDTI numbers reported once it synchronizes. Every query and clip method forwards Id
 * to MulticamGatewayCore. The manager creates the session, which opens at once, and feeds it
 * status events through UpdateConnectionStatus. After a drop it calls Connect again, and it
 * disposes the session, which closes the core session unless the status is Disconnected.
 */
using System;
using System.Net;

namespace Torbetor.MulticamGateway
{
    internal class ServerSession : IDisposable
    {
        bool _disposed;

        public ServerSession(IPAddress address, ConnectionOptions options)
        {
            ConnectOptions = options;
            MtpcAddress = address;
            Connect();
        }

        public long Id { get; private set; }
        public IPAddress MtpcAddress { get; private set; }
        public ConnectionOptions ConnectOptions { get; private set; }
        public ConnectionStatus ConnectStatus { get; private set; }

        public int SerialNumber { get; private set; }
        public int SDTINumber { get; private set; }

        /// <summary>
        /// Allowed only while Disconnected. A new session reaches this from its constructor with
        /// its status at the initial value. Status becomes Connecting before the open call (back to
        /// Disconnected if it throws), and each call replaces Id with the newly opened session.
        /// SDTINumber is reset to -1 so recorder queries fail until the next Synchronized event.
        /// </summary>
        public void Connect()
        {
            if (ConnectStatus != ConnectionStatus.Disconnected)
                throw new MulticamGatewayException(String.Format("Connect: invalid session state: {0}, status: {1}", MtpcAddress, ConnectStatus));

            ConnectStatus = ConnectionStatus.Connecting;
            try
            {
                Id = MulticamGatewayCore.OpenServerSession(MtpcAddress.ToString(), ConnectOptions);
            }
            catch
            {
                ConnectStatus = ConnectionStatus.Disconnected;
                throw;
            }
            SDTINumber = -1;
        }

        /// <summary>
        /// Serial and SDTI numbers are taken only on Synchronized; any other status keeps the
        /// previous values.
        /// </summary>
        public void UpdateConnectionStatus(ConnectionStatusEventArgs e)
        {
            ConnectStatus = e.ConnectStatus;
            if (e.ConnectStatus == ConnectionStatus.Synchronized)
            {
                SerialNumber = e.Server.SerialNumber;
                SDTINumber = e.Server.SDTINumber;
            }
        }

        public string GetVisibleServers()
        {
            return MulticamGatewayCore.GetVisibleServers(Id);
        }

        public string GetServerTimecodeLtc()
        {
            return MulticamGatewayCore.GetServerTimecodeLtc(Id);
        }

        public string GetRecorderCollection()
        {
            // -1 means no Synchronized event has arrived since the last Connect.
            if (SDTINumber == -1)
                throw new ResourceNotAvailableException("Server session is not synchronized!");

            return MulticamGatewayCore.GetRecorderCollection(Id, SDTINumber);
        }

        public string GetRecordingRangeCollection(int recorderNumber, bool usrTc)
        {
            return MulticamGatewayCore.GetRecordingRangeCollection(Id, recorderNumber, usrTc);
        }

        public long UpdateClip(string clipJs, string updatedClipJs)
        {
            return MulticamGatewayCore.UpdateClip(Id, clipJs, updatedClipJs);
        }

        public long CreateClip(string sourceClipJs, string newClipJs)
        {
            return  MulticamGatewayCore.CreateClip(Id, sourceClipJs, newClipJs);
        }

        public long DeleteClip(string clipJs, bool forceDelete)
        {
            return MulticamGatewayCore.DeleteClip(Id, clipJs, forceDelete);
        }

        public long CopyClip(string sourceClipJs, string newClipJs, CopyMode copyMode)
        {
            return MulticamGatewayCore.CopyClip(Id, sourceClipJs, newClipJs, copyMode);
        }

        public long MoveClip(string sourceClipJs, string newClipJs)
        {
            return MulticamGatewayCore.MoveClip(Id, sourceClipJs, newClipJs);
        }
             
        ~ServerSession()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Skips closing the core session once the status is Disconnected. It runs from both
        /// Dispose() and the finalizer, and _disposed keeps it to a single pass.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (ConnectStatus != ConnectionStatus.Disconnected)
                MulticamGatewayCore.CloseServerSession(Id);

            _disposed = true;
        }
    }
}
