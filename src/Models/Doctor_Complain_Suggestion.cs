/*
 * Same fields as Complain_Suggestion, but it names a DoctorCode where that class names a ClientID.
 */
namespace MitaRen.Models
{
    public class Doctor_Complain_Suggestion
    {
        public string DoctorCode { get; set; }
        public string Request_Date { get; set; }
        public string Request_Subject { get; set; }
        public string Request_body { get; set; }
        public short Fk_RequestType_ID { get; set; }
        public long Fk_Branch_ID { get; set; }
        public long Fk_Org_ID { get; set; }
    }
}
