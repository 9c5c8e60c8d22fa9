using System.Text;

namespace Torbetor.MulticamGateway
{
    /// <summary>
    /// Basic configuration operation to use Multicam Gateway Managed
    /// </summary>
    public class EnvironmentConfig
    {
        /// Constructor
        private EnvironmentConfig()
        {
        }

        /// <summary>
        /// Character encoding used to read string returned by MulticamGateway
        /// </summary>
        public static Encoding TextEncoding { get { return Encoding.ASCII; } }
    }
}
