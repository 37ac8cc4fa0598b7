/*
 * Serves doctor-facing HTTP endpoints that search pharmacy items, check whether an item is already
 * recorded on a diagnosis header, and add prescribed medicines, all through stored procedures. The
 * body-based AddMedecines handles each requested medicine in turn. It asks
 * CheckTrnPharmacyDetail_Exist whether the medicine is already recorded for the diagnosis header
 * and branch. Only for a new medicine does it call AddNewTrnPharmacy_Detail and then
 * AddInternalApprovalList, passing the id it got back as the approval row's reference. The
 * parameter-based AddMedecines runs the same existence check and insert inline, with no approval
 * row. The lookup actions return the DataTable as JSON, and reply with status 500 and a fixed
 * Arabic message when no rows come back.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using Newtonsoft.Json;
using FenteVia.DataModelsManager;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Web.Http.Results;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Http;
using System.Net.Http.Headers;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        /// <summary>
        /// Inserts one internal approval header together with its detail rows in a single stored
        /// procedure call. It returns the procedure's three output values as strings under the keys
        /// Rslt, RstDetail and IAH_ID. Approval, delivery and user fields may be passed as null.
        /// The four pre-authorisation parameters at the end are always built with a null value
        /// here.
        /// </summary>
        public Dictionary<string, object> AddInternalApprovalList(decimal? DiagHeaderCode,
            string PatientCode, string DoctorCode, DateTime EntryDate, long? FkPatientId, string ApprovalNo, DateTime? ApprovalDate,
            string Notes, long CreatedUserNameID, string CreatedUserName, long? DeliveryUserNameID,
            string DeliveryUserName, DateTime? DeliveryTimeStamp, long? ApprovalUserNameID, string ApprovalUserName,
            DateTime? ApprovalTimeStamp, long BranchId, List<InternalApprovalDetails> InternalApprovalDetails
            )
        {
            // Converts the detail list into a DataTable so it can be sent as the
            // @InternalApprovalDetails table parameter. The columns that Hilper.ToDataTable
            // produces have to line up with the table type the procedure reads.
            DataTable detailtable = Hilper.ToDataTable(InternalApprovalDetails);

            //Addresult Output
            SqlParameter prm1 = new SqlParameter("@Rslt", SqlDbType.Int);
            // The output parameters are kept in variables because their values can only be read
            // from these same objects after the procedure call returns.
            prm1.Direction = ParameterDirection.Output;

            // @RsltD and @IAH_ID follow the same output pattern, and all three are declared as
            // Int.
            SqlParameter prm3 = new SqlParameter("@RsltD", SqlDbType.Int);
            prm3.Direction = ParameterDirection.Output;

            SqlParameter prm4 = new SqlParameter("@IAH_ID", SqlDbType.Int);
            prm4.Direction = ParameterDirection.Output;

            String spName = "[Plus].[usp_InternalApproval_Insert_allData]";
            // SqlParameters are matched to the procedure by name rather than by position, so every
            // name in this list must match the procedure's parameter name exactly as it is spelled
            // here.
            DataTable dt = dal.ExecuteQueryStoredProcedure(spName,
            new SqlParameter("@Fk_Diag_HD_Code", DiagHeaderCode),
            new SqlParameter("@Patient_Code", PatientCode),
            new SqlParameter("@DoctorCode", DoctorCode),
            new SqlParameter("@Visit_Date", EntryDate),
            new SqlParameter("@Fk_Pat_ID", FkPatientId),
            new SqlParameter("@ApprovalNo", ApprovalNo),
            new SqlParameter("@ApprovalDate", ApprovalDate),
            new SqlParameter("@Notes", Notes),
            new SqlParameter("@Created_UserID", CreatedUserNameID),
            new SqlParameter("@Created_UserName", CreatedUserName),
            new SqlParameter("@Delivery_UserID", DeliveryUserNameID),
            new SqlParameter("@Delivery_UserName", DeliveryUserName),

            new SqlParameter("@Delievery_DateTime", DeliveryTimeStamp),


            new SqlParameter("@Approval_UserID", ApprovalUserNameID),
            new SqlParameter("@Approval_UserName", ApprovalUserName),
            new SqlParameter("@Approval_DateTime", ApprovalTimeStamp),
            new SqlParameter("@Fk_Branch_ID", BranchId),

            (prm1),
            (prm3),
            (prm4),
            new SqlParameter("@InternalApprovalDetails", detailtable),
            new SqlParameter("@PreAuthRef", null),
            new SqlParameter("@PreAuthPeriod_Start", null),
            new SqlParameter("@PreAuthPeriod_End", null),
            new SqlParameter("@Nphies_ErrorMSG", null)
            );
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Each output value is handed back as text, not as an int, so a caller reads Rslt,
            // RstDetail and IAH_ID as strings.
            data["Rslt"] = prm1.Value.ToString();
            data["RstDetail"] = prm3.Value.ToString();
            data["IAH_ID"] = prm4.Value.ToString();

            return data;
        }

        [HttpPost]
        [Route("AddMedecines")]
        public IHttpActionResult AddMedecines([FromBody] AddMedecinesRequest request)
        {
            // Rejects a missing body, a missing medicine list or an empty one with 400 before any
            // database work. Every later step can therefore rely on there being at least one
            // medicine.
            if (request == null || request.Medecines == null || request.Medecines.Count == 0)
            {
                return BadRequest("Invalid input.");
            }
            // Any exception raised inside the loop ends in a 500 that carries the exception. This
            // includes a null Fk_Diag_HD_Code, whose .Value throws, and a date or id that cannot
            // be parsed. This method does nothing to undo rows already written for earlier
            // medicines.
            try
            {
                // EntryDate is parsed once with Convert.ToDateTime, which follows the server's
                // current culture, and the parsed value is reused for every medicine. The raw
                // string is still passed on separately further down.
                DateTime entyDate= Convert.ToDateTime(request.EntryDate);
                string authId=string.Empty;
                foreach (var m in request.Medecines)
                {
                    // The existence check is keyed on diagnosis header, Medicine_Id and branch.
                    // When Medicine_Id is empty, the medicine is identified instead by its English
                    // name, strength and dosage form. With an id such as "A1", those three are
                    // sent as null. With an empty id, they are sent as given.
                    string exist= CheckTrnPharmacyDetail_Exist(
                        request.Fk_Diag_HD_Code.Value,
                        m.Medicine_Id,
                        request.FK_BranchID,
                        string.IsNullOrEmpty(m.Medicine_Id)? m.Medicine_NameEn : null,
                        string.IsNullOrEmpty(m.Medicine_Id) ? m.StrengthValue : null,
                        string.IsNullOrEmpty(m.Medicine_Id) ? m.DosageForm : null
                    );
                    // Only the exact string "0" counts as not yet recorded. Any other answer skips
                    // the medicine silently, and the request still replies OK.
                    if(exist=="0")
                    {
                        // An empty start or end date defaults to today's date, so a medicine sent
                        // with no dates gets today for both.
                        var PrecsriptionStartDate = string.IsNullOrEmpty(m.PrescriptionStartDate) ? DateTime.Today : Convert.ToDateTime(m.PrescriptionStartDate);
                        var PrecsriptionEndDate = string.IsNullOrEmpty(m.PrescriptionEndDate) ? DateTime.Today : Convert.ToDateTime(m.PrescriptionEndDate);
                        // Saves the pharmacy line, and the value it returns becomes Fk_Ref_ID on
                        // the approval detail below. Discount is fixed at 0 and the net amount is
                        // Price × Quantity, so a price of 12.5 and a quantity of 4 give 40. Null
                        // company and insurance fields become empty strings. A medicine without a
                        // Medicine_Id again passes its name, strength and form.
                        var RegId = AddNewTrnPharmacy_Detail
                            (
                                    request.PatientCode,
                                    request.DoctorCode,
                                    request.ClinicCode,
                                    entyDate,
                                    request.EntryTime,
                                    m.Medicine_Id,
                                    m.Medicine_NameAr,
                                    m.Medicine_NameEn,
                                    m.Price,
                                    m.Quantity,
                                    (decimal)0.0,
                                    m.Price * m.Quantity,
                                    request.Usr_User_Name,
                                    request.CompanyCode??"",
                                    request.InsCompanyCode??"",
                                    true,
                                    0,
                                    m.Medicine_Prescription??"",
                                    false,
                                    request.FK_BranchID,
                                    m.Medicine_Code,
                                    m.IsCash,
                                    request.InsClassCode??"",
                                     request.InsuranceCard??"",
                                    request.PolicyNumber??"",
                                    request.ContractNumber??"",
                                   request.EntryDate,
                                   Convert.ToInt32(request.Usr_ID),
                                    PrecsriptionStartDate, //  PrecsriptionStartDate,
                                    PrecsriptionEndDate, // PrecsriptionEndDate,
                                    request.Fk_Diag_HD_Code,  // Fk_Diag_HD_Code,
                                     request.VisitBill_code, // VisitBill_code
                                      m.PBMDuration,
                                     m.PBMPer,
                                     m.PBMTimes,
                                    m.PBMUnit ,
                                    request.Fk_Pat_ID, // Fk_Pat_ID
                                   m.Prescription_Ar,
                                   m.PBRoute,
                                   m.StockQty,
                                   string.IsNullOrEmpty(m.Medicine_Id) ? m.Medicine_NameEn : null,
                                    string.IsNullOrEmpty(m.Medicine_Id) ? m.StrengthValue : null,
                                   string.IsNullOrEmpty(m.Medicine_Id) ? m.DosageForm : null
                                 );
                        // add approval service

                        List<InternalApprovalDetails> li = new List<InternalApprovalDetails>();
                        // Builds one approval detail per medicine, with service type "99" and
                        // Status 2 fixed, and every approval and delivery field left null.
                        // Quantity is formatted to text and then read back with int.Parse, so any
                        // quantity whose text is not a whole number throws and ends the request in
                        // a 500.
                        li.Add(new InternalApprovalDetails
                        {
                            ServiceCode = m.Medicine_Id,
                            ServiceNameEn = m.Medicine_NameEn,
                            ServiceType_Code = "99",
                            Quantity = int.Parse(m.Quantity.ToString()),
                            ServiceAmount = Convert.ToDecimal(m.Price),
                            Status = 2,
                            ApprovalDate = null,
                            ApprovalNo = null,
                            Approval_DateTime = null,
                            Approval_UserID = null,
                            Approval_UserName = null,
                            Del_Flag = false,
                            Delievery_DateTime = null,
                            Delivery_UserID = null,
                            Delivery_UserName = null,
                            Fk_Bill_Code = null,
                            Fk_Ref_Code = null,
                            Fk_Ref_ID = RegId,
                            Tooth_ID = "0",
                            Scientific_Name = (string.IsNullOrEmpty(m.Medicine_Id)) ? m.Medicine_NameEn : null,
                            Authorized_ID = authId,
                            DosageForm= (string.IsNullOrEmpty(m.Medicine_Id)) ? m.DosageForm : null,
                            StrengthValue = (string.IsNullOrEmpty(m.Medicine_Id)) ? m.StrengthValue : null,
                        });
                        // Writes a separate approval header for this single medicine, so each new
                        // medicine gets its own header rather than one shared across the request.
                        // The approval number, approval date, notes, delivery fields and approver
                        // fields are all left null.
                        AddInternalApprovalList(
                            request.Fk_Diag_HD_Code,
                            request.PatientCode,
                            request.DoctorCode,
                            entyDate,
                            long.Parse(request.Fk_Pat_ID.ToString()),
                            null,
                            null,
                            null,
                            request.Usr_ID,
                            request.Usr_User_Name,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            request.FK_BranchID,
                            li
                            );


                        //end add internal approval
                    }
                   
                }

                // Reaching this point means each medicine was either added or skipped as already
                // present, and the reply does not say which.
                return Json(new { msg = "OK" });
            }
            catch (Exception ex)
            {
                return InternalServerError(ex);
            }
        }

       

        /// <summary>
        /// Searches pharmacy items by text for a branch, an organisation and a doctor. The empty
        /// default for searchText is passed to the procedure unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetAllMedecines")]
        public IHttpActionResult GetAllMedecines(long branchId, long Org_ID , string DoctorCode , string searchText = "")
        {
            try
            {

                DataTable dt = dal.ExecuteQueryStoredProcedure("spGetPharmacyServiceSearchByName1",
                    new SqlParameter("@SearchText", searchText),
                    new SqlParameter("@BranchID", branchId),
                    new SqlParameter("@Doctor_Code", DoctorCode),
                    new SqlParameter("@Org_ID", Org_ID)
                    );
                // Rows come back as { data: rows }. An empty result is answered with status 500
                // and a fixed Arabic message instead of an empty data array.
                if (dt.Rows.Count > 0)
                {
                    return Json(new { data = dt });


                }

                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);

                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions in this controller, an exception is rethrown unchanged
                // and left to Web API's own error handling.
                throw ;
            }
        }

        /// <summary>
        /// Looks up one item by id for a branch, priced for the given insurance company, contract
        /// number and class. HideZeroQuantity is forwarded to the procedure. This query goes
        /// through Ixvenia rather than dal.
        /// </summary>
        [HttpGet]
        [Route("GetMedecineById")]
        public IHttpActionResult GetMedecineById(string medecineId, long branchId,string InsCompanyCode, bool HideZeroQuantity = false, decimal? InsContractNum = null, string InsClassCode = null)
        {
            try
            {

                DataTable dt = Ixvenia.ExecuteQueryStoredProcedure("Usp_GetPharmacyServiceSearchByID",
                    new SqlParameter("@SearchText", medecineId),
                    new SqlParameter("@BranchID", branchId),
                    new SqlParameter("@InsCompany", InsCompanyCode),
                    new SqlParameter("@HideZeroQuantity", HideZeroQuantity),
                    new SqlParameter("@Ins_ContractNo", InsContractNum),
                    new SqlParameter("@Ins_ClassCode", InsClassCode)
                    );
                if (dt.Rows.Count > 0)
                {
                    return Json(new { data = dt });


                }

                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);

                }
            }
            catch (Exception ex)
            {
                // Any exception is answered with status 500 and a fixed Arabic message, and the
                // exception's details are not sent back to the client.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "حدث خطأ ", this);

            }
        }


        /// <summary>
        /// Reports whether an item is already recorded on a diagnosis header in a branch.
        /// Scientific_Name gives a second way to match an item by name. Rows come back as JSON, and
        /// an empty result gives status 500.
        /// </summary>
        [HttpGet]
        [Route("CheckPharmacyExist")]
        public IHttpActionResult CheckPharmacyExist(decimal Fk_Diag_HD_Code
            , string ItemNum,long BranchId
            , string Scientific_Name =null)
        {
            try
            {

                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_CheckTrnPharmacyDetail_Exist]",
                    new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),
                    new SqlParameter("@ItemCode", ItemNum),
                    new SqlParameter("@BranchID", BranchId) ,
                     new SqlParameter("@Scientific_Name", Scientific_Name)
                    );
                if (dt.Rows.Count > 0)
                {
                    return Json(new { data = dt });


                }

                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);

                }
            }
            catch(Exception ex)
            {
                // Here, unlike GetMedecineById, the exception's own message is sent back to the
                // client.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);

            }
        }



        /// <summary>
        /// Adds a single medicine whose fields all arrive as separate parameters. This path writes
        /// no internal approval row.
        /// </summary>
        [HttpPost]
        [Route("AddMedecines")]
        public IHttpActionResult AddMedecines(string PatientCode, string DoctorCode, string ClinicCode
            ,DateTime EntryDate,string EntryTime, string ItemId, string ItemNameAr, string ItemNameEn
            , float Price, float Quantity, float DiscountAmount, float NetAmount, string UserName, bool Covered, 
            int RequestNo, string Prescription, bool Status, long BranchId, string ItemCode, bool IsCash
            , string Entry_Date, long UserId, DateTime? PrecsriptionStartDate, DateTime? PrecsriptionEndDate 
            ,decimal? Fk_Diag_HD_Code, decimal? VisitBill_code ,decimal  Fk_Pat_ID , string Prescription_Ar
            )
        {
            try
            {

                // Runs the same existence procedure as CheckPharmacyExist, keyed by ItemId with no
                // scientific name.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_CheckTrnPharmacyDetail_Exist]",
                    new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),
                    new SqlParameter("@ItemCode", ItemId),
                    new SqlParameter("@BranchID", BranchId),
                    new SqlParameter("@Scientific_Name", null)
                    );
                // Reads TotalRecords from the first row, so the procedure has to return at least
                // one row. An empty result throws here and is answered with 500 and the exception
                // message.
                var TotalRecords = dt.Rows[0]["TotalRecords"];
                // Inserts only when the count is exactly 0. Any other count falls through to the
                // "already exists" reply below.
                if(Convert.ToInt32(TotalRecords)==0)
                {
                    //add result
                    SqlParameter prm1 = new SqlParameter("@Req_Med_ID", SqlDbType.UniqueIdentifier);
                    // @Req_Med_ID is declared as a UniqueIdentifier output parameter, so the
                    // procedure can hand back a GUID through it.
                    prm1.Direction = ParameterDirection.Output;
                    // Company, insurance class, card, policy and contract are always sent as empty
                    // strings, and the four PBM fields and the route are always sent as null. A
                    // line added this way therefore carries no insurance or dosing-schedule
                    // details.
                    DataTable dt1 = dal.ExecuteQueryStoredProcedure("[Plus].[spAddNewTrnPharmacy_Detail]",
                           new SqlParameter("@Patient_Code", PatientCode),
                            new SqlParameter("@DoctorCode", DoctorCode),
                            new SqlParameter("@ClinicDept_Code", ClinicCode),
                            new SqlParameter("@Entry_Date", EntryDate),
                            new SqlParameter("@Entry_Time", EntryTime),
                            new SqlParameter("ItemCode", ItemId),
                            new SqlParameter("@ItemNameAr", ItemNameAr),
                            new SqlParameter("@ItemNameEn", ItemNameEn),
                            new SqlParameter("@ItemPrice", Price),
                            new SqlParameter("@Quantity", Quantity),
                            new SqlParameter("@DiscountAmount", DiscountAmount),
                            new SqlParameter("@NetAmount", NetAmount),
                            new SqlParameter("@UserName", UserName),
                            new SqlParameter("@Company_Code", ""),
                            new SqlParameter("@InsCompany_Code", ""),
                            new SqlParameter("@Covered", Covered),
                            new SqlParameter("@RequestNo", RequestNo),
                            new SqlParameter("@Prescription", Prescription),
                            new SqlParameter("@bStatus", Status),
                            new SqlParameter("@BranchID", BranchId),
                            new SqlParameter("@ItemPharmCode", ItemCode),
                            new SqlParameter("@Iscash", IsCash),
                            new SqlParameter("@Ins_Class_Code", ""),
                            new SqlParameter("@InsuranceCard", ""),
                            new SqlParameter("@PolcyNum", ""),
                            new SqlParameter("@ContractNum", ""),
                            new SqlParameter("@Entry_Date1", Entry_Date),
                            new SqlParameter("@FK_UserID", UserId),
                            new SqlParameter("@PrecsriptionStartDate", PrecsriptionStartDate), //  PrecsriptionStartDate,
                            new SqlParameter("@PrecsriptionEndDate", PrecsriptionEndDate), // PrecsriptionEndDate,
                            new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),  // Fk_Diag_HD_Code,
                            new SqlParameter("@VisitBill_code", VisitBill_code), // VisitBill_code
                            new SqlParameter("@PBMDuration",null),
                            new SqlParameter("@PBMPer", null),
                            new SqlParameter("@PBMTimes", null),
                            new SqlParameter("@PBMUnit", null),
                            new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID), // Fk_Pat_ID
                            prm1, // Req_Med_ID
                            new SqlParameter("@Prescription_Ar", Prescription_Ar),
                            new SqlParameter("@PBRoute", null)
                            );
                    return Json(new { msg = "OK" });
                }
               // The item is already recorded for this header and branch, so the reply is status
               // 500 with a fixed Arabic message.
               return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا الدواء موجود باالفعل", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);

            }
        }
        


    }

    
}
