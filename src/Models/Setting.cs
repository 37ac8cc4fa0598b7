namespace MitaRen.Models
{
    /// <summary>One setting of a patient (a name and its value).</summary>
    public class Setting
    {
        public string Con_Name { get; set; }
        public string Con_Value { get; set; }
        public string Patient_ID { get; set; }
    }
}
