namespace MitaRen.Models
{
    /// <summary>A patient's rating of a doctor (InsertDoctorEval).</summary>
    public class DoctorEvalModel
    {
        public string Doctor_Code { get; set; }
        public int Evalauation { get; set; }
        public string EvalComment { get; set; }
        public string Patient_Code { get; set; }
    }
}
