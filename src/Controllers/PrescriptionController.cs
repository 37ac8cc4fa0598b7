/*
 * Defines plain data holders for a prescription request and for cash billing lines. They have no
 * behavior beyond storing properties. PrescriptionRequestJson and PrescriptionRequest have the
 * same header fields and differ only in the element type of Medecines. MedecineModelJson carries
 * Quantity as a string and adds a string Duration, while MedecineModel carries Quantity as a
 * decimal. Nothing here converts between the two shapes or validates any value, so dates, vitals
 * and codes stay as whatever strings the caller supplies.
 */
using System;
using System.Collections.Generic;



namespace MitaRen.Controllers
{



    /// <summary>
    /// Typed form of one prescribed medicine. Quantity is a decimal, so a fractional amount such as
    /// 0.5 is kept as given. PrescriptionStartDate and PrescriptionEndDate are plain strings, and
    /// no date format is enforced here.
    /// </summary>
    public class MedecineModel
    {
        /// <summary>
        /// The empty constructor leaves every property at its default: 0 for Medicine_Diag_ID,
        /// Price and Quantity, false for IsCash, and null for the strings and the nullable numbers
        /// apart from the two flags that have initializers.
        /// </summary>
        public MedecineModel()
        {
        }

        public int Medicine_Diag_ID { get; set; }
        public string Diag_Code { get; set; }
        public string Medicine_Id { get; set; }
        public string Medicine_Code { get; set; }
        public string Medicine_NameEn { get; set; }
        public string Medicine_NameAr { get; set; }
        public string Medicine_Prescription { get; set; }
        public decimal Price { get; set; }
        public string Doctor_Code { get; set; }
        public decimal Quantity { get; set; }
        public bool IsCash { get; set; }
        public string PrescriptionStartDate { get; set; }
        public string PrescriptionEndDate { get; set; }
        /// <summary>
        /// PBMDuration, PBMPer and PBMTimes are nullable, so null means not supplied and is
        /// distinct from 0. Nothing in this class combines them with Quantity or with each other.
        /// </summary>
        public Nullable<decimal> PBMDuration { get; set; }
        public Nullable<decimal> PBMPer { get; set; }
        public Nullable<decimal> PBMTimes { get; set; }
        public string PBMUnit { get; set; }
        public string Prescription_Ar { get; set; }
        public Nullable<int> PBRoute { get; set; }
        public Nullable<decimal> StockQty { get; set; }
        public string DrugNaphies_Code { get; set; }
        public string DrugNaphies_Name { get; set; }
        public string Chapter_Name { get; set; }
        public string StrengthValue { get; set; }
        public string DosageForm { get; set; }
        /// <summary>
        /// NeedApproval and SendToNaphies start as false through their initializers, but being
        /// nullable they can later be set to null. Readers must therefore handle three states:
        /// true, false and null.
        /// </summary>
        public Nullable<bool> NeedApproval { get; set; } = false;
        public Nullable<bool> SendToNaphies { get; set; } = false;

    }


    /// <summary>
    /// Has the same members as MedecineModel except that Quantity is a string and an extra string
    /// Duration exists. Turning Quantity into a decimal means parsing text that may be empty, null
    /// or non-numeric, since nothing here checks it.
    /// </summary>
    public class MedecineModelJson
    {
        public MedecineModelJson()
        {
        }

        public int Medicine_Diag_ID { get; set; }
        public string Diag_Code { get; set; }
        public string Medicine_Id { get; set; }
        public string Medicine_Code { get; set; }
        public string Medicine_NameEn { get; set; }
        public string Medicine_NameAr { get; set; }
        public string Medicine_Prescription { get; set; }
        public decimal Price { get; set; }
        public string Doctor_Code { get; set; }
        public string Quantity { get; set; }
        public string Duration { get; set; }
        public bool IsCash { get; set; }
        public string PrescriptionStartDate { get; set; }
        public string PrescriptionEndDate { get; set; }
        public Nullable<decimal> PBMDuration { get; set; }
        public Nullable<decimal> PBMPer { get; set; }
        public Nullable<decimal> PBMTimes { get; set; }
        public string PBMUnit { get; set; }
        public string Prescription_Ar { get; set; }
        public Nullable<int> PBRoute { get; set; }
        public Nullable<decimal> StockQty { get; set; }
        public string DrugNaphies_Code { get; set; }
        public string DrugNaphies_Name { get; set; }
        public string Chapter_Name { get; set; }
        public string StrengthValue { get; set; }
        public string DosageForm { get; set; }
        public Nullable<bool> NeedApproval { get; set; } = false;
        public Nullable<bool> SendToNaphies { get; set; } = false;

    }




    /// <summary>
    /// One billed service line. When not assigned, the non-nullable members take fixed defaults:
    /// Bill_Det_ID is Guid.Empty, and Fk_Branch_ID and Det_ID are 0. Every other member is a string
    /// or nullable and starts as null.
    /// </summary>
    public class TrnCashBillingDetail
    {
        public TrnCashBillingDetail()
        {

        }

        public System.Guid Bill_Det_ID { get; set; }
        public Nullable<System.Guid> Fk_Bill_ID { get; set; }
        public string Bill_No { get; set; }
        public string Bill_Type { get; set; }
        public string ServiceCode { get; set; }
        public Nullable<int> File_Type { get; set; }
        /// <summary>
        /// The class holds string date and time members (Bill_Date, Bill_Time, Bill_Date1) as well
        /// as typed ones further down (BillDate as DateTime?, BillTime as TimeSpan?). Nothing here
        /// derives one set from the other, so each must be set on its own.
        /// </summary>
        public string Bill_Date { get; set; }
        public string Bill_Time { get; set; }
        public string Bill_Category { get; set; }
        public string Patient_Code { get; set; }
        public string ClinicDept_Code { get; set; }
        public Nullable<decimal> ServiceAmount { get; set; }
        /// <summary>
        /// Quantity here is an int?, unlike the decimal Quantity of MedecineModel, so it can hold
        /// whole numbers only.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<decimal> DiscountAmount { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        public Nullable<decimal> Pat_Cont_Amount { get; set; }
        public Nullable<decimal> shareAmount { get; set; }
        public string Company_Code { get; set; }
        public Nullable<decimal> Account_No { get; set; }
        public string Bill_Date1 { get; set; }
        /// <summary>
        /// UserName is a string while UserName1 and UserID are long?, and each is assigned
        /// independently.
        /// </summary>
        public string UserName { get; set; }
        public string Bill_No_Main { get; set; }
        public string Bill_Type_Main { get; set; }
        public Nullable<bool> IsNotCovered { get; set; }
        public Nullable<int> Payment_Type { get; set; }
        public string DoctorCode { get; set; }
        public string ReferredByDoctor { get; set; }
        public string BilReject { get; set; }
        public Nullable<decimal> ServiceType { get; set; }
        public string AgentCompCode { get; set; }
        public Nullable<long> FK_ClaimRequestID { get; set; }
        public long Fk_Branch_ID { get; set; }
        public Nullable<bool> ISCash { get; set; }
        public string Tooth_ID { get; set; }
        public Nullable<System.Guid> FK_CashierTransactions_ID { get; set; }
        public Nullable<decimal> Disc_Perc { get; set; }
        public Nullable<bool> DetDel_Flag { get; set; }
        public Nullable<System.Guid> Pat_Pack_Det_ID { get; set; }
        public Nullable<decimal> Fk_Bill_Code { get; set; }
        public Nullable<System.TimeSpan> BillTime { get; set; }
        public Nullable<System.DateTime> BillDate { get; set; }
        public Nullable<long> UserName1 { get; set; }
        public Nullable<long> UserID { get; set; }
        public Nullable<decimal> Total_Tax_Value { get; set; }
        public decimal Det_ID { get; set; }
        public Nullable<decimal> GoverVat { get; set; }
        public Nullable<decimal> VATPatient { get; set; }
        public string ServiceSpecialCode { get; set; }
        public string ServiceSpecial_Name { get; set; }
        public string ApprovalNo { get; set; }
        public Nullable<decimal> RemainVat { get; set; }
        /// <summary>
        /// Credit_Amount is a long? among decimal amounts, so it holds whole values only.
        /// </summary>
        public Nullable<long> Credit_Amount { get; set; }
        public string OldTooth_ID { get; set; }
        public Nullable<bool> Vat4All { get; set; }
        public Nullable<decimal> TaxPerc { get; set; }
        public Nullable<decimal> Fk_Ref_Code { get; set; }
        public Nullable<long> Fk_ServiceOffers_ID { get; set; }
        public string ServiceNameAr { get; set; }
        public string ServiceNameEn { get; set; }
        public Nullable<decimal> FK_PlanServicesDetails_ID { get; set; }
    }

    /// <summary>
    /// Wraps a single int, isExist, which is 0 when unset. Because it is a number rather than a
    /// bool, any integer can be stored in it.
    /// </summary>
    public class IsExistModal
    {
        public IsExistModal()
        {

        }
        public int isExist { get; set; }
    }
    /// <summary>
    /// Request carrying a list of MedecineModelJson together with patient, doctor, insurance,
    /// diagnosis and vitals fields. Medecines is never initialized, so it is null until assigned
    /// and must be checked before iterating. Fk_Pat_ID is the only non-nullable number and defaults
    /// to 0.
    /// </summary>
    public class PrescriptionRequestJson
    {
        public List<MedecineModelJson> Medecines { get; set; }
        public string PatientCode { get; set; }
        public string DoctorCode { get; set; }
        public string ClinicCode { get; set; }
        public string EntryDate { get; set; }
        public string EntryTime { get; set; }
        public string CompanyCode { get; set; }
        public string InsCompanyCode { get; set; }
        public string InsClassCode { get; set; }
        public string InsuranceCard { get; set; }
        public string PolicyNumber { get; set; }
        public string ContractNumber { get; set; }
        public Nullable<bool> UseScientificName { get; set; }
        public Nullable<decimal> Fk_Diag_HD_Code { get; set; }
        public Nullable<decimal> VisitBill_code { get; set; }
        public string FileType { get; set; }
        public string ICDCode { get; set; }
        public string ICDDesc { get; set; }
        public string PatientHistory { get; set; }
        public string SignificantSigns { get; set; }
        /// <summary>
        /// BP, Pulse and Temprature are free strings, so a value such as "120/80" passes through
        /// unchanged, with no numeric parsing here.
        /// </summary>
        public string BP { get; set; }
        public string Pulse { get; set; }
        public string Temprature { get; set; }
        public decimal Fk_Pat_ID { get; set; }
        public Nullable<bool> ExceedVisitLimit { get; set; }
        /// <summary>
        /// NotAddTheSameMedecineInPrescriptionPeriod is a string, not a bool, so it holds whatever
        /// text the caller sends.
        /// </summary>
        public string NotAddTheSameMedecineInPrescriptionPeriod { get; set; }
        public string PatientName { get; set; }
        public string ClinicDept { get; set; }
        public string DoctorName { get; set; }



    }
    /// <summary>
    /// Matches PrescriptionRequestJson field for field, but holds a list of MedecineModel instead.
    /// The same null rule applies to Medecines, and Fk_Pat_ID again defaults to 0.
    /// </summary>
    public class PrescriptionRequest
    {
        public List<MedecineModel> Medecines { get; set; }
        public string PatientCode { get; set; }
        public string DoctorCode { get; set; }
        public string ClinicCode { get; set; }
        public string EntryDate { get; set; }
        public string EntryTime { get; set; }
        public string CompanyCode { get; set; }
        public string InsCompanyCode { get; set; }
        public string InsClassCode { get; set; }
        public string InsuranceCard { get; set; }
        public string PolicyNumber { get; set; }
        public string ContractNumber { get; set; }
        public Nullable<bool> UseScientificName { get; set; }
        public Nullable<decimal> Fk_Diag_HD_Code { get; set; }
        public Nullable<decimal> VisitBill_code { get; set; }
        public string FileType { get; set; }
        public string ICDCode { get; set; }
        public string ICDDesc { get; set; }
        public string PatientHistory { get; set; }
        public string SignificantSigns { get; set; }
        public string BP { get; set; }
        public string Pulse { get; set; }
        public string Temprature { get; set; }
        public decimal Fk_Pat_ID { get; set; }
        public Nullable<bool> ExceedVisitLimit { get; set; }
        public string NotAddTheSameMedecineInPrescriptionPeriod { get; set; }
        public string PatientName { get; set; }
        public string ClinicDept { get; set; }
        public string DoctorName { get; set; }


    }


}
