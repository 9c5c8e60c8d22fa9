using System;
using System.Runtime.Serialization;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Base of the gateway's own errors: bad arguments, a manager that cannot start, a session in
    /// the wrong state.
    /// </summary>
    [Serializable]
    public class MulticamGatewayException : Exception
    {
        public MulticamGatewayException()
        {
        }

        public MulticamGatewayException(string message)
            : base(message)
        {
        }

        public MulticamGatewayException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected MulticamGatewayException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Thrown when the native library cannot be loaded or a native call reports a failure.
    /// </summary>
    [Serializable]
    public class MulticamGatewayNativeException : MulticamGatewayException
    {
        public MulticamGatewayNativeException(string message)
            : base(message)
        {
        }

        public MulticamGatewayNativeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
