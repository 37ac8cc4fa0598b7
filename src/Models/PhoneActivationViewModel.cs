/*
 * Request body holding a single phone number, kept as text.
 */
namespace MitaRen.Models
{
    public class PhoneActivationViewModel
    {
        public string PhoneNumber { get; set; }
    }
}
