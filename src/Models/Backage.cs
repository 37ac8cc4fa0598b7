/*
 * Request body with a patient code and the page number and size to fetch.
 */
namespace MitaRen.Models
{
    public class Backage
    {
        public string PatientCode { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
    }
}
