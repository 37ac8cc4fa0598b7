namespace MitaRen.Models
{
    /// <summary>A doctor of the clinic; DoctorController names it (its alias) without using a member.</summary>
    public class Doctor
    {
    }
}
