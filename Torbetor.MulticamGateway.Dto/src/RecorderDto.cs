/*
 * A serializable record for one recorder channel, giving its name, channel type and number, and
 * its UmId and LsmId strings.
 */
using System;

namespace Torbetor.MulticamGateway.Dto
{
    [Serializable]
    public class RecorderDto
    {
        public String Name { get; set; }
        public String ChannelType { get; set; }
        public Int32 ChannelNumber { get; set; }
        public String UmId { get; set; }
        public String LsmId { get; set; }
    }
}
