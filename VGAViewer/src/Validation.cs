/*
 * Checks the parameters that the viewer needs before it connects: the local IP and the first
 * server's IP must be IPv4 addresses written as four numbers, and a user name must be given.
 * It stands directly in namespace VGAViewer, as System.Windows.Controls.Validation would hide it
 * in an imported namespace.
 */
using System.Net;
using System.Net.Sockets;

namespace VGAViewer
{
    public static class Validation
    {
        public static bool CheckAllParameter(string localIp, string serverIp, string user)
        {
            return IsIpAddress(localIp) && IsIpAddress(serverIp) && !string.IsNullOrWhiteSpace(user);
        }

        /// <summary>
        /// IPAddress.TryParse alone also takes short forms such as "10.1"; a dotted quad is required.
        /// </summary>
        public static bool IsIpAddress(string ip)
        {
            return ip != null && ip.Split('.').Length == 4 && IPAddress.TryParse(ip, out IPAddress address) && address.AddressFamily == AddressFamily.InterNetwork;
        }
    }
}
