using System;

namespace TalraVio.Console
{
    /// <summary>
    /// Console Status
    /// </summary>
    public enum ConsoleStatus
    {
        /// <summary>
        /// Code not understood
        /// </summary>
        Unknown,
        /// <summary>
        /// Not connected
        /// </summary>
        Disconnected,
        /// <summary>
        /// Service Running
        /// </summary>
        Running,
        /// <summary>
        /// Service Stopped
        /// </summary>
        Stopped,
        /// <summary>
        /// Error Detected
        /// </summary>
        ErrorDetected
    }
}
