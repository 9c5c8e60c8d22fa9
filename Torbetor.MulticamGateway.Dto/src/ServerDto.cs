/*
 * A serializable description of one server: its object and serial numbers, SDTI number, name,
 * three IP addresses, type and configuration labels, several version strings and its video
 * standard. Addresses and versions are plain strings, so nothing here parses or checks them.
 */
using System;

namespace Torbetor.MulticamGateway.Dto
{
    [Serializable]
    public class ServerDto
    {
        public long ObjectId { get; set; }
        public Int32 SerialNumber { get; set; }
        public Int32 SDTINumber { get; set; }
        public string ServerName { get; set; }
        public string MtpcIpAddress { get; set; }
        public string Gbe1IpAddress { get; set; }
        public string Gbe2IpAddress { get; set; }
        public string Type { get; set; }
        public string NetMachineType { get; set; }
        public string BaseConfig { get; set; }
        public string Version { get; set; }
        public string MulticamVersion { get; set; }
        public string UCodeVersion { get; set; }
        public string VideoStandard { get; set; }
    }
}
