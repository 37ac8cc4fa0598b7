/*
 * Carries one request to add medicines: a list of MedecineModel items plus the context they are
 * recorded under, namely the acting user and branch, the patient, doctor and clinic codes,
 * insurance details, diagnosis and vital-sign text, and visit flags, all as plain auto-properties
 * with no logic.
 */
using System.Collections.Generic;
using System.Web;

namespace MitaRen.Controllers
{
    public class AddMedecinesRequest
    {
        public List<MedecineModel> Medecines { get; set; }
        public long Usr_ID { get; set; }
        public string Usr_User_Name { get; set; }
        public long FK_BranchID { get; set; }
        public string PatientCode { get; set; }
        public string DoctorCode { get; set; }
        public string ClinicCode { get; set; }
        /// <summary>
        /// Entry date and time arrive as plain strings, so any parsing or format check is left to
        /// the code that consumes the request.
        /// </summary>
        public string EntryDate { get; set; }
        public string EntryTime { get; set; }
        public string CompanyCode { get; set; }
        public string InsCompanyCode { get; set; }
        public string InsClassCode { get; set; }
        public string InsuranceCard { get; set; }
        public string PolicyNumber { get; set; }
        public string ContractNumber { get; set; }
        public bool? UseScientificName { get; set; }
        public decimal? Fk_Diag_HD_Code { get; set; }
        public decimal? VisitBill_code { get; set; }
        public string FileType { get; set; }

        public string ICDCode { get; set; }
        public string ICDDesc { get; set; }
        public string PatientHistory { get; set; }
        public string _NaphiesObj { get; set; }
        public string SignificantSigns { get; set; }
        public string BP { get; set; }
        public string Pulse { get; set; }
        public string Temprature { get; set; }
        /// <summary>
        /// Unlike the nullable fields around it, Fk_Pat_ID is a plain decimal, so a request that
        /// never sets it carries 0 rather than null.
        /// </summary>
        public decimal Fk_Pat_ID { get; set; }
        public bool? ExceedVisitLimit { get; set; }


        public string NotAddTheSameMedecineInPrescriptionPeriod { get; set; }
    }
}
