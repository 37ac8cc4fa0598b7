/*
 * Carries one service line with its codes, quantity and amount, delivery and approval details,
 * dosage text and Naphies fields, all as plain auto-properties with no logic.
 */
using System;

namespace MitaRen.Controllers
{
    public class InternalApprovalDetails
    {
        public string ServiceCode { get; set; }
        public string ServiceType_Code { get; set; }
        /// <summary>
        /// Quantity and Status are plain ints, so an unset value reads 0, while the other
        /// value-type fields are nullable and read null until set.
        /// </summary>
        public int Quantity { get; set; }
        public decimal? ServiceAmount { get; set; }
        public string ServiceNameEn { get; set; }
        public int Status { get; set; }
        public string Tooth_ID { get; set; }
        public bool? Del_Flag { get; set; }
        public Guid? Fk_Ref_ID { get; set; }
        public long? Fk_Ref_Code { get; set; }
        public long? Fk_Bill_Code { get; set; }
        public string Scientific_Name { get; set; }
        public long? Delivery_UserID { get; set; }
        public string Delivery_UserName { get; set; }
        public DateTime? Delievery_DateTime { get; set; }
        public string ApprovalNo { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public long? Approval_UserID { get; set; }
        public string Approval_UserName { get; set; }
        public DateTime? Approval_DateTime { get; set; }
        public string Authorized_ID { get; set; }
        public string ServiceNaphiesCode { get; set; }
        public string ServiceNaphies_Name { get; set; }
        public string Chapter_Name { get; set; }


        public string StrengthValue { get; set; }
        public string DosageForm { get; set; }
        public int? Naphies_ItemSequence { get; set; }

        public int? IA_ID { get; set; }
        public string Nphies_ErrorMSG { get; set; }
        /// <summary>
        /// SendToNaphies starts as false rather than null, so a fresh instance reports false until
        /// something sets it.
        /// </summary>
        public bool? SendToNaphies { get; set; } = false;

    }
}
