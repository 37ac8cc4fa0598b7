/*
 * Holds the fields of one bill as plain settable properties, with no validation or computation of
 * its own.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace MitaRen.Controllers
{
    public class VoucherBill
    {
        /// <summary>
        /// Date and time are separate nullable values, so either can stay unset instead of
        /// defaulting to a zero value.
        /// </summary>
        public DateTime? BillDate { get; set; }
        public TimeSpan? BillTime { get; set; }
        public string PatientCode { get; set; }
        public int MobTransactionType_ID { get; set; }
        
        public int PatientType { get; set; }
        public string ClinicCode { get; set; }
        public string DoctorCode{ get; set; }
        /// <summary>
        /// No amount here is derived from another, so balance, share and tax figures are stored as
        /// supplied and stay zero when unset.
        /// </summary>
        public decimal TotalAmount{ get; set; }
        public decimal AmountPaid{ get; set; }
        public decimal BalanceAmount { get; set; }
        public decimal CreditPaymentPaied{ get; set; }
        public decimal Pat_Share { get; set; }
        public bool BillPassed{ get; set; }
        public decimal ValueAddedTax { get; set; }
        public decimal GoverVat { get; set; }
        public decimal VATPatient { get; set; }
        public string BillType { get; set; }
        public int PaymentType { get; set; }
        /// <summary>
        /// Unlike PaymentType, this second payment type is nullable, so a bill without one can
        /// leave it null rather than zero.
        /// </summary>
        public int? Payment_Type2 { get; set; }
        public decimal CreditPayment { get; set; }
        public decimal Cash { get; set; }
        public decimal ATM1 { get; set; }
        public decimal ATM2 { get; set; }
        public long sUserId { get; set; }
        public long? rUserId { get; set; }
        public long BranchID { get; set; }
        public long Org_ID { get; set; }
        public decimal Fk_Pat_ID { get; set; }
        public long Usr_ID { get; set; }
        public string Details { get; set; }
        public string SerialNo { get; set; }
        public string AuthKey { get; set; }
        public string CountryNameAr { get; set; }
        public string CountryNameEn { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// C# treats this as a separate property from BillPassed, because the names differ in case,
        /// so each is set and read on its own.
        /// </summary>
        public bool billPassed { get; set; }
        public bool isFundReceipt { get; set; }
        public bool isFundReceiptForAll { get; set; }
    }
}
