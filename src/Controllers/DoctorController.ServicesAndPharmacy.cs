/*
 * Exposes HTTP endpoints and helper methods for a doctor-facing workflow: looking up services and
 * medicines, reading a patient's pharmacy entries and a doctor's shifts, recording visit services
 * and favourite ICD codes, and inserting a pharmacy detail row. The members build named
 * SqlParameter objects and call stored procedures through one of two data-access objects, dal or
 * dalEVVATIA, which the class holds as shared state. Endpoints that read a DataTable answer with
 * JSON only when at least one row comes back. Endpoints that call string-returning helpers wrap
 * that string in an anonymous object. Each routed endpoint catches its own exceptions and returns
 * status 500, with either a fixed Arabic text or the exception message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Http;
using System.Net;
using MitaRen.Controllers;
using System.Web;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using System.Web.Http.Description;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        /// <summary>
        /// Lists service details for one branch by calling the autocomplete service procedure with
        /// only the branch id. The DataTable is serialized as it stands under the key Data, so
        /// column names reach the client exactly as the procedure returns them.
        /// </summary>
        [HttpGet]
        [Route("GetAllService")]
        public IHttpActionResult GetAllService(long BranchID)
        {
            // The whole call sits in one try block. Any exception from the data layer, such as a
            // connection or procedure failure, becomes status 500 with a fixed Arabic message, and
            // the exception text is not passed on.
            try
            {
                List<SqlParameter> sParams = new List<SqlParameter> { };
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[GetServiceDetailsByService_CodeAutoComplete]", new SqlParameter[]
                {
            new SqlParameter()
            {
                ParameterName="@BranchID ",
                Value=BranchID,
            }
                });
                // Zero rows also give status 500, but with a different fixed Arabic message from
                // the catch block. A client can tell an empty result from a failure only by that
                // message text.
                if (dt.Rows.Count > 0)
                {
                    return Json(new { Data = dt });
                }
                else
                {
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات");
            }
        }

        /// <summary>
        /// Calls the same procedure as GetAllService, adding the clinic department code so the list
        /// is narrowed to one department. Success, empty-result and failure handling are the same
        /// as in GetAllService.
        /// </summary>
        [HttpGet]
        [Route("GetAllServiceByClinicDept_Code")]
        public IHttpActionResult GetAllServiceByClinicDept_Code(long BranchID, string ClinicDept_Code)
        {
            try
            {
                List<SqlParameter> sParams = new List<SqlParameter> { };
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[GetServiceDetailsByService_CodeAutoComplete]", new SqlParameter[]
                {
            new SqlParameter()
            {
                ParameterName="@BranchID ",
                Value=BranchID,
            },
                    new SqlParameter()
                    {
                        ParameterName = "@ClinicDept_Code ",
                        Value = ClinicDept_Code,
                    }
                });
                // Rows come back under Data. An empty table gives the same status 500 and no-rows
                // message as GetAllService.
                if (dt.Rows.Count > 0)
                {
                    return Json(new { Data = dt });
                }
                else
                {
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات");
            }
        }

        /// <summary>
        /// Passes six filters straight through to the follow-up procedure without checking or
        /// converting them. The clinic, patient and BilICom values go as strings, the branch and
        /// organisation ids as long values, and BillDate as a nullable date.
        /// </summary>
        [HttpGet]
        [Route("GetCashPatientFollowupDetails")]
        public IHttpActionResult GetCashPatientFollowupDetails(string ClinicCode, string Patient_Code,
            long FK_Branch_ID, long FK_Org_ID, DateTime? BillDate, string BilICom)
        {
            try
            {
                List<SqlParameter> sParams = new List<SqlParameter> { };
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[GetCashPatientFollowupDetails]", new SqlParameter[]
                {
                    new SqlParameter()
                    {
                        ParameterName="@ClinicCode",
                        Value=ClinicCode
                    },
                    new SqlParameter()
                    {
                        ParameterName="@Patient_Code",
                        Value=Patient_Code
                    },
                    new SqlParameter()
                    {
                        ParameterName="@FK_Branch_ID",
                        Value=FK_Branch_ID
                    },
                    new SqlParameter()
                    {
                        ParameterName="@FK_Org_ID",
                        Value=FK_Org_ID
                    },
                    new SqlParameter()
                    {
                        ParameterName="@BillDate",
                        Value= BillDate
                    },
                    new SqlParameter()
                    {
                        ParameterName="@BilICom",
                        Value= BilICom
                    }
                });
                // Follows the same row-count rule as the service lookups: one or more rows give
                // Data, and none gives status 500 with the fixed Arabic message.
                if (dt.Rows.Count > 0)
                {
                    return Json(new { Data = dt });
                }
                else
                {
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات");
            }
        }

        ///getServicesByCode
        [HttpGet]
        [Route("GetServicebyCode")]
        public IHttpActionResult GetServicebyCode(string serviceCode, long fkBranchId, string insCompanyCode = null, string Company_Code = null, string ClinicDept_Code = null, DateTime? Date = null, Decimal? InsContractNum = null, string InsClassCode = null, long? PatientQuotation_ID = null, bool? AddedBySystem = false)
        {
            try
            {
                List<SqlParameter> sParams = new List<SqlParameter> { };
                // Uses the (name, value) constructor, so each parameter's SQL type is inferred
                // from the runtime value. The optional arguments default to null, but
                // AddedBySystem defaults to false, so a caller that omits it sends false rather
                // than no value.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[GetServiceDetailsByService_Code]", new SqlParameter[]{
                    new SqlParameter("@BranchId", fkBranchId),
                    new SqlParameter("@sServiceCode", serviceCode),
                    new SqlParameter("@InsCompany_Code", insCompanyCode),
                    new SqlParameter("@Company_Code", Company_Code),
                    new SqlParameter("@ClinicDept_Code", ClinicDept_Code),
                    new SqlParameter("@Ins_ContractNo", InsContractNum??null),
                    new SqlParameter("@Ins_ClassCode", InsClassCode??null),
                    new SqlParameter("@Date", Date??null),
                    new SqlParameter("@PatientQuotation_ID", PatientQuotation_ID??null),
                    new SqlParameter("@AddedBySystem", AddedBySystem)
                });

                if (dt.Rows.Count > 0)
                {
                    // Unlike the other lookups, rows are returned under the key Service instead of
                    // Data.
                    return Json(new { Service = dt });
                }
                else
                {
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات");
            }
        }

        //getMedicinesByCode
        [HttpGet]
        [Route("GetMedecineByIdApi")]
        public IHttpActionResult GetMedecineByIdApi(long branchId, string MedecineId, string InsCompanyCode, bool? UseScientificName, string ScientificName, Decimal? InsContractNum = null, string InsClassCode = null, string StrengthValue = null, string DosageForm = null)
        {
            // Chooses between two medicine searches and returns whatever string the chosen helper
            // yields. Exceptions are reported with their own message, unlike the service lookups
            // above, which send a fixed text.
            try
            {
                var HideZeroQuntity = false;
                // get zero configuration value
                string HideZeroQuntityValue = GetConfigurationValue("Hide_Zero_Quntity_Medicens", branchId);
                // HideZeroQuntity turns on only for the exact text "1". Null, empty, "0", "true"
                // or any other value leave it false.
                if (!string.IsNullOrEmpty(HideZeroQuntityValue) && HideZeroQuntityValue == "1")
                    HideZeroQuntity = true;

                string result = "";

                // UseScientificName is a nullable bool, so only an explicit true takes the
                // scientific-name search; null and false both search by MedecineId. An empty
                // InsCompanyCode becomes null for either search. The contract number and class
                // code reach only the ID search, and strength and dosage form reach only the
                // scientific-name search.
                if (UseScientificName == true)
                    result = GetMedecineByScientificName(ScientificName, branchId, InsCompanyCode == "" ? null : InsCompanyCode, HideZeroQuntity, StrengthValue, DosageForm);
                else
                    result = GetMedecine(MedecineId, branchId, InsCompanyCode == "" ? null : InsCompanyCode, HideZeroQuntity, InsContractNum, InsClassCode);

                // The helper's string is set as a string property, so the client receives it as
                // one escaped text value inside the outer JSON object, not as nested objects.
                return Json(new { Medecine = result });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// A thin wrapper over GetDosageForm. It uses the same Result key and the same
        /// exception-message handling as GetStrengthValueApi.
        /// </summary>
        [HttpGet]
        [Route("GetDosageFormApi")]
        public IHttpActionResult GetDosageFormApi(string ScientificName, string StrengthValue)
        {
            try
            {
                string result = "";
                result = GetDosageForm(ScientificName, StrengthValue);
                return Json(new { Result = result });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Asks dalEVVATIA for the strength values recorded for one scientific name, and returns
        /// the procedure result as a single string. GetStrengthValueApi exposes it over HTTP.
        /// </summary>
        public string GetStrengthValue(string ScientificName)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("[INV].[Usp_GetItemStrengthValue]"
                , new SqlParameter("@Scientific_Name", ScientificName));
        }

        /// <summary>
        /// Takes the scientific name together with a strength value and returns the procedure's
        /// dosage-form result as one string. Both values are sent as given, including null.
        /// </summary>
        public string GetDosageForm(string ScientificName, string StrengthValue)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("[INV].[Usp_GetItemDosageForm]"
                , new SqlParameter("@Scientific_Name", ScientificName), new SqlParameter("@StrengthValue", StrengthValue));
        }

        /// <summary>
        /// Searches by item id through a procedure named without a schema, so SQL Server resolves
        /// it against the connection's default schema. When called from GetMedecineByIdApi,
        /// InsCompanyCode arrives already turned from empty to null. HideZeroQuantity defaults to
        /// false for any other caller.
        /// </summary>
        public string GetMedecine(string medecineId, long branchId, string InsCompanyCode, bool HideZeroQuantity = false, Decimal? InsContractNum = null, string InsClassCode = null)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("Usp_GetPharmacyServiceSearchByID"
                , new SqlParameter("@SearchText", medecineId), new SqlParameter("@BranchID", branchId), new SqlParameter("@InsCompany", InsCompanyCode), new SqlParameter("@HideZeroQuantity", HideZeroQuantity)
                , new SqlParameter("@Ins_ContractNo", InsContractNum), new SqlParameter("@Ins_ClassCode", InsClassCode));
        }

        /// <summary>
        /// Searches by scientific name through the second search procedure. StrengthValue and
        /// DosageForm are extra filters and default to null.
        /// </summary>
        public string GetMedecineByScientificName(string ScientificName, long branchId, string InsCompanyCode, bool HideZeroQuantity = false, string StrengthValue = null, string DosageForm = null)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("[INV].[Usp_GetPharmacyServiceSearchByScientificName2]"
                , new SqlParameter("@SearchText", ScientificName), new SqlParameter("@BranchID", branchId), new SqlParameter("@InsCompany", InsCompanyCode), new SqlParameter("@HideZeroQuantity", HideZeroQuantity), new SqlParameter("@StrengthValue", StrengthValue), new SqlParameter("@DosageForm", DosageForm));
        }

        /// <summary>
        /// Returns a patient's pharmacy entries for a doctor, clinic and date. Whether they are
        /// listed by scientific name depends on branch configuration rather than on the request.
        /// </summary>
        [HttpGet]
        [Route("GetAllPatientPharmacy")]
        public IHttpActionResult GetAllPatientPharmacy(string PatientCode, string DoctorCode, string ClinicCode, string EntryDate, decimal? Diag_HD_Code, long FK_BranchID)
        {
            try
            {
                // An empty or null EntryDate means the current server time. Any other text is
                // parsed with the current culture, and text Convert.ToDateTime cannot read throws
                // FormatException, which the catch below returns as status 500 with that message.
                DateTime d = string.IsNullOrEmpty(EntryDate) ? DateTime.Now : Convert.ToDateTime(EntryDate);
                bool ByScientificName = false;
                // As with the zero-quantity switch above, the configuration text must be exactly
                // "1" to request listing by scientific name.
                string UseScientificNameInMedicines = GetConfigurationValue("UseScientificNameInMedicines", FK_BranchID);
                if (!string.IsNullOrEmpty(UseScientificNameInMedicines) && UseScientificNameInMedicines == "1")
                    ByScientificName = true;

                // Calls the string overload with IsCash set to null, so this endpoint passes no
                // cash flag of its own. The parsed date is widened to DateTime? to match that
                // overload.
                string result = GetAllPatientPharmacy(PatientCode, DoctorCode, ClinicCode, d, FK_BranchID, null, (ByScientificName), Diag_HD_Code);
                return Json(new { Pharmacy = result });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// A helper overload with the same name but no route attributes. It goes through dal, not
        /// dalEVVATIA, and forwards all eight values as named parameters.
        /// </summary>
        public string GetAllPatientPharmacy(string patientCode, string doctorCode, string ClinicCode, DateTime? EntryDate, long branchId, bool? IsCash, bool? ByScientificName, decimal? DiagHeaderCode)
        {
            return dal.GetStoredProcedureResultToJson("[Plus].[Usp_GetGetAllPatientPharmacy]"
                , new SqlParameter("@Patient_Code", patientCode), new SqlParameter("@DoctorCode", doctorCode)
                , new SqlParameter("@ClinicDept_Code", ClinicCode), new SqlParameter("@Entry_Date", EntryDate)
                , new SqlParameter("@BranchID", branchId), new SqlParameter("@ISCash", IsCash)
                , new SqlParameter("@ByScientificName", ByScientificName), new SqlParameter("@DiagHeaderCode", DiagHeaderCode));
        }

       

        /// <summary>
        /// Wraps GetStrengthValue, returning its string under Result, or status 500 with the
        /// exception message.
        /// </summary>
        [HttpGet]
        [Route("GetStrengthValueApi")]
        public IHttpActionResult GetStrengthValueApi(string ScientificName)
        {
            try
            {
                string result = "";
                result = GetStrengthValue(ScientificName);
                return Json(new { Result = result });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Both Day and Date are sent to the procedure, and nothing here checks that they agree.
        /// </summary>
        [HttpGet]
        [Route("GetDoctorShiftsBy_Clinic_Date")]
        public IHttpActionResult GetDoctorShiftsBy_Clinic_Date(int Day, string Date, long branchID, string Doctor_ID, string ClinicDept_Code)
        {
            try
            {
                List<SqlParameter> sParams = new List<SqlParameter> { };
                // Convert.ToDateTime(Date) runs while the array is being built, before the
                // procedure is called. An unreadable date therefore fails here and is returned as
                // status 500 with the exception message. The clinic department code is sent under
                // @FK_Clinic_ID.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[API].[Usp_GetDoctorShiftsBy_Clinic_Date]", new SqlParameter[]{
                    new SqlParameter()
                    {
                        ParameterName="@FK_Branch_ID ",
                        Value= branchID
                    },
                    new SqlParameter()
                    {
                        ParameterName="@FK_Clinic_ID",
                        Value=ClinicDept_Code
                    },
                    new SqlParameter()
                    {
                        ParameterName="@Doctor_ID",
                        Value=Doctor_ID
                    },
                    new SqlParameter()
                    {
                        ParameterName="@Date",
                        Value= Convert.ToDateTime(Date)
                    },
                    new SqlParameter()
                    {
                        ParameterName="@Day",
                        Value= Day
                    }
                });
                // An empty shift list gives status 500 with the fixed Arabic message. Errors,
                // unlike in GetAllService, return ex.Message.
                if (dt.Rows.Count > 0)
                {
                    return Json(new { Shifts = dt });
                }
                else
                {
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Records one service line for a visit in one of two detail procedures, chosen by
        /// ServiceTypeCode. Apart from the two optional strings, every argument comes from the
        /// request.
        /// </summary>
        [HttpPost]
        [Route("AddServices")]
        public IHttpActionResult AddServices(string PatientCode, string DoctorCode, string ClinicCode,
        DateTime Visit_Date, string VisitTime, string ServiceCode, decimal ServiceAmount,
        int Quantity, decimal DiscountAmount, decimal NetAmount, string ServiceTypeCode, string BillNo,
        string UserName, bool ER_STATUS, bool IsNotCovered, long BranchId, bool IsCash, bool Is_Dermatology,
        int? ServiceModifiedBy, decimal? DiagHeaderCode, decimal Fk_Pat_ID, string ToothId = "0", string MedecineDetails = "")
        {
            try
            {
                // Only the exact strings "3" and "4" take the diagnosis-detail insert. Any other
                // code, including null, goes to the emergency-detail insert. For example, "4" uses
                // Usp_TrnDiagnosis_Detail_Insert and "2" uses Usp_TrnEmergency_Detail_Insert.
                if (ServiceTypeCode == "3" || ServiceTypeCode == "4")
                {
                    // The procedure writes the new detail code and id into these two output
                    // parameters. AddServices does not read them afterwards, so the client
                    // receives neither.
                    SqlParameter OutDiag_Det_Code = new SqlParameter("@Diag_Det_Code", SqlDbType.Decimal) { Direction = ParameterDirection.Output };
                    SqlParameter OutDiag_Det_ID = new SqlParameter("@Diag_Det_ID", SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
                    List<SqlParameter> sParams = new List<SqlParameter> { };

                    // In this branch Medicine_Detail is sent as empty text, and several package
                    // and bill fields are fixed at "0" or null. BillNo is sent twice, under
                    // @Bill_No and @BillNo. ToothId, MedecineDetails, ER_STATUS and Is_Dermatology
                    // play no part here.
                    DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_TrnDiagnosis_Detail_Insert]", new SqlParameter[]{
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
                    new SqlParameter("@ServiceType_Code", ServiceTypeCode),
                    new SqlParameter("@Medicine_Detail", ""),
                    new SqlParameter("@Bill_No", BillNo),
                    new SqlParameter("@UserName", UserName),
                    new SqlParameter("@IsNotCovered", IsNotCovered),
                    new SqlParameter("@PackageCode", "0"),
                    new SqlParameter("@VisitNumber", "0"),
                    new SqlParameter("@Fk_Branch_ID", BranchId),
                    new SqlParameter("@IsCash", IsCash),
                    new SqlParameter("@ServiceModifiedBy", ServiceModifiedBy),
                    new SqlParameter("@Pat_Pack_Det_ID", null),
                    new SqlParameter("@ByBillNo", "0"),
                    new SqlParameter("@BillNo", BillNo),
                    new SqlParameter("@Bill_Code", "0"),
                    new SqlParameter("@Fk_Diag_HD_Code", DiagHeaderCode),
                    new SqlParameter("@Fk_BillDet_ID", null),
                    new SqlParameter("@Fk_ServiceOffers_ID", null),
                    OutDiag_Det_Code,
                    new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                    OutDiag_Det_ID
                });
                }
                else
                {
                    // Null ToothId and MedecineDetails are replaced with "0" and empty text, the
                    // same values a caller gets by omitting them.
                    string tID = ToothId == null ? "0" : ToothId;
                    string medDetail = MedecineDetails == null ? "" : MedecineDetails;

                    // As in the other branch, the procedure writes the new code and id into these
                    // parameters, and they are not read afterwards.
                    SqlParameter OutEm_Det_Code = new SqlParameter("@Em_Det_Code", SqlDbType.Decimal) { Direction = ParameterDirection.Output };
                    SqlParameter OutPlus_Emergency_Det_ID = new SqlParameter("@ID", SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
                    List<SqlParameter> sParams = new List<SqlParameter> { };

                    // This branch adds ER_STATUS, Tooth_ID, Is_Dermatology and the cleaned
                    // medicine detail. Bill, plan, offer, deleted-record and tooth-chart fields
                    // are sent as null.
                    DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_TrnEmergency_Detail_Insert]", new SqlParameter[]{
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
                            new SqlParameter("@Medicine_Detail", medDetail),
                            new SqlParameter("@Bill_No", BillNo),
                            new SqlParameter("@UserName", UserName),
                            new SqlParameter("@ER_STATUS", ER_STATUS),
                            new SqlParameter("@IsNotCovered", IsNotCovered),
                            new SqlParameter("@Fk_Branch_Id", BranchId),
                            new SqlParameter("@IsCash", IsCash),
                            new SqlParameter("@Tooth_ID", tID),
                            new SqlParameter("@Is_Dermatology", Is_Dermatology),
                            new SqlParameter("@ServiceModifiedBy", ServiceModifiedBy),
                            new SqlParameter("@Pat_Pack_Det_ID", null),
                            new SqlParameter("@Bill_ID", null),
                            new SqlParameter("@Bill_Code", null),
                            new SqlParameter("@Fk_Diag_HD_Code", DiagHeaderCode),
                            new SqlParameter("@FK_PlanServicesDetails_ID", null),
                            new SqlParameter("@Fk_ServiceOffers_ID", null),
                            new SqlParameter("@DeletedEmergency_Code", null),
                            OutEm_Det_Code,
                            new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                            new SqlParameter("@ToothChart_Img", null),
                            new SqlParameter("@ToothChart_Img_Name", null),
                            OutPlus_Emergency_Det_ID
                        });

                }
                // Reached once either insert returns without throwing. The reply carries no row
                // data, only Message "OK".
                return Json(new { Message = "OK" });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Inserts one favourite ICD row for a doctor. Parameters are bound by name, so the
        /// method's argument order (doctor, code, description) differs from the parameter order
        /// with no effect. The procedure result comes back as a string, which InsertDoctorICDs
        /// ignores.
        /// </summary>
        public string InsertDoctorICD(string DoctorCode, string ICDcode, string ICDdesc)
        {
            return dal.GetStoredProcedureResultToJson("[dbo].[USP_DoctorICDFav_Insert]"
                , new SqlParameter("@fav_CDCode", ICDcode), new SqlParameter("@fav_CDDesc", ICDdesc), new SqlParameter("@fk_doctor_code", DoctorCode));
        }

        [HttpPost]
        [Route("InsertDoctorICDs")]
        public IHttpActionResult InsertDoctorICDs(List<DoctorICDFav> DoctorICDs)
        {
            try
            {
                // Each item is inserted with its own call, in list order. If one call throws, the
                // loop stops there and the response is status 500 with the fixed Arabic message,
                // and the items before it have already been sent. A null list throws
                // NullReferenceException, handled the same way. An empty list makes no call and
                // still answers "1".
                foreach (var item in DoctorICDs)
                {
                    InsertDoctorICD(item.fk_doctor_code, item.fav_CDCode, item.fav_CDDesc);
                }
                // Success is the JSON string "1", whatever the individual inserts returned.
                return Json<string>("1");
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات");
            }
        }


        public Guid AddNewTrnPharmacy_Detail(string PatientCode, string DoctorCode, string ClinicCode, DateTime EntryDate, string EntryTime,
            string ItemId, string ItemNameAr, string ItemNameEn, decimal Price, decimal Quantity, decimal DiscountAmount, decimal NetAmount,
            string UserName, string CompanyCode, string InsCompanyCode, bool Covered, int RequestNo, string Prescription, bool Status,
            long BranchId, string ItemCode, bool IsCash, string InsClassCode, string InsuranceCard, string PolicyNum, string ContractNumber,
            string Entry_Date, long UserId, DateTime? PrecsriptionStartDate, DateTime? PrecsriptionEndDate, decimal? Fk_Diag_HD_Code, decimal? VisitBill_code,
            decimal? PBMDuration, decimal? PBMPer, decimal? PBMTimes, string PBMUnit, decimal Fk_Pat_ID, string Prescription_Ar, int? PBRoute, decimal? StockQty,
            string Scientific_Name,string StrengthValue, string DosageForm)
        {
            // This output parameter is the only way the result comes back, since the non-query
            // call's own return value is not used here.
            SqlParameter OutReq_Med_ID = new SqlParameter("@Req_Med_ID", SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
            dal.ExecuteNonQueryStoredProcedure("[Plus].[spAddNewTrnPharmacy_Detail]", new SqlParameter[]{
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
                new SqlParameter("@Company_Code", CompanyCode),
                new SqlParameter("@InsCompany_Code", InsCompanyCode),
                new SqlParameter("@Covered", Covered),
                new SqlParameter("@RequestNo", RequestNo),
                new SqlParameter("@Prescription", Prescription),
                new SqlParameter("@bStatus", Status),
                new SqlParameter("@BranchID", BranchId),
                new SqlParameter("@ItemPharmCode", ItemCode),
                new SqlParameter("@Iscash", IsCash),
                new SqlParameter("@Ins_Class_Code", InsClassCode),
                new SqlParameter("@InsuranceCard", InsuranceCard),
                new SqlParameter("@PolcyNum", PolicyNum),
                new SqlParameter("@ContractNum", ContractNumber),
                new SqlParameter("@Entry_Date1", Entry_Date),
                new SqlParameter("@FK_UserID", UserId),
                new SqlParameter("@PrecsriptionStartDate", PrecsriptionStartDate),
                new SqlParameter("@PrecsriptionEndDate", PrecsriptionEndDate),
                new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code),
                new SqlParameter("@VisitBill_code", VisitBill_code),
                new SqlParameter("@PBMDuration", PBMDuration),
                new SqlParameter("@PBMPer", PBMPer),
                new SqlParameter("@PBMTimes", PBMTimes),
                new SqlParameter("@PBMUnit", PBMUnit),
                new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                OutReq_Med_ID,
                new SqlParameter("@Prescription_Ar", Prescription_Ar),
                new SqlParameter("@PBRoute", PBRoute),
                new SqlParameter("@StockQty", StockQty),
                new SqlParameter("@Scientific_Name", Scientific_Name),
                new SqlParameter("@StrengthValue", StrengthValue),
                new SqlParameter("@DosageForm", DosageForm)
            });
            // The value is read only after the call returns. If the procedure leaves it unset, it
            // holds DBNull, whose ToString is empty, and Guid.Parse then throws FormatException to
            // the caller.
            return Guid.Parse(OutReq_Med_ID.Value.ToString());
        }
    }
}
