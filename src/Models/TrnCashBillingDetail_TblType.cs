/*
 * Each billing line becomes one row of the table-valued parameter. When Hilper.ToDataTable builds
 * that table, each nullable property becomes a column of its underlying type, and null values are
 * sent as DBNull.
 */
using System;

namespace MitaRen.Models
{
    /// <summary>A line of the table-valued parameter @TrnCashBillingDetail_TblType: the columns go positionally, in this order.</summary>
    public class TrnCashBillingDetail_TblType
    {
        /// <summary>
        /// Adding, removing or reordering a property shifts every later column out of line with the
        /// SQL table type.
        /// </summary>
        public string ServiceCode { get; set; }
        public string ClinicDept_Code { get; set; }
        public decimal ServiceAmount { get; set; }
        public int? Quantity { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? NetAmount { get; set; }
        public decimal Pat_Cont_Amount { get; set; }
        public decimal Share_Amount { get; set; }
        public decimal? ServiceType { get; set; }
        public long Fk_Branch_ID { get; set; }
        public string Tooth_ID { get; set; }
        public decimal? Disc_Perc { get; set; }
        /// <summary>
        /// Pat_Pack_Det_ID becomes a Guid column; when left null it is sent as DBNull, as are the
        /// other nullable fields.
        /// </summary>
        public Guid? Pat_Pack_Det_ID { get; set; }
        public decimal? Total_Tax_Value { get; set; }
        public decimal GoverVat { get; set; }
        public decimal VATPatient { get; set; }
        public string ServiceSpecialCode { get; set; }
        public string ServiceSpecial_Name { get; set; }
        public string ApprovalNo { get; set; }
        public decimal RemainVat { get; set; }
        public bool IsNotCovered { get; set; }
        public string OldTooth_ID { get; set; }
        public decimal? TaxPerc { get; set; }
        public bool? Vat4All { get; set; }
        public decimal? Fk_Ref_Code { get; set; }
        public long? Fk_ServiceOffers_ID { get; set; }
    }
}
