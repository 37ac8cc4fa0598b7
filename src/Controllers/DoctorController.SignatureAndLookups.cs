/*
 * Doctor-facing Web API endpoints: one stores an uploaded signature image on disk, one writes a
 * diagnosis header through a stored procedure, several run one lookup procedure each and return
 * its table as JSON, and two public helpers create bills and hand the procedure's table back to
 * their caller. Every database call goes through the class's dal or sdal object with named
 * SqlParameters. The lookup endpoints share one shape: rows are wrapped in an anonymous object,
 * while an empty table and a thrown exception both answer 500, the first with a fixed message and
 * the second with the exception text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        //========================= Upload Doctors Signature =============================
        [HttpPost, Route("uploadDoctorSignature")]
        public IHttpActionResult uploadDoctorSignature() {

            // Any failure inside, including one raised while reading the file name, is answered by
            // the catch with the same Conflict message as the empty-file branch.
            try
            {
                // Only the first posted file is used; any further files in the request are
                // ignored.
                HttpPostedFile httpPostedFileAttachment = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;

                string outputFilename = null;
                
                // The client's extension is kept only when the system MIME map calls it an image:
                // "sig.png" maps to image/png and stays ".png", while "sig.exe" maps to a
                // non-image type, is cleared, and the file is saved as ".jpeg".
                string Ext = Path.GetExtension(httpPostedFileAttachment.FileName);
                if (!string.IsNullOrEmpty(Ext) && !MimeMapping.GetMimeMapping("file" + Ext).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    Ext = null;
                }
                // A fresh GUID names the stored file, so the client's own file name never reaches
                // the disk and two uploads never collide.
                var uniqueFileName = Guid.NewGuid() + (string.IsNullOrEmpty(Ext) ? ".jpeg" : Ext);

                // A present but zero-length upload is refused with Conflict rather than saved as
                // an empty file.
                if (httpPostedFileAttachment != null && httpPostedFileAttachment.ContentLength > 0)
                {
                    outputFilename = HttpContext.Current.Server.MapPath("/Uploaded_Files/DoctorSignature/") + uniqueFileName;
                    httpPostedFileAttachment.SaveAs(outputFilename);
                    // Both the absolute server path and the bare generated name are returned; the
                    // name alone is enough to locate the file again under the same folder.
                    return Json(new { path = outputFilename, fileName = uniqueFileName });
                }
                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
                }
            }
            catch (Exception ex) {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            

        }

        /// <summary>
        /// All arguments are simple types, so Web API binds them from the query string, not from
        /// the body.
        /// </summary>
        [HttpPost, Route("PostDiagnosis")]
        public IHttpActionResult PostDiagnosis(string PatientCode, string DoctorCode, string ClinicCode, DateTime EntryDate, TimeSpan EntryTime,
            string Temp, string BP, string WT, string HT, string Pulse, string PatientHistory, string SignificantSigns, string UserName,
            string DurationIllness, bool IsApproved, string Oxygen, string Diag_HD_Code, string HeadCircumference, int? Hemoglobin, int? Sugar)
        {
            try
            {
                // Parameters given an empty string send an empty value, while those given null
                // (including Hemoglobin or Sugar when absent) carry no value, so ADO.NET leaves
                // them out and the procedure's own defaults apply.
                DataTable result = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_TrnDiagnosis_Header_Update]", new SqlParameter[] {
                    new SqlParameter("@Patient_Code", PatientCode),
                    new SqlParameter("@DoctorCode", DoctorCode),
                    new SqlParameter("@ClinicDept_Code", ClinicCode),
                    new SqlParameter("@Entry_Date", EntryDate),
                    new SqlParameter("@Entry_Time", EntryTime),
                    new SqlParameter("@TEMPERATURE", Temp),
                    new SqlParameter("@BP", BP),
                    new SqlParameter("@WT", WT),
                    new SqlParameter("@HT", HT),
                    new SqlParameter("@PULSE", Pulse),
                    new SqlParameter("@remarks", ""),
                    new SqlParameter("@Patient_History", PatientHistory),
                    new SqlParameter("@Significant_Signs", SignificantSigns),
                    new SqlParameter("@Diff_Diag", ""),
                    new SqlParameter("@UserName", UserName),
                    new SqlParameter("@Recommendation", ""),
                    new SqlParameter("@DocNotes", ""),
                    new SqlParameter("@DurationIllness", DurationIllness),
                    new SqlParameter("@IsApprove", IsApproved),
                    new SqlParameter("@Oxygen", Oxygen),
                    new SqlParameter("@Disease_History", ""),
                    new SqlParameter("@New_BillDate", null),
                    new SqlParameter("@Diag_HD_Code", Diag_HD_Code),
                    new SqlParameter("@NurseNotes", null),
                    new SqlParameter("@Patient_Allergics", null),
                    new SqlParameter("@Lactating", null),
                    new SqlParameter("@Pregnant", null),
                    new SqlParameter("@HeadCircumference", HeadCircumference),
                    new SqlParameter("@Hemoglobin", Hemoglobin),
                    new SqlParameter("@Sugar", Sugar),
                    new SqlParameter("@CarePlan", null),
                });
                // The procedure's result table is not inspected; any call that does not throw
                // answers "Ok".
                return Json(new { mes = "Ok" });
            }
            catch (Exception ex) {
                // Procedure errors come back as 409 with the database exception's message as the
                // body.
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, (ex.Message), this);
            }
        }

        /// <summary>
        /// Uses sdal rather than dal; a missing status arrives as null and is therefore omitted,
        /// leaving the procedure's default filter in force.
        /// </summary>
        [HttpGet, Route("GetBranchByUser")]
        public IHttpActionResult GetBranchByUser(long Usr_ID, long Org_ID, bool? status = null)
        {
            try
            {

                DataTable branch = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserBranchesByUserID]",
                         new SqlParameter("@Usr_ID", Usr_ID),
                         new SqlParameter("@Org_ID", Org_ID),
                         new SqlParameter("@status", status));
                // No rows is treated as an error: status 500 with a fixed message, so callers must
                // read the body to tell this apart from a thrown exception.
                if (branch.Rows.Count > 0)
                {
                    return Json(new { data = branch });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }
        /// <summary>
        /// Bill_Code is optional and omitted when null; ForFundAmount defaults to false and feeds
        /// two procedure parameters.
        /// </summary>
        [HttpGet, Route("GetPatientBalanceAllBranches")]
        public IHttpActionResult GetPatientBalanceAllBranches(long Org_ID, string PatientCode, string DoctorCode, string PlanDoctorCode
            , decimal? Bill_Code = null, bool? ForFundAmount = false)
        {
            try
            {

                // Every active branch of the organisation is loaded first, to be passed on as a
                // table parameter to the balance procedure.
                DataTable dtBranches = dal.ExecuteQueryStoredProcedure("[Dbo].[Usp_GetOrganizationBranches]",
                         new SqlParameter() { ParameterName = "@Branch_Status", Value = true },
                         new SqlParameter() { ParameterName = "@Org_ID", Value = Org_ID }
                         );
                
                // These renames normalise the casing of the column names: DataColumnCollection
                // lookups fall back to a case-insensitive match, so "branch_name_ar" finds the
                // column whatever its casing and renames it to exactly "Branch_Name_Ar". This
                // matters because the List.Contains check below is case-sensitive and would
                // otherwise drop the column.
                dtBranches.Columns["Branch_ID"].ColumnName = "Branch_ID";
                dtBranches.Columns["Branch_Name"].ColumnName = "Branch_Name";
                dtBranches.Columns["branch_name_ar"].ColumnName = "Branch_Name_Ar";


                // Only these three columns survive; every other column returned by the branch
                // procedure is removed.
                var selectedColumns = new List<string>() { "Branch_ID", "Branch_Name", "Branch_Name_Ar" };

                // Remove non selected fields from table 
                for (int i = dtBranches.Columns.Count - 1; i >= 0; i--)
                {
                    // Walking from the last index down lets RemoveAt run without shifting the
                    // columns still to be checked.
                    DataColumn column = dtBranches.Columns[i];
                    if (!selectedColumns.Contains(column.ColumnName))
                    {
                        dtBranches.Columns.RemoveAt(i);
                    }
                }


                // The trimmed DataTable is sent as a table-valued parameter, so its three columns,
                // kept in the order the branch procedure returned them, must match the table type
                // the balance procedure declares.
                string sDataBalance = dal.GetStoredProcedureResultToJson("[Plus].[Sp_Get_PatientBalance_ForDoctorAllBranches]",
                    new SqlParameter("@PatientCode", PatientCode),
                    new SqlParameter("@DoctorCode", DoctorCode),
                    new SqlParameter("@Branches_Tbl", dtBranches),
                    new SqlParameter("@PlanDoctorCode", PlanDoctorCode),
                    new SqlParameter("@Bill_Code", Bill_Code),
                    new SqlParameter("@ForFundAmount", ForFundAmount),
                    new SqlParameter("@Fk_Org_ID", Org_ID),
                    new SqlParameter("@ExceptSentBill", ForFundAmount)
                    );

                // The procedure result is already a JSON string, so data holds JSON text encoded
                // inside JSON, and the client must parse it a second time.
                return Json(new { data = sDataBalance });
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        [HttpGet, Route("GetUserActiveActions")]
        public IHttpActionResult GetUserActiveActions(long Usr_ID, long Org_ID)
        {
            try
            {

                // The Org_ID argument is sent as the procedure's @app_ID.
                DataTable branch = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserActiveActions]",
                         new SqlParameter("@usr_ID", Usr_ID),
                         new SqlParameter("@app_ID", Org_ID));
                if (branch.Rows.Count > 0)
                {
                    return Json(new { data = branch });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        /// <summary>
        /// Same as GetBranchByUser but with a different procedure and no status filter.
        /// </summary>
        [HttpGet, Route("GetUserBranches")]
        public IHttpActionResult GetUserBranches(long Usr_ID, long Org_ID)
        {
            try
            {

                DataTable branch = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserBranches]",
                         new SqlParameter("@Usr_ID", Usr_ID),
                         new SqlParameter("@Org_ID", Org_ID));
                if (branch.Rows.Count > 0)
                {
                    return Json(new { data = branch });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        [HttpGet, Route("GetDoctorDetailsByPhone")]
        public IHttpActionResult GetDoctorDetailsByPhone(string MobileNumber, string phone, string DoctorCode)
        {
            try
            {

                // Any of the three filters left out of the query string arrives as null and is
                // omitted from the call.
                DataTable doctor = dal.ExecuteQueryStoredProcedure("[dbo].[Usp_GetDoctor_Details]",
                         new SqlParameter("@MobileNumber", MobileNumber),
                          new SqlParameter("@phone", phone),
                         new SqlParameter("@DoctorCode", DoctorCode));
                if (doctor.Rows.Count > 0)
                {
                    return Json(new { data = doctor });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        [HttpGet, Route("SelectLinkedDiagnosisService")]
        public IHttpActionResult SelectLinkedDiagnosisService(long branchID, string serviceCode, string itemCode, string icdCode)
        {
            try
            {
                DataTable data = dal.ExecuteQueryStoredProcedure("[Plus].[TrnICDServicesMedicines_Select]",
                         new SqlParameter("@ServiceCode", serviceCode),
                         new SqlParameter("@ItemCode", itemCode),
                         new SqlParameter("@ICD_Code", icdCode),
                         new SqlParameter("@Fk_Branch_ID", branchID));
                if (data.Rows.Count > 0)
                {
                    // Rows are returned under "result", not under "data" as in the other lookups.
                    return Json(new { result = data });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        [HttpGet, Route("GetDoctorDetailsByCode")]
        public IHttpActionResult GetDoctorDetailsByCode(string DoctorCode,long BranchId, bool SelectCurrentBranch = true, bool? UseDoctorAlternativeCode = false)
        {
            try
            {

                // SelectCurrentBranch defaults to true and UseDoctorAlternativeCode to false when
                // the query string omits them.
                DataTable doctor = dal.ExecuteQueryStoredProcedure("[Plus].[USP_GetDoctorDetailsByCode1]",
                         new SqlParameter("@DoctorCode", DoctorCode),
                         new SqlParameter("@FK_Branch_Id", BranchId),
                         new SqlParameter("@SelectCurrentBranch", SelectCurrentBranch),
                         new SqlParameter("@UseDoctorAlternativeCode", UseDoctorAlternativeCode));
                if (doctor.Rows.Count > 0)
                {
                    return Json(new { data = doctor });
                }
                else
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, (ex.Message), this);
            }
        }

        /// <summary>
        /// Has no try/catch, so database errors propagate to the calling code; the bill is created
        /// against the given appointment ID.
        /// </summary>
        public DataTable createZeroApp(long Fk_Branch_ID, long Org_ID, string PatientCode, long Appo_ID, long User_Id, string ClinicDept_Code)
        {
            DataTable R = dal.ExecuteQueryStoredProcedure("[Mob].[spAddNewBill_Type1_ByAppoID]",
                new SqlParameter("@Fk_Branch_ID", Fk_Branch_ID),
                new SqlParameter("@Org_ID", Org_ID),
                new SqlParameter("@sUserID", User_Id),
                new SqlParameter("@Appo_ID", Appo_ID),
                new SqlParameter("@ClinicDept_Code", ClinicDept_Code),
                new SqlParameter("@Patient_Code", PatientCode)
                );
            return R;
        }

        /// <summary>
        /// Takes a doctor code and an optional bill date instead of an appointment ID; a null
        /// billdate is omitted so the procedure's default date applies.
        /// </summary>
        public DataTable AddNewBillByAppoID(long Fk_Branch_ID, long Org_ID, string PatientCode, long User_Id, string ClinicDept_Code, string DoctorCode, DateTime? billdate)
        {
            DataTable R = dal.ExecuteQueryStoredProcedure("[Mob].[spAddNewBill_Type1_ForMobileNoAppo]",
                new SqlParameter("@Fk_Branch_ID", Fk_Branch_ID),
                new SqlParameter("@Org_ID", Org_ID),
                new SqlParameter("@sUserID", User_Id),
                new SqlParameter("@ClinicDept_Code", ClinicDept_Code),
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@billdate", billdate)
                );
            return R;
        }
    }
}
