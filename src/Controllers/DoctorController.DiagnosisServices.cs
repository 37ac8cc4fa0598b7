/*
 * Saves a batch of services for one patient visit and then decides, for each saved row, whether to
 * raise an internal approval. Each service goes down one of two paths. Type codes 3, 4, 114 and
 * 115 become a diagnosis detail row. Every other type gets an emergency header, created only if
 * none exists, and then an emergency detail row, created only if that service is not already
 * recorded. Both insert helpers return a (decimal code, Guid id) pair read from output parameters.
 * Three per-branch configuration values read on every iteration choose between two approval paths,
 * and services that were not saved are gathered into a comma-separated string that is returned to
 * the caller.
 */
using FenteVia.DataModelsManager;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MitaRen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Security.Policy;
using System.Timers;
using System.Web.Http;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        #region Save Emergency

        /// <summary>
        /// Runs the pharmacy-detail existence procedure for one diagnosis header, branch, item and
        /// drug description and returns its scalar result as a string, leaving any numeric parsing
        /// to the caller.
        /// </summary>
        public string CheckTrnPharmacyDetail_Exist(decimal Fk_Diag_HD_Code, string ItemCode, long BranchId, string Scientific_Name, string StrengthValue, string DosageForm)
        {
            return dal.ExecuteScalarStoredProcedure("[Plus].[Usp_CheckTrnPharmacyDetail_Exist]",
                new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),
                new SqlParameter("@ItemCode", ItemCode),
                new SqlParameter("@BranchID", BranchId),
                new SqlParameter("@Scientific_Name", Scientific_Name),
                new SqlParameter("@StrengthValue", StrengthValue),
                new SqlParameter("@DosageForm", DosageForm)
                );
        }
        /// <summary>
        /// Inserts one diagnosis detail row. Amounts, quantity and flags arrive as strings and are
        /// passed through unconverted, so any type conversion happens inside the procedure. The
        /// result pairs the new row's numeric code with its Guid, and
        /// AddServicesWithDiagnosisDetail treats a code of 0 as a rejected service.
        /// </summary>
        public KeyValuePair<decimal,Guid> InsertTrnDiagnosisDetail(string PatientCode, string DoctorCode, string ClinicCode, DateTime Visit_Date, TimeSpan VisitTime, string ServiceCode,
            string ServiceAmount, string Quantity, string DiscountAmount, string NetAmount, string ServiceType_Code, string Medicine_Detail, string Bill_No, string UserName, 
            string IsNotCovered, string PackageCode, string VisitNumber, long Fk_Branch_ID, bool IsCash, string ServiceModifiedBy, Guid? Pat_Pack_Det_ID, 
            string ByBillNo, string BillNo, string Bill_Code, string Fk_Diag_HD_Code, string Fk_BillDet_ID, long? OfferId,decimal Fk_Pat_ID)
        {
            // Both output parameters are built before the call so their Value can be read once the
            // procedure has run and set them.
            SqlParameter DiagDetCodeOut = new SqlParameter("@Diag_Det_Code", SqlDbType.Decimal) { Direction = ParameterDirection.Output };
            SqlParameter DiagDetIdOut = new SqlParameter("@Diag_Det_ID", SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
           dal.ExecuteNonQueryStoredProcedure("[Plus].[Usp_TrnDiagnosis_Detail_Insert]",
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@Visit_Date", Visit_Date),
                new SqlParameter("@Visit_Time", VisitTime),
                new SqlParameter("@ServiceCode", ServiceCode),
                new SqlParameter("@ServiceAmount", ServiceAmount),
                new SqlParameter("@Quantity", Quantity),
                new SqlParameter("@DiscountAmount", DiscountAmount),
                new SqlParameter("@NetAmount", NetAmount),
                new SqlParameter("@ServiceType_Code", ServiceType_Code),
                new SqlParameter("@Medicine_Detail", Medicine_Detail),
                new SqlParameter("@Bill_No", Bill_No),
                new SqlParameter("@UserName", UserName),
                new SqlParameter("@IsNotCovered", IsNotCovered),
                new SqlParameter("@PackageCode", PackageCode),
                new SqlParameter("@VisitNumber", VisitNumber),
                new SqlParameter("@Fk_Branch_ID", Fk_Branch_ID),
                new SqlParameter("@IsCash", IsCash),
                new SqlParameter("@ServiceModifiedBy", ServiceModifiedBy),
                new SqlParameter("@Pat_Pack_Det_ID", Pat_Pack_Det_ID),
                new SqlParameter("@ByBillNo", ByBillNo),
                new SqlParameter("@BillNo", BillNo),
                new SqlParameter("@Bill_Code", Bill_Code),
                new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),
                new SqlParameter("@Fk_BillDet_ID", Fk_BillDet_ID),
                new SqlParameter("@Fk_ServiceOffers_ID", OfferId),
                DiagDetCodeOut ,
                new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                DiagDetIdOut
                );
            // Values are round-tripped through ToString. A DBNull output becomes an empty string,
            // which makes Convert.ToDecimal or Guid.Parse throw FormatException, and the
            // endpoint's catch turns that into a 500.
            return new KeyValuePair<decimal, Guid>(Convert.ToDecimal(DiagDetCodeOut.Value.ToString()), Guid.Parse(DiagDetIdOut.Value.ToString()));
        }

        

        /// <summary>
        /// Returns the procedure's scalar as a string, which the endpoint parses with int.Parse and
        /// treats as an existence count (0 means no header yet). Date and time travel as strings,
        /// and the endpoint always passes 0 for the bill number.
        /// </summary>
        public string CheckTrnEmergencyExist(string PatientCode, string DoctorCode, string ClinicCode, string Visit_Date, string VisitTime, int BillNo)
        {
            return dal.ExecuteScalarStoredProcedure("[dbo].[spCheckTrnEmergency_Exist]",
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@Entry_Date", Visit_Date),
                new SqlParameter("@Entry_Time", VisitTime),
                new SqlParameter("@ByBillNo", BillNo));
        }

        /// <summary>
        /// Creates the emergency header for a patient, doctor, clinic, date and time. The
        /// procedure's result set is returned serialized to JSON, but the endpoint ignores it.
        /// </summary>
        public string InsertTrnEmergencyHeader(string PatientCode, string DoctorCode, string ClinicCode, string Visit_Date, string VisitTime, string BillNo,
            string ER_CabinNo, string UserName, bool ER_STATUS, long BranchId, long? BillCode)
        {
            return dal.GetStoredProcedureResultToJson("[dbo].[spAddNewTrnEmergency_Header]",
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@Entry_Date", Visit_Date),
                new SqlParameter("@Entry_Time", VisitTime),
                new SqlParameter("@Bill_No", BillNo),
                new SqlParameter("@ER_CabinNo", ER_CabinNo),
                new SqlParameter("@UserName", UserName),
                new SqlParameter("@ER_STATUS", ER_STATUS),
                new SqlParameter("@Fk_Branch_ID", BranchId),
                new SqlParameter("@Bill_Code", BillCode));
        }
        /// <summary>
        /// Checks whether a service, optionally for a specific tooth, is already recorded under a
        /// diagnosis header. The result is parsed as a count, where 0 allows the insert.
        /// </summary>
        public string CheckTrnEmergencyDetailsExist(string ServiceCode, string ToothId,decimal Fk_Diag_HD_Code)
        {
            return dal.ExecuteScalarStoredProcedure("[Plus].[UspCheckTrnEmergencyDetail_Exist]",
                new SqlParameter("@ServiceCode", ServiceCode),
                new SqlParameter("@Tooth_ID", ToothId),
                new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code));
        }

        /// <summary>
        /// Inserts one emergency detail row. Unlike the diagnosis insert it takes typed amounts and
        /// flags, plus optional tooth-chart image bytes and an image name.
        /// </summary>
        public KeyValuePair<decimal, Guid> InsertTrnEmergencyDetails(string PatientCode, string DoctorCode, string ClinicCode, DateTime Visit_Date, string VisitTime,
            string ServiceCode, decimal ServiceAmount, int Quantity, decimal DiscountAmount, decimal NetAmount, string ServiceTypeCode, string MedecineDetails,
            string BillNo, string UserName, bool ER_STATUS, bool IsNotCovered, long BranchId, bool IsCash, string ToothId, bool Is_Dermatology,
            int? ServiceModifiedBy, Guid? Pat_Pack_Det_ID, decimal? BillCode, Guid? BillId, decimal? DiagHeaderCode, long? FkPlanServiceDetailId, long? OfferId, long? DeletedEmergency_Code,
            decimal Fk_Pat_ID, Byte[] ToothChart_Img, string ToothChart_Img_Name)
        {
            // Output parameters for the new row's code and Guid, read back after execution in the
            // same way as in InsertTrnDiagnosisDetail.
            SqlParameter EmDetCodeOut = new SqlParameter("@Em_Det_Code", SqlDbType.Decimal) { Direction = ParameterDirection.Output };
            SqlParameter EmDetIdOut = new SqlParameter("@ID", SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
            dal.ExecuteNonQueryStoredProcedure("[Plus].[Usp_TrnEmergency_Detail_Insert]",
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@visit_Date", Visit_Date),
                new SqlParameter("@visit_Time", VisitTime),
                new SqlParameter("@ServiceCode", ServiceCode),
                new SqlParameter("@ServiceAmount", ServiceAmount),
                new SqlParameter("@Quantity", Quantity),
                new SqlParameter("@DiscountAmount", DiscountAmount),
                new SqlParameter("@NetAmount", NetAmount),
                new SqlParameter("@ServiceType_Code", ServiceTypeCode),
                new SqlParameter("@Medicine_Detail", MedecineDetails),
                new SqlParameter("@Bill_No", BillNo),
                new SqlParameter("@UserName", UserName),
                new SqlParameter("@ER_STATUS", ER_STATUS),
                new SqlParameter("@IsNotCovered", IsNotCovered),
                new SqlParameter("@Fk_Branch_Id", BranchId),
                new SqlParameter("@IsCash", IsCash),
                new SqlParameter("@Tooth_ID", ToothId),
                new SqlParameter("@Is_Dermatology", Is_Dermatology),
                new SqlParameter("@ServiceModifiedBy", ServiceModifiedBy),
                new SqlParameter("@Pat_Pack_Det_ID", Pat_Pack_Det_ID),
                new SqlParameter("@Bill_ID", BillId),
                new SqlParameter("@Bill_Code", BillCode),
                new SqlParameter("@Fk_Diag_HD_Code", DiagHeaderCode),
                new SqlParameter("@FK_PlanServicesDetails_ID", FkPlanServiceDetailId),
                new SqlParameter("@Fk_ServiceOffers_ID", OfferId),
                new SqlParameter("@DeletedEmergency_Code", DeletedEmergency_Code),
                EmDetCodeOut,
                new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                new SqlParameter("@ToothChart_Img", ToothChart_Img),
                new SqlParameter("@ToothChart_Img_Name", ToothChart_Img_Name),
                EmDetIdOut
                );
            // Same conversion as the diagnosis insert: a DBNull output throws here rather than
            // producing a zero pair.
            return new KeyValuePair<decimal, Guid>(Convert.ToDecimal(EmDetCodeOut.Value.ToString()), Guid.Parse(EmDetIdOut.Value.ToString()));
        }




        #endregion

        /// <summary>
        /// The response always carries the last iteration's key pair and the list of skipped
        /// services, even when some rows did not save.
        /// </summary>
        [HttpPost]
        [Route("AddServicesWithDiagnosisDetail")]
        public IHttpActionResult AddServicesWithDiagnosisDetail([FromBody] AddServicesRequest request)
        {
            // Rejects a null body or an empty service list with a 400 before any database work, so
            // Services[0] below is always present.
            if (request == null || request.Services == null || request.Services.Count == 0)
            {
                return BadRequest("Invalid input.");
            }
            try
            {
                // Shared approval status. Only the NeedApproval path uses it, and it is reset to 2
                // before each use.
                int Status = 2;
                // Every row in the batch uses the first service's date with the time of day
                // dropped. For example, an Entry_Date carrying an afternoon time becomes midnight
                // of that day for all inserts.
                DateTime dateVisite = Convert.ToDateTime(request.Services[0].Entry_Date).Date;
                // Starts as null. In C#, appending to a null string behaves like appending to "",
                // so the first rejected service S gives "S,", and the value is still null in the
                // response if nothing was rejected.
                string unApprovedServicesNames = null;
                bool flagLebanonSaveAdd = false;
                KeyValuePair<decimal,Guid> resultIns = new KeyValuePair<decimal, Guid>();
                // Never reassigned, so every approval detail built on the NeedApproval path
                // carries an empty Authorized_ID.
                string Authorized_ID = string.Empty;
                foreach (TrnDiagnosis_Detail dr in request.Services)
                {
                    // Reset on each row so that an emergency service skipped as already existing
                    // keeps Key 0. The approval steps below then see no insert and do not reuse
                    // the previous row's code.
                    resultIns = new KeyValuePair<decimal, Guid>();
                    // String comparison on the type code decides the path: these four codes are
                    // diagnosis/pharmacy rows, and everything else is handled as emergency.
                    if (dr.ServiceType_Code == "3" || dr.ServiceType_Code == "4" || dr.ServiceType_Code  == "114" || dr.ServiceType_Code == "115")
                    {
                        #region Diagnosis and Pharmacy
                         // Null text fields are normalised ("" for medicine detail, "0" for bill,
                         // package and visit number). Bill_No is sent three times,
                         // ServiceModifiedBy is the fixed "15" and Fk_BillDet_ID is null.
                         // IsCash.Value throws if IsCash is unset, and the catch reports that as a
                         // 500.
                         resultIns = InsertTrnDiagnosisDetail(
                                dr.Patient_Code,
                                request.DoctorCode,
                                dr.ClinicDept_Code,
                                dateVisite,
                                dr.Entry_Time,
                                dr.ServiceCode,
                                dr.ServiceAmount,
                                dr.Quantity,
                                dr.DiscountAmount,
                                dr.NetAmount,
                                dr.ServiceType_Code,
                                dr.Medicine_Detail == null ? "" : dr.Medicine_Detail,
                                dr.Bill_No == null ? "0" : dr.Bill_No,
                                request.Usr_User_Name,
                                dr.IsNotCovered.ToString(),
                                dr.PackageCode == null ? "0" : dr.PackageCode,
                                dr.VisitNumber == null ? "0" : dr.VisitNumber,  
                                request.FK_BranchID,
                                dr.IsCash.Value,
                                "15",
                                dr.Pat_Pack_Det_ID,
                                dr.Bill_No == null ? "" : dr.Bill_No,
                                dr.Bill_No == null ? "" : dr.Bill_No,
                                dr.Fk_Bill_Code,
                                dr.Fk_Diag_HD_Code,
                                null,
                                dr.Fk_ServiceOffers_ID,
                                request.Fk_Pat_ID);

                        // A returned code of 0 means the procedure did not save the row, so the
                        // service code is listed as unapproved.
                        if (resultIns.Key == 0)
                        {
                            unApprovedServicesNames += dr.ServiceCode + ",";
                        }
                        #endregion
                    }
                    else
                    {
                        #region Save Emergency 
                        //1) Save header
                         string IsEmergencyExist = CheckTrnEmergencyExist(dr.Patient_Code, request.DoctorCode, dr.ClinicDept_Code, request.Services[0].Entry_Date, Convert.ToString(dr.Entry_Time), 0);
                        // int.Parse of the scalar means the procedure must return integer text.
                        // The header is inserted only when the count is 0, so several emergency
                        // services in one batch share one header. The check uses the first
                        // service's raw Entry_Date string and bill number 0.
                        if (int.Parse(IsEmergencyExist) == 0)
                        {
                             // The new header gets an empty cabin number, ER_STATUS false and no
                             // bill code. A missing Bill_No becomes "0".
                             InsertTrnEmergencyHeader(dr.Patient_Code, request.DoctorCode, dr.ClinicDept_Code, request.Services[0].Entry_Date, Convert.ToString(dr.Entry_Time), dr.Bill_No == null ? "0" : dr.Bill_No, "", request.Usr_User_Name, false, request.FK_BranchID, null);
                        }
                        //2) Check if service details exist or not
                        string isServiceExist = CheckTrnEmergencyDetailsExist(dr.ServiceCode, string.IsNullOrEmpty(dr.ToothID) ? "" : dr.ToothID, Convert.ToDecimal(request.DiagHeaderCode));
                        //3) Save Details if not exist
                        if (int.Parse(isServiceExist) == 0) {
                            // Image fields stay null unless the row supplies chart data.
                            byte[] ToothChartImg = null;
                            string ToothChartImgName = null;
                            // ToothChart_Img_Name carries base64 text that is decoded into the
                            // image bytes. Malformed base64 throws FormatException, which becomes
                            // a 500, and the stored name is always the fixed "ToothChartImg".
                            if (!string.IsNullOrEmpty(dr.ToothChart_Img_Name))
                            {
                                ToothChartImg = Convert.FromBase64String(dr.ToothChart_Img_Name);
                                ToothChartImgName = "ToothChartImg";
                            }
                                // String amounts and quantity are converted with Convert.ToDecimal
                                // and Convert.ToInt32, and bill number is fixed at "0". ER_STATUS,
                                // IsNotCovered and Is_Dermatology are false, and an empty tooth id
                                // becomes "0", whereas the existence check above received "".
                                // BillId, the header code and the plan detail id are parsed only
                                // when present; otherwise null is sent.
                                resultIns= InsertTrnEmergencyDetails(dr.Patient_Code, request.DoctorCode, dr.ClinicDept_Code, dateVisite, Convert.ToString(dr.Entry_Time),
                                dr.ServiceCode,Convert.ToDecimal(dr.ServiceAmount),Convert.ToInt32( dr.Quantity),Convert.ToDecimal( dr.DiscountAmount),Convert.ToDecimal( dr.NetAmount), dr.ServiceType_Code,
                                dr.Medicine_Detail != null ? dr.Medicine_Detail : "", "0",  request.Usr_User_Name,
                                false, false, request.FK_BranchID, dr.IsCash.Value,
                                string.IsNullOrEmpty(dr.ToothID) ? "0" : dr.ToothID, false,
                                15, dr.Pat_Pack_Det_ID, null, 
                                string.IsNullOrEmpty(request.BillId) ? null : (Guid?)Guid.Parse(request.BillId), 
                                string.IsNullOrEmpty(dr.Fk_Diag_HD_Code) ? (decimal?)null : decimal.Parse(dr.Fk_Diag_HD_Code),
                                string.IsNullOrEmpty(dr.FK_PlanServicesDetails_ID) ? (long?)null : long.Parse(dr.FK_PlanServicesDetails_ID),
                                dr.Fk_ServiceOffers_ID, dr.DeletedEmergency_Code, request.Fk_Pat_ID, ToothChartImg, ToothChartImgName);
                        }
                        else
                        {
                            // The service is already on this header, so it is reported and
                            // resultIns stays (0, empty), which keeps the approval steps below
                            // from running their insert-dependent work.
                            unApprovedServicesNames += dr.ServiceCode + ",";
                        }
                        #endregion
                    }

                    // The configuration is read per row and per branch. All three values are
                    // compared as strings against "0" or "1".
                    string SendInternalApprovalAfterAddServiceOrMedecine = GetConfigurationValue("SendInternalApprovalAfterAddServiceOrMedecine", request.FK_BranchID);
                    string UseMaxInsuranceLimit = GetConfigurationValue("UseMaxInsuranceLimit", request.FK_BranchID);
                    string PreventAutoSendNotNeededMedServtoApprovals = GetConfigurationValue("PreventAutoSendNotNeededMedServtoApprovals", request.FK_BranchID);
                    // The first approval path runs only when both flags are exactly "0".
                    if ( PreventAutoSendNotNeededMedServtoApprovals == "0" && UseMaxInsuranceLimit == "0")
                    {
                        // This path requires NeedApproval explicitly false, FileType "2",
                        // ServiceCovered explicitly true and an insurance company code. A null
                        // NeedApproval or ServiceCovered fails the check.
                        if (dr.NeedApproval != null && dr.NeedApproval == false && request.FileType == "2" && dr.ServiceCovered != null && dr.ServiceCovered == true && !string.IsNullOrEmpty(request.InsCompanyCode))
                        {
                            // Approval records are built only when the row was actually inserted.
                            if (resultIns.Key > 0 )
                            {
                                List<InternalApprovalDetails> dlist = new List<InternalApprovalDetails>();
                                // Fk_Ref_Code goes decimal to text to long, which works while the
                                // code's text has no fractional part (123 becomes 123). Quantity
                                // and ServiceAmount are re-parsed from the row's strings, and
                                // status 1 is used here.
                                dlist.Add(new InternalApprovalDetails { ServiceCode = dr.ServiceCode, ServiceNameEn = dr.ServiceNameEn, ServiceType_Code = dr.ServiceType_Code, Quantity = int.Parse(dr.Quantity), ServiceAmount = decimal.Parse(dr.ServiceAmount), 
                                    Status = 1, Tooth_ID = string.IsNullOrEmpty(dr.ToothID)?"0":dr.ToothID,Del_Flag=false,Fk_Ref_Code=long.Parse(resultIns.Key.ToString()),Fk_Ref_ID= Guid.Parse(resultIns.Value.ToString()) });
                                // The returned dictionary must contain the keys IAH_ID and
                                // RstDetail, which are read next. A missing key throws
                                // KeyNotFoundException, and that becomes a 500.
                                Dictionary<string, object> IdrstDetail = AddInternalApprovalList(request.DiagHeaderCode, dr.Patient_Code, request.DoctorCode, dateVisite, long.Parse(request.Fk_Pat_ID.ToString()), null, null, null, request.Usr_ID, request.Usr_User_Name, default(long?), null, null, default(long?), null, null, request.FK_BranchID, dlist);
                                decimal IAHID = decimal.Parse(IdrstDetail["IAH_ID"].ToString());
                                decimal rstDetail = decimal.Parse(IdrstDetail["RstDetail"].ToString());
                                // Immediately updates the approval just created, with status 1,
                                // the current server time, an empty note and no approval number or
                                // limits. RstDetail is passed as the IA_ID, and the row's own
                                // Fk_Ref_Code is passed as the reference code.
                                UpdateInternalApproval(Convert.ToDecimal(dr.Fk_Ref_Code), request.DiagHeaderCode, IAHID, null, DateTime.Now, request.Usr_ID, request.Usr_User_Name, ""
                                    , rstDetail, request.FK_BranchID, 1, null, null, request.Usr_ID);
                            }

                            flagLebanonSaveAdd = true;
                            // Reached whenever the condition above holds, even if the insert
                            // failed, so a row that matches here never enters the NeedApproval
                            // path below.
                            continue;
                        }
                    }
                    // The second path depends only on UseMaxInsuranceLimit.
                    // PreventAutoSendNotNeededMedServtoApprovals has no effect on it.
                    if (UseMaxInsuranceLimit == "0")
                    {
                        // This mirrors the first condition but requires NeedApproval explicitly
                        // true.
                        if (dr.NeedApproval != null && dr.NeedApproval == true && request.FileType == "2" && dr.ServiceCovered != null && dr.ServiceCovered == true && !string.IsNullOrEmpty(request.InsCompanyCode))
                        {

                            // Type codes 8, 112, 113 and 99 always qualify. Any other type
                            // qualifies only when SendInternalApprovalAfterAddServiceOrMedecine is
                            // "1".
                            if (dr.ServiceType_Code == "8" || dr.ServiceType_Code == "112" || dr.ServiceType_Code == "113" || dr.ServiceType_Code == "99" 
                                || (!string.IsNullOrEmpty(SendInternalApprovalAfterAddServiceOrMedecine) && SendInternalApprovalAfterAddServiceOrMedecine == "1"))
                            {
                                if (resultIns.Key > 0)
                                {
                                    // Unlike the first path, the approval detail is created with
                                    // status 2 and no follow-up update call is made.
                                    Status = 2;
                                    List<InternalApprovalDetails> dlist = new List<InternalApprovalDetails>();
                                    dlist.Add(new InternalApprovalDetails { ServiceCode = dr.ServiceCode, ServiceNameEn = dr.ServiceNameEn, ServiceType_Code = dr.ServiceType_Code, Quantity = int.Parse(dr.Quantity), ServiceAmount = decimal.Parse(dr.ServiceAmount), 
                                        Status = Status, Tooth_ID = string.IsNullOrEmpty(dr.ToothID) ? "0" : dr.ToothID, Del_Flag = false, Fk_Ref_Code = long.Parse(resultIns.Key.ToString()), Fk_Ref_ID = Guid.Parse(resultIns.Value.ToString()), Authorized_ID= Authorized_ID });
                                    // The returned dictionary is discarded on this path.
                                    AddInternalApprovalList(request.DiagHeaderCode, dr.Patient_Code, request.DoctorCode, dateVisite, long.Parse(request.Fk_Pat_ID.ToString()), null, null, null, request.Usr_ID, request.Usr_User_Name, default(long?), null, null, default(long?), null, null, request.FK_BranchID, dlist);
                                    
                                }
                                flagLebanonSaveAdd = true;
                            }
                        }
                    }
                }
                // RstDetail holds only the final row's pair, so if the last service was skipped
                // the response shows the default pair even when earlier rows were saved.
                return Json(new { Result = "OK", RstDetail = resultIns, unApprovedServicesNames });
            }
            catch (Exception ex)
            {
                // Any exception from parsing or the database ends the whole batch with a 500. Rows
                // saved by earlier iterations are not undone by this method.
                return InternalServerError(ex);
            }
        }
        public int UpdateInternalApproval(decimal FkRefCode, decimal? DiagHeaderCode, decimal IAH_ID, string ApprovalNo, DateTime ApprovalDateTime, long ApprovalUserId, string ApprovalUserName, string Notes, decimal IA_ID, long BranchId, int? Status, decimal? ApprovedQuantity, decimal? ApprovedLimit, long UpdatedBy)
        {
            // Declared before the call so its value can be read after execution.
            SqlParameter RstIDOut = new SqlParameter("@Rslt", SqlDbType.Int) { Direction = ParameterDirection.Output };
            dal.ExecuteNonQueryStoredProcedure("[Plus].[usp_InternalApproval_Update]",
                new SqlParameter("@Fk_Ref_Code", FkRefCode),
                new SqlParameter("@Diag_HD_Code", DiagHeaderCode),
                new SqlParameter("@IAH_ID", IAH_ID),
                new SqlParameter("@ApprovalNo", ApprovalNo),
                new SqlParameter("@Approval_DateTime", ApprovalDateTime),
                new SqlParameter("@Approval_UserID", ApprovalUserId),
                new SqlParameter("@Approval_UserName", ApprovalUserName),
                new SqlParameter("@Notes", Notes),
                new SqlParameter("@IA_ID", IA_ID),
                new SqlParameter("@Fk_Branch_ID", BranchId),
                new SqlParameter("@Status", Status),
                new SqlParameter("@Approved_Quantity", ApprovedQuantity),
                new SqlParameter("@Approved_Limit", ApprovedLimit),
                new SqlParameter("@UpdatedBy", UpdatedBy),
                RstIDOut);
            return int.Parse(RstIDOut.Value.ToString());
        }

    }
}
