/*
 * Login body carrying a patient code, an ID number and a password.
 */
namespace MitaRen.Models
{
    public class LoginViewModel
    {
        public string Patient_Code { get; set; }
        public string IDNumber { get; set; }
        public string Password { get; set; }
    }
}
