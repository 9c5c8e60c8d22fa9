/*
 * Carries one clip notification: a ticket, numeric notification, event and status codes, error
 * text, the server, and two clip records, Clip and NewClip.
 */
namespace Torbetor.MulticamGateway.Dto
{
    public class ClipEventDto
    {
        public long Ticket { get; set; }
        public int NotificationType { get; set; }
        public int EventType { get; set; }
        public int Status { get; set; }
        public string Error { get; set; }
        public ClipDto Clip { get; set; }
        public ClipDto NewClip { get; set; }
        public ServerDto Server { get; set; }
    }
}
