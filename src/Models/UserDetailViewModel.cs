/*
 * A patient code with an optional company id, which is null when omitted.
 */
namespace MitaRen.Models
{
    public class UserDetailViewModel
    {
        public string Patient_Code { get; set; }
        public long? Fk_Company_ID { get; set; }
    }
}
