/*
 * Holds the data of one cash bill header with its detail lines, plus the fields of an
 * appointment-creation request. Neither class does any calculation or validation.
 * TrnCashBillingHeader gathers bill identity, patient, doctor, payment split, tax and audit
 * fields, and owns a list of TrnCashBillingDetail lines that the caller must create, since the
 * list starts as null. The header's constructor sets only DoctorConsultantInBill, and every other
 * member keeps its language default. CreateAppointment is a flat set of mostly string fields, so
 * numbers and codes in it arrive as text.
 */
using System;
using System.Collections.Generic;

namespace MitaRen.Controllers
{
    public class TrnCashBillingHeader
    {
        /// <summary>
        /// Sets DoctorConsultantInBill to false, so a new header reports false rather than null for
        /// it. The other nullable members stay null, and the non-nullable ones take their defaults:
        /// FK_Branch_Id 0, Bill_Code 0 and Is_Saudi false.
        /// </summary>
        public TrnCashBillingHeader()
        {
            DoctorConsultantInBill = false;
        }

        /// <summary>
        /// Bill_ID is a Guid? and Bill_Code a decimal. The detail class has Fk_Bill_ID and
        /// Fk_Bill_Code of matching types, but nothing here fills them in when lines are attached.
        /// </summary>
        public Nullable<System.Guid> Bill_ID { get; set; }
        public string Bill_No { get; set; }
        public string Bill_Type { get; set; }
        public Nullable<int> File_Type { get; set; }
        public string Bill_Date { get; set; }
        public string Bill_Time { get; set; }
        public string Patient_Code { get; set; }
        public string Patient_Type { get; set; }
        public string ClinicDept_Code { get; set; }
        public string DoctorCode { get; set; }
        public string ReferredByDoctor { get; set; }
        /// <summary>
        /// Total_Amount, Amount_Paid, Balance_Amount and the later net, discount and VAT amounts
        /// are stored independently. The class never recomputes one from another, so changing one
        /// leaves the rest as they were.
        /// </summary>
        public Nullable<decimal> Total_Amount { get; set; }
        public string s_UserName { get; set; }
        public string r_UserName { get; set; }
        public Nullable<bool> Bill_Passed { get; set; }
        public Nullable<bool> Del_Flag { get; set; }
        public string CLAIM_TYPE { get; set; }
        public Nullable<decimal> Amount_Paid { get; set; }
        public Nullable<decimal> Balance_Amount { get; set; }
        public string Followup_Date { get; set; }
        public string Bill_Date1 { get; set; }
        public string Bill_Category { get; set; }
        public Nullable<decimal> Update_Balance { get; set; }
        public string Bill_No_Main { get; set; }
        public string Bill_Type_Main { get; set; }
        public Nullable<decimal> Bill_Net_Amount { get; set; }
        public Nullable<decimal> Bill_Disc_Amount { get; set; }
        public Nullable<bool> IsNotCovered { get; set; }
        public Nullable<bool> BillInOutTime { get; set; }
        public Nullable<int> Payment_Type { get; set; }
        public Nullable<bool> OTChanged { get; set; }
        public string Company_Code { get; set; }
        public string Del_User { get; set; }
        public string Del_Date { get; set; }
        public string Discount_BY { get; set; }
        public string BilICom { get; set; }
        public string BilReject { get; set; }
        public string AuthKey { get; set; }
        public string BilInOut { get; set; }
        public string Balance_BY { get; set; }
        public string Details { get; set; }
        public string AgentCompCode { get; set; }
        public Nullable<decimal> C_ConsultationNo { get; set; }
        public string PatientName { get; set; }
        /// <summary>
        /// Cash, ATM1 and ATM2 are separate nullable amounts. Adding them with + uses lifted
        /// operators, so if any is null the sum is null: a split of 50 cash and 30 on ATM1 with
        /// ATM2 unset gives null, not 80, unless nulls are first replaced by 0.
        /// </summary>
        public Nullable<decimal> Cash { get; set; }
        public Nullable<decimal> ATM1 { get; set; }
        public Nullable<decimal> ATM2 { get; set; }
        public long FK_Branch_Id { get; set; }
        public string OldDoctorCode { get; set; }
        public Nullable<System.DateTime> PrintDate { get; set; }
        public Nullable<bool> IsPostedToAccounting { get; set; }
        public Nullable<System.Guid> FK_CashierTransactions_ID { get; set; }
        public Nullable<decimal> ActualPayed { get; set; }
        public string Actual_BillDate { get; set; }
        public Nullable<bool> FromBalance { get; set; }
        public Nullable<decimal> CreditPayment_Paied { get; set; }
        public Nullable<int> Bill_Counter { get; set; }
        public string CancelReason { get; set; }
        public string Serial_No { get; set; }
        public Nullable<System.DateTime> TIMESTAMP { get; set; }
        public string Payment_Code { get; set; }
        public Nullable<long> Seq_No { get; set; }
        public Nullable<bool> IsSettlement { get; set; }
        public Nullable<bool> Pkg_Use { get; set; }
        public decimal Bill_Code { get; set; }
        public Nullable<decimal> ValueAddedTax { get; set; }
        public Nullable<long> sUserID { get; set; }
        public Nullable<long> rUserID { get; set; }
        public Nullable<long> DelUserID { get; set; }
        /// <summary>
        /// BillDate and BillTime are typed DateTime? and TimeSpan? values beside the string members
        /// Bill_Date, Bill_Time, Bill_Date1 and Actual_BillDate. Nothing here keeps them
        /// consistent.
        /// </summary>
        public Nullable<System.DateTime> BillDate { get; set; }
        public Nullable<System.TimeSpan> BillTime { get; set; }
        public Nullable<decimal> GoverVat { get; set; }
        public Nullable<decimal> VATPatient { get; set; }
        public string LastEditUsername { get; set; }

        /// <summary>
        /// Starts as null because the constructor does not create it. A caller must assign a list
        /// before adding detail lines, or the add throws NullReferenceException.
        /// </summary>
        public List<TrnCashBillingDetail> TrnCashBillingDetailList { get; set; }

        #region add new  

        public Nullable<long> LastEditUserID { get; set; }
        public bool Is_Saudi { get; set; }
        public Nullable<decimal> GrossAmout { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        public Nullable<decimal> Pat_Share { get; set; }
        public Nullable<decimal> RemainAmount { get; set; }
        public Nullable<decimal> RemainVat { get; set; }
        public Nullable<long> AppointmentId { get; set; }
        public Nullable<long> FkTreatmentPlanId { get; set; }
        public string FromDoctorCode { get; set; }
        public string DoctorName { get; set; }
        public string ClinicName { get; set; }
        public string ReferencedDoctor_Code { get; set; }
        public Nullable<decimal> Referenced_BillCode { get; set; }
        public Nullable<decimal> Diag_HD_Code { get; set; }
        public Nullable<decimal> ValueAddedTaxPerc { get; set; }
        public Nullable<long> NurseUserId { get; set; }
        public Nullable<bool> NurseExist { get; set; }
        /// <summary>
        /// Payment_Type2 is a separate int? from Payment_Type, and neither is checked against the
        /// other.
        /// </summary>
        public Nullable<int> Payment_Type2 { get; set; }
        public Nullable<long> PatientQuotation_ID { get; set; }
        public Nullable<decimal> Fk_Pat_ID { get; set; }
        public string AlrajhiCouppon_Code { get; set; }
        public Nullable<decimal> AlrajhiCouppon_Amount { get; set; }
        public string CountryNameAr { get; set; }
        public string CountryNameEn { get; set; }
        public string CountryCode { get; set; }
        public string FormNumber { get; set; }
        public Nullable<decimal> BillMaxPay { get; set; }
        public Nullable<int> BillTypeEG { get; set; }
        public Nullable<decimal> Plan_ID { get; set; }
        public string ConsultationBillCode { get; set; }
        public Nullable<int> AllowedFollowUpVisits { get; set; }
        public string MadfuInvoiceNo { get; set; }
        public string MadfuOrderNo { get; set; }
        public Nullable<int> Madfu_Status { get; set; }
        public Nullable<int> AdmissionID { get; set; }
        public string ZatcaI_Note { get; set; }
        public Nullable<decimal> InsPat_BalanceAmount { get; set; }
        public Nullable<bool> DoctorConsultantInBill { get; set; }

        #endregion add new

    }


    /// <summary>
    /// Flat request for creating an appointment. BranchId and OrgId are the only numeric members,
    /// both Int64 and 0 when not set, and BillDate is the only typed date. Several codes come
    /// paired with a text member (branch and branchText, app_id and app_idText, slot_id and
    /// slot_idText), and no code here links the two.
    /// </summary>
    public class CreateAppointment
    {
        public string FormId { get; set; }
        public string BotId { get; set; }
        public string UserName { get; set; }
        public string User_Id { get; set; }
        public string ClinicDept_Code { get; set; }
        public Int64 BranchId { get; set; }
        public Int64 OrgId { get; set; }
        public string CustomerId { get; set; }
        public string WABA { get; set; }
        public string ContactName { get; set; }
        public string ContactMobile { get; set; }
        public string SessionId { get; set; }
        public string SessionKey { get; set; }
        public string FormSessionId { get; set; }
        public string FormLastQuestionId { get; set; }
        public string SessionLanguage { get; set; }
        /// <summary>
        /// Submitted and pat_age are strings, so a caller that compares or computes with them has
        /// to parse the text itself, and must expect null when the value was never set.
        /// </summary>
        public string Submitted { get; set; }
        public string identity_no { get; set; }
        public string pat_age { get; set; }
        public string nameAr_pat { get; set; }
        public string mobile_no { get; set; }
        public string branch { get; set; }
        public string branchText { get; set; }
        public string spec_code { get; set; }
        public string codeText_spec { get; set; }
        /// <summary>
        /// dr_code has two text members, codeText_dr and dr_codeText, which are stored separately
        /// and can hold different values.
        /// </summary>
        public string dr_code { get; set; }
        public string codeText_dr { get; set; }
        public string app_id { get; set; }
        public string app_idText { get; set; }
        public string slot_id { get; set; }
        public string slot_idText { get; set; }
        public string pat_code { get; set; }
        public string pat_nameEn { get; set; }
        public string pat_gender { get; set; }
        public string pat_email { get; set; }
        public string api_booking_id { get; set; }
        public string call_url { get; set; }
        public string pat_nameAr { get; set; }
        public string dr_codeText { get; set; }
        public Nullable<DateTime> BillDate { get; set; }
    }


    
}
