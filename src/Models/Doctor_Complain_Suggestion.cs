namespace MitaRen.Models
{
    /// <summary>A doctor's request: the fields of a patient's, sent by a doctor.</summary>
    public class Doctor_Complain_Suggestion : Complain_Suggestion
    {
        public string DoctorCode { get; set; }
    }
}
