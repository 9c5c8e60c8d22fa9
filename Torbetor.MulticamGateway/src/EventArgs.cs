using System;
using Torbetor.MulticamGateway.Dto;
using Newtonsoft.Json;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Represents a generic MulticamGateway event
    /// </summary>
    public abstract class MulticamGatewayEventArgs : EventArgs
    {
        /// <summary>
        /// Event notification identifier
        /// </summary>
        public enum NotificationType
        {
            Unknown = 0,
            Connection,
            Clip,
            Playlist,
            PlaylistElement,
            Player,
            Recorder,
            PlayerState,
            RecorderState,
            ControllerChange,
            Timeline,
            Network,
            LSMAssociationChange,
            LSMRemoteStateChange,
            OperationConfigChange,
            PendingClip,
            Max
        }

        public enum CommandStatus
        {
            Successful = 0,
            PartiallySuccessful,
            Failed
        }

        /// <summary>
        /// Async request ticket number or event sequence number
        /// </summary>
        public abstract long Ticket { get; }

        /// <summary>
        /// Event type
        /// </summary>
        public abstract NotificationType NotifType { get; }

        /// <summary>
        /// Error message
        /// </summary>
        public abstract string Error { get; }

        /// <summary>
        /// Command status
        /// </summary>
        public abstract CommandStatus CmdStatus { get; }
    }

    /// <summary>
    /// Represents a clip event
    /// </summary>
    public class ClipEventArgs : MulticamGatewayEventArgs
    {
        /// <summary>
        /// Constructor
        /// Should never be called from public API
        /// </summary>
        /// <param name="jsonMessage">underlying object for the event</param>
        public ClipEventArgs(string jsonMessage)
        {
            EventData = JsonConvert.DeserializeObject<ClipEventDto>(jsonMessage);
        }

        /// <summary>
        /// Async request ticket number or event sequence number
        /// </summary>
        public override long Ticket { get { return EventData.Ticket; } }

        /// <summary>
        /// Event type
        /// </summary>
        public override NotificationType NotifType { get { return (NotificationType)EventData.NotificationType;} }

        /// <summary>
        /// Error message
        /// </summary>
        public override string Error { get { return EventData.Error; } }

        /// <summary>
        /// Command status
        /// </summary>
        public override CommandStatus CmdStatus { get { return (CommandStatus)EventData.Status; } }

        /// <summary>
        /// Clip notification type
        /// </summary>
        public ClipEventType EventType { get { return (ClipEventType)EventData.EventType; } }

        /// <summary>
        /// Clip(s) on which the event was raised
        /// </summary>
        public ClipDto Clip { get { return EventData.Clip; } }

        /// <summary>
        /// Clip that replaces Clip on which the event was raised (valid only for ClipEventType.ClipReplaced)
        /// </summary>
        public ClipDto NewClip { get { return EventData.NewClip; } }

        /// <summary>
        /// Information about server on which the event was raised (if known)
        /// </summary>
        public ServerDto Server { get { return EventData.Server; } }

        private ClipEventDto EventData { get; set; }
    }

    /// <summary>
    /// Cursor for clip resources. Clips are ordered as follows
    /// - clips that are not associated with an LSM
    /// - clips associated with LSM in increasing LSM numbers
    /// </summary>
    public class ClipView : AbstractDatabase
    {
        /// <summary>
        /// Create a cursor on the list of clips and clip events.
        /// </summary>
        public ClipView()
        {
            long cursor_id = MulticamGatewayCore.OpenClipViewCursor();

            Cursor = new DatabaseCursor(cursor_id);
        }

        /// <summary>
        /// Create a cursor on the list of clips and clip events that match a criteria.
        /// </summary>
        /// <remarks>
        /// The type of comparison can be selected from a predefined list.
        /// </remarks>
        public ClipView(SQLQuery query)
        {
            string query_json = JsonConvert.SerializeObject(query);

            long cursor_id = MulticamGatewayCore.OpenClipViewCursor(query_json);

            Cursor = new DatabaseCursor(cursor_id);
        }

        /// <summary>
        /// Read 'count' elements from a database cursor starting at position 'offset'.
        /// </summary>
        /// <param name="offset">Offset in cursor list where the read should start</param>
        /// <param name="count">Number of clips elements to read (count should be positive, from 1 to value. a value of 0 can not be used)</param>
        /// <remarks>
        /// On output count will contains the number of elements actually read.
        /// On output count is negative if offset+count > number of clips.
        /// </remarks>
        public override string Read(int offset, ref int count)
        {
            ValidateReadArgs(offset, count);
            return MulticamGatewayCore.ReadClipViewCursor(Cursor.Cursor, offset, ref count, true);
        }
    }

    /// <summary>
    /// Represents a connection status event
    /// </summary>
    public class ConnectionStatusEventArgs : MulticamGatewayEventArgs
    {
        /// <summary>
        /// Constructor
        /// Should never be called from public API
        /// </summary>
        /// <param name="jsonMessage">underlying object for the event</param>
        public ConnectionStatusEventArgs(string jsonMessage)
        {
            EventData = JsonConvert.DeserializeObject<ConnectionStatusEventDto>(jsonMessage);
        }

        /// <summary>
        /// Ticket number or event sequence number
        /// </summary>
        public override long Ticket { get { return EventData.Ticket; } }

        /// <summary>
        /// Event type
        /// </summary>
        public override NotificationType NotifType { get { return (NotificationType)EventData.NotificationType; } }

        /// <summary>
        /// Error message
        /// </summary>
        public override string Error { get { return EventData.Error; } }

        /// <summary>
        /// Command status
        /// </summary>
        public override CommandStatus CmdStatus { get { return (CommandStatus)EventData.Status; } }

        /// <summary>
        /// Connection status (CONNECTED or DISCONNECTED)
        /// </summary>
        public ConnectionStatus ConnectStatus { get { return (ConnectionStatus)EventData.EventType; } }

        /// <summary>
        /// Server concerned by the connection event
        /// </summary>
        public ServerDto Server { get { return EventData.Server; } }

        private ConnectionStatusEventDto EventData { get; set; }
    }
}
