using System.Collections.Generic;

namespace MitaRen.Models
{
    /// <summary>One day of GetDoctorAppointments with the doctor's slots on it.</summary>
    public class AppointmentListItem
    {
        public string Date { get; set; }
        public List<DoctorAppointment> DoctorAppointments { get; set; } = new List<DoctorAppointment>();
    }
}
