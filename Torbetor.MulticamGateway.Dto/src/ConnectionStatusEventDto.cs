/*
 * Carries one connection-status notification: a ticket, numeric notification, event and status
 * codes, error text and the server concerned.
 */
namespace Torbetor.MulticamGateway.Dto
{
    public class ConnectionStatusEventDto
    {
        public long Ticket { get; set; }
        public int NotificationType { get; set; }
        public int EventType { get; set; }
        public int Status { get; set; }
        public string Error { get; set; }
        public ServerDto Server { get; set; }
    }
}
