namespace MitaRen.Models
{
    /// <summary>Query of GetDoctorAppointments: the week of slots of a doctor from StartDate.</summary>
    public class BindAppointmentViewModel
    {
        public System.DateTime StartDate { get; set; }
        public string DoctorCode { get; set; }
        public long Fk_Branch_ID { get; set; }
        public bool? IS_TeleMed { get; set; }
        public string PatientCode { get; set; }
        public string Lang { get; set; }
    }
}
