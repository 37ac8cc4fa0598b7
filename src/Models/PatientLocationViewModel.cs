/*
 * A patient's position as decimal latitude and longitude, keyed by patient code.
 */
namespace MitaRen.Models
{
    public class PatientLocationViewModel
    {
        public string Patient_Code { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }
}
