using System.Collections.Generic;
using System.Net;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using XNetMonitorDLL.TorbetorXserver;

namespace TalraVio.Snmp.ServerDataTool
{
    /// <summary>
    /// Information of a server read from its SNMP agent (UDP 161, community "public").
    /// </summary>
    public class ServerData
    {
        private const int SnmpPort = 161;
        private const int TimeoutMs = 2000;

        private readonly IPEndPoint _agent;
        private readonly VersionCode _version;

        public ServerData(IPAddress serverIPAddress, VersionCode version)
        {
            _agent = new IPEndPoint(serverIPAddress, SnmpPort);
            _version = version;
        }

        /// <summary>
        /// The facility name the server's agent gives (MIB_XSERVER.FacilityName); empty when no agent answers.
        /// </summary>
        public string FacilityName => Get(MIB_XSERVER.FacilityName);

        private string Get(string oid)
        {
            try
            {
                IList<Variable> result = Messenger.Get(_version, _agent, new OctetString("public"),
                    new List<Variable> { new Variable(new ObjectIdentifier(oid)) }, TimeoutMs);
                return result[0].Data.ToString();
            }
            catch (TimeoutException)
            {
                return string.Empty;
            }
        }
    }
}
