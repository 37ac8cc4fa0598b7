/*
 * Paged search between two dates kept as text; Org_ID and Branch_ID are optional and null when
 * omitted.
 */
namespace MitaRen.Models
{
    public class DateSearchViewModel
    {
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public long? Org_ID { get; set; }
        public long? Branch_ID { get; set; }
    }
}
