using System;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Asynchronous event notifier
    /// Core interface
    /// </summary>
    public class EventNotifier
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected EventNotifier()
        {
        }

        #region Registration of native callbacks

        internal static void RegisterCallbacks()
        {
            MulticamGatewayCore.SetClipEventCallback(ClipEventCallback);
            MulticamGatewayCore.SetConnectionStatusEventCallback(ConnectionStatusEventCallback);
            MulticamGatewayCore.SetNetworkEventCallback(NetworkEventCallback);
        }

        /// Native callback declaration
        private static NativeMethods.EventCallback ClipEventCallback = OnClipEventCallback;

        /// Native callback declaration
        private static NativeMethods.EventCallback ConnectionStatusEventCallback = OnConnectionStatusEventCallback;

        /// Native callback declaration
        private static NativeMethods.EventCallback NetworkEventCallback = OnNetworkEventCallback;
        #endregion

        /// <summary>
        /// Event called when a clip event is received.
        /// </summary>
        public static event EventHandler<ClipEventArgs> ClipEvent;
        /// <summary>
        /// Calls all listeners of ClipEvent event
        /// </summary>
        /// <param name="message">JSON event description</param>
        private static void OnClipEventCallback(string message)
        {
            if (ClipEvent != null)
                ClipEvent(null, new ClipEventArgs(message));
        }

        /// <summary>
        /// Event called when a connection status event is received.
        /// </summary>
        public static event EventHandler<ConnectionStatusEventArgs> ConnectionStatusEvent;
        /// <summary>
        /// Calls all listeners of ConnectionStatusEvent event
        /// </summary>
        /// <param name="message">JSON event description</param>
        protected static void OnConnectionStatusEventCallback(string message)
        {
            if (ConnectionStatusEvent != null)
                ConnectionStatusEvent(null, new ConnectionStatusEventArgs(message));
        }

        /// <summary>
        /// Event called when a network status event is received.
        /// </summary>
        public static event EventHandler<NetworkEventArgs> NetworkEvent;
        /// <summary>
        /// Calls all listeners of NetworkEvent event
        /// </summary>
        /// <param name="message">JSON event description</param>
        private static void OnNetworkEventCallback(string message)
        {
            if (NetworkEvent != null)
                NetworkEvent(null, new NetworkEventArgs(message));
        }
    }
}
