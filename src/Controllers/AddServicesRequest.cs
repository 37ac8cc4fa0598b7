/*
 * Defines the data shapes used when adding services: AddServicesRequest bundles a list of
 * TrnDiagnosis_Detail lines with header, user, branch, doctor, ICD, vital-sign and insurance
 * context. Numeric_TblType holds a single decimal and DoctorICDFav holds four strings, and neither
 * is referenced by the other types here. Every member in the file is an auto-property, so any
 * validation or conversion happens in the code that fills or reads these objects.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MitaRen.Controllers
{
    public class Numeric_TblType
    {
        public decimal NumericID { get; set; }
    }

    public class DoctorICDFav
    {
        public string fav_Dignos_id { get; set; }
        public string fav_CDCode { get; set; }
        public string fav_CDDesc { get; set; }
        public string fk_doctor_code { get; set; }
    }

    public class AddServicesRequest
    {
        /// <summary>
        /// Each line carries its own patient, clinic, branch, billing and amount fields, so some
        /// values can repeat those already given at request level.
        /// </summary>
        public List<TrnDiagnosis_Detail> Services { get; set; }
        /// <summary>
        /// DiagHeaderCode is nullable, so a request may arrive without a header code and the
        /// consumer decides what a null means.
        /// </summary>
        public decimal? DiagHeaderCode { get; set; }
        public string FileType { get; set; }
        public long Usr_ID { get; set; }
        public string DoctorCode { get; set; }
        public string Usr_User_Name { get; set; }
        public long FK_BranchID { get; set; }

        public string ICDCode { get; set; }
        public string ICDDesc { get; set; }
        public string PatientHistory { get; set; }
        public string SignificantSigns { get; set; }
        public string BP { get; set; }
        public string Pulse { get; set; }
        public string Temprature { get; set; }
        public string InsCompanyCode { get; set; }

        public string BillId { get; set; }
        public decimal Fk_Pat_ID { get; set; }
    }
    public class TrnDiagnosis_Detail
    {
        public Guid? Diag_Det_ID { get; set; }
        public Guid? Fk_Diag_HD_ID { get; set; }
        public string Patient_Code { get; set; }
        public string ClinicDept_Code { get; set; }
        public string Entry_Date { get; set; }
        /// <summary>
        /// Entry_Time is a non-nullable TimeSpan while Entry_Date is a string, so a line sent with
        /// no time holds a zero TimeSpan rather than null.
        /// </summary>
        public TimeSpan Entry_Time { get; set; }
        public string ServiceCode { get; set; }
        /// <summary>
        /// Amount, quantity, discount and net amount are strings, not numbers; a quantity of 2
        /// travels as "2", so any arithmetic needs the consumer to parse them first.
        /// </summary>
        public string ServiceAmount { get; set; }
        public string Quantity { get; set; }
        public string DiscountAmount { get; set; }
        public string NetAmount { get; set; }
        public string ServiceType_Code { get; set; }
        public string Medicine_Detail { get; set; }
        public Guid? Fk_Bill_ID { get; set; }
        public string Bill_No { get; set; }
        public string UserName { get; set; }
        public bool? TEST_STATUS { get; set; }
        public decimal? RequestNo { get; set; }
        public bool? IsNotCovered { get; set; }
        public string PackageCode { get; set; }
        public string VisitNumber { get; set; }
        public long? Fk_Branch_ID { get; set; }
        public bool? IsCash { get; set; }
        public string Branch_Name { get; set; }
        public string ServiceModified_By { get; set; }
        public bool? Del_Flag { get; set; }
        public Guid? Pat_Pack_Det_ID { get; set; }
        public string Fk_Bill_Code { get; set; }
        public string Fk_Diag_HD_Code { get; set; }
        public string Diag_Det_Code { get; set; }
        public bool? ServiceCovered { get; set; }
        public string ToothID { get; set; }
        public bool? NeedApproval { get; set; }
        public string ServiceNameEn { get; set; }
        public string FK_PlanServicesDetails_ID { get; set; }
        public long? Fk_ServiceOffers_ID { get; set; }
        public long? DeletedEmergency_Code { get; set; }
        /// <summary>
        /// ToothChart_Img holds the raw image bytes and ToothChart_Img_Name its name, so a line
        /// with an image grows by the full image size.
        /// </summary>
        public byte[] ToothChart_Img { get; set; }
        public string ToothChart_Img_Name { get; set; }
        /// <summary>
        /// References come as a Guid and a code side by side, as with Diag_Det_ID/Diag_Det_Code and
        /// Fk_Bill_ID/Fk_Bill_Code; either side may be null or empty independently.
        /// </summary>
        public Guid? Fk_Ref_ID { get; set; }
        public long? Fk_Ref_Code { get; set; }





        public decimal? IA_ID { get; set; }
        public decimal? Fk_IAH_ID { get; set; }
        public string ServiceNaphiesCode { get; set; }
        public string ServiceNaphies_Name { get; set; }
        public string Chapter_Name { get; set; }
        public string ServiceName { get; set; }


    }
}
