/*
 * A push message: the target device id, its title and its body.
 */
namespace MitaRen.Models
{
    public class MobileNotifications
    {
        public string DeviceID { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
    }
}
