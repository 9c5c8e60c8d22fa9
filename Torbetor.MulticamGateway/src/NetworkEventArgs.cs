/*
 * Wraps a network event given as JSON: the constructor deserializes it once with Json.NET into a
 * private DTO, and every property reads from that DTO, casting numeric codes to the shared enums.
 */
using System;
using Torbetor.MulticamGateway.Dto;
using Newtonsoft.Json;

namespace Torbetor.MulticamGateway
{
    public class NetworkEventArgs : MulticamGatewayEventArgs
    {
        public NetworkEventArgs(string jsonMessage)
        {
            EventData = JsonConvert.DeserializeObject<NetworkEventDto>(jsonMessage);
        }

        public override Int64 Ticket => EventData.Ticket;

        public override MulticamGatewayEventArgs.NotificationType NotifType => (MulticamGatewayEventArgs.NotificationType) EventData.NotificationType;

        public override String Error => EventData.Error;

        public override MulticamGatewayEventArgs.CommandStatus CmdStatus => (MulticamGatewayEventArgs.CommandStatus)EventData.Status;

        /// <summary>
        /// The cast does no range check, so an unknown code yields an unnamed ClipEventType value.
        /// </summary>
        public ClipEventType EventType => (ClipEventType)EventData.EventType;

        public ServerDto LocalServer => EventData.LocalServer;

        public ServerDto Server => EventData.Server;

        private NetworkEventDto EventData { get; set; }        
    }
}
