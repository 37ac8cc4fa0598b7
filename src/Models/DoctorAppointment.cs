namespace MitaRen.Models
{
    /// <summary>A slot row of [dbo].[Usp_Bind_Appointment]: its period "HH:mm-HH:mm", whether it lies in the doctor's shift, and whether it is booked.</summary>
    public class DoctorAppointment
    {
        public string Appo_Period { get; set; }
        public string Appo_PeriodAr { get; set; }
        public bool ISDr_Shift { get; set; }
        public bool IsBooked { get; set; }
    }
}
