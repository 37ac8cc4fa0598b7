/*
 * Records cash bills and serves doctor search, detail, evaluation and weekly-appointment queries.
 * InsertTrnCashBillingHeader first settles the bill date and normalizes the header through
 * PrepareBillBeforeSave and CalculateInvoice. It then checks detail lines with
 * GetLabRadServiceValidation or GetServPassTestPeriod and copies every line into
 * TrnCashBillingDetail_TblType rows. Only if no check returned a non-zero result does it hand
 * everything to the InsertTrnCashBillingHeader overload that runs the bill procedure. The other
 * endpoints map query values onto stored-procedure parameters through dal and return the rows,
 * with GetDoctors adding paging and an optional distance filter and GetDoctorAppointments looping
 * over seven days.
 */
using FenteVia.DataModelsManager;
using Infrastructure;
using Newtonsoft.Json;
using MitaRen.Models;
using MitaRen.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        /// <summary>
        /// Answers with status 200 in one of three shapes: the bare validation code as a JSON
        /// string; a result holding JSON text with ValidateType 3 and the offending service code;
        /// or a result holding the JSON text returned by the bill procedure.
        /// </summary>
        [HttpPost]
        [Route("InsertTrnCashBillingHeader")]
        public IHttpActionResult InsertTrnCashBillingHeader([FromBody] TrnCashBillingHeader BillingHeader, [FromUri] string Usr_ID, [FromUri] string Usr_User_Name, [FromUri] long BranchId, [FromUri] long FK_Org_ID, [FromUri] int? ScreenId, [FromUri] bool? ExceedMaxLimit = false, [FromUri] bool? IsPatientsRemainingAmtBill = false, [FromUri] bool? IsPartialReturnedBill = false)
        {
            // Service types 3, 4, 114 and 115 are checked with GetLabRadServiceValidation; every
            // other type goes through GetServPassTestPeriod.
            const int vitalSignsId = 3;
            const int orderId = 4;
            const int nurseServiceId = 114;
            const int physcianServiceId = 115;
            // The string Bill_Date wins when set and parses under the current culture. Otherwise,
            // or when parsing fails, an existing BillDate is kept and today is the last fallback,
            // so BillDate always has a value after this block.
            if (!string.IsNullOrEmpty(BillingHeader.Bill_Date))
            {
                try
                {
                    BillingHeader.BillDate = Convert.ToDateTime(BillingHeader.Bill_Date);
                }
                catch (Exception)
                {
                    BillingHeader.BillDate = BillingHeader.BillDate ?? DateTime.Today;
                }
            }
            else
            {
                BillingHeader.BillDate = BillingHeader.BillDate ?? DateTime.Today;
            }
            // Must follow the date block, because PrepareBillBeforeSave reads BillDate.Value and
            // rewrites Bill_Date as dd/MM/yyyy. CalculateInvoice changes the same object, so its
            // return value is not needed.
            PrepareBillBeforeSave(ref BillingHeader);
            CalculateInvoice(BillingHeader);

            List<TrnCashBillingDetail_TblType> details = new List<TrnCashBillingDetail_TblType>();
            // Stays 0 while every check passes, and the first non-zero result stops all further
            // checks. servicesByNameToLog therefore ends with at most one code, e.g. "S1 , ".
            int ValidateResult = 0;
            string servicesByNameToLog = string.Empty;

            foreach (TrnCashBillingDetail detail in BillingHeader.TrnCashBillingDetailList)
            {
                // Checks run only while nothing has failed and both flags are exactly false. A
                // null flag compares unequal to false, so passing null skips all validation just
                // as true does.
                if (ValidateResult == 0 && IsPatientsRemainingAmtBill == false && IsPartialReturnedBill == false && (detail.ServiceType == vitalSignsId || detail.ServiceType == orderId || detail.ServiceType == nurseServiceId || detail.ServiceType == physcianServiceId))
                {
                    ValidateResult = GetLabRadServiceValidation(BillingHeader.Bill_Code, BranchId, BillingHeader.Patient_Code, BillingHeader.DoctorCode, BillingHeader.BillDate.Value, detail.ServiceCode, detail.ServiceType.ToString());
                    if (ValidateResult == 3)
                        servicesByNameToLog += detail.ServiceCode + " , ";
                }
                else if (detail.ServiceType != vitalSignsId && detail.ServiceType != orderId && detail.ServiceType != nurseServiceId && detail.ServiceType != physcianServiceId)
                {
                    if (ValidateResult == 0 && IsPatientsRemainingAmtBill == false && IsPartialReturnedBill == false)
                    {
                        // A result of 0 here is treated as a failure and mapped to the same code 3
                        // as the lab/rad check; the bill's BilICom is sent as the insurance
                        // company.
                        var validation = GetServPassTestPeriod(BillingHeader.Bill_Code, BranchId, BillingHeader.Patient_Code, BillingHeader.DoctorCode, BillingHeader.BillDate.Value, detail.ServiceCode, BillingHeader.BilICom);
                        if (validation == 0)
                        {
                            ValidateResult = 3;
                            servicesByNameToLog += detail.ServiceCode + " , ";
                        }
                    }
                }

                // Every line is copied whether or not it passed. ServiceAmount.Value throws if the
                // amount is null, and null optional values become 0, false, or "0" for Tooth_ID.
                // Math.Round with two digits rounds midpoints to even.
                details.Add(new TrnCashBillingDetail_TblType()
                {
                    ServiceCode = detail.ServiceCode,
                    ClinicDept_Code = detail.ClinicDept_Code,
                    ServiceAmount = Math.Round(detail.ServiceAmount.Value, 2),
                    Quantity = detail.Quantity,
                    DiscountAmount = detail.DiscountAmount,
                    NetAmount = detail.NetAmount,
                    Pat_Cont_Amount = detail.Pat_Cont_Amount ?? 0,
                    Share_Amount = detail.shareAmount ?? 0,
                    ServiceType = detail.ServiceType,
                    Fk_Branch_ID = BranchId,
                    Tooth_ID = detail.Tooth_ID == null ? "0" : detail.Tooth_ID,
                    Disc_Perc = detail.Disc_Perc,
                    Pat_Pack_Det_ID = detail.Pat_Pack_Det_ID,
                    Total_Tax_Value = detail.Total_Tax_Value,
                    GoverVat = detail.GoverVat ?? 0,
                    VATPatient = detail.VATPatient ?? 0,
                    ServiceSpecialCode = detail.ServiceSpecialCode,
                    ServiceSpecial_Name = detail.ServiceSpecial_Name,
                    ApprovalNo = detail.ApprovalNo,
                    RemainVat = detail.RemainVat ?? 0,
                    IsNotCovered = detail.IsNotCovered ?? false,
                    OldTooth_ID = detail.OldTooth_ID,
                    TaxPerc = detail.TaxPerc,
                    Vat4All = detail.Vat4All,
                    Fk_Ref_Code = detail.Fk_Ref_Code,
                    Fk_ServiceOffers_ID = detail.Fk_ServiceOffers_ID
                });

            }

            // Any non-zero code stops the save. Code 3 returns the collected service code inside
            // serialized JSON, and other codes are returned as their digits.
            if (ValidateResult > 0)
            {
                if (ValidateResult == 3)
                {
                    string jsonTxt = JsonConvert.SerializeObject(new
                    {
                        ServicesByName = servicesByNameToLog,
                        ValidateType = 3
                    }, Newtonsoft.Json.Formatting.Indented);
                    return Json<dynamic>(new { result = jsonTxt });
                }
                else
                    return Json<string>(ValidateResult.ToString());
            }
            else
            {
                // if web come from Mobile NurseUserId is in Model
                long? nurseUserId = null;
                // A nurse id is forwarded only when NurseExist is true and NurseUserId is set;
                // otherwise @Nurse_UserID gets null.
                if (BillingHeader.NurseExist == true)
                {
                    if (BillingHeader.NurseUserId != null)
                    {
                        nurseUserId = BillingHeader.NurseUserId;
                    }
                }

                // BillDate already has a value, so the DateTime.Now fallback is not reached.
                // ScreenId is cast to ScreenEnum and its name sent as @s_billType, with
                // "RECEPTION" when absent; an undefined number yields its digits. A null Bill_Code
                // becomes an empty string through ToString.
                string Bill_No = InsertTrnCashBillingHeader(
                    TrnCashBillingDetailType: details,
                    BillType: BillingHeader.Bill_Type,
                    FileType: BillingHeader.File_Type ?? 0,
                    PatientCode: BillingHeader.Patient_Code,
                    PatientType: BillingHeader.Patient_Type,
                    ClinicCode: BillingHeader.ClinicDept_Code,
                    DoctorCode: BillingHeader.DoctorCode,
                    ActualPaiedValue: BillingHeader.ActualPayed ?? 0,
                    BillPassed: BillingHeader.Bill_Passed ?? false,
                    DeleteFlag: false,
                    BillDate: BillingHeader.BillDate ?? DateTime.Now,
                    BillTime: BillingHeader.BillTime ?? TimeSpan.Zero,
                    IsNotCovered: BillingHeader.IsNotCovered ?? false,
                    AgentCompCode: BillingHeader.AgentCompCode ?? string.Empty,
                    BilICom: BillingHeader.BilICom ?? string.Empty,
                    CompanyCode: BillingHeader.Company_Code ?? string.Empty,
                    Details: BillingHeader.Details ?? string.Empty,
                    PaymentType: BillingHeader.Payment_Type ?? 0,
                    CreditPaymentPaied: BillingHeader.CreditPayment_Paied ?? 0,
                    Cash: BillingHeader.Cash ?? 0,
                    ATM1: BillingHeader.ATM1 ?? 0,
                    ATM2: BillingHeader.ATM2 ?? 0,
                    ActualPayed: BillingHeader.ActualPayed ?? 0,
                    BranchId: BranchId,
                    OrgId: FK_Org_ID,
                    CashierTransactionsID: BillingHeader.FK_CashierTransactions_ID,
                    PatientOperationID: null,
                    sUserId: Usr_ID,
                    rUserId: null,
                    refDocID: null,
                    sBillType: ScreenId.HasValue ? ((ScreenEnum)ScreenId.Value).ToString()
                    : "RECEPTION",
                    SerialNo: BillingHeader.Serial_No ?? string.Empty,
                    BillNo: BillingHeader.Bill_No ?? string.Empty,
                    BillId: BillingHeader.Bill_ID,
                    BillCode: BillingHeader.Bill_Code.ToString(),
                    s_UserName: Usr_User_Name,
                    r_UserName: null,
                    AppointmentId: BillingHeader.AppointmentId,
                    ReferencedDoctor_Code: BillingHeader.ReferencedDoctor_Code,
                    Referenced_BillCode: BillingHeader.Referenced_BillCode,
                    Diag_HD_Code: BillingHeader.Diag_HD_Code,
                    AuthKey: BillingHeader.AuthKey,
                    ValueAddedTaxPerc: BillingHeader.ValueAddedTaxPerc ?? 0,
                    NurseUserID: nurseUserId,
                    Payment_Type2: BillingHeader.Payment_Type2,
                    PatientQuotation_ID: BillingHeader.PatientQuotation_ID,
                    Fk_Pat_ID: BillingHeader.Fk_Pat_ID ?? 0,
                    IsPatientsRemainingAmtBill: IsPatientsRemainingAmtBill,
                    IsPartialReturnedBill: IsPartialReturnedBill,
                    CountryNameAr: BillingHeader.CountryNameAr,
                    CountryNameEn: BillingHeader.CountryNameEn,
                    CountryCode: BillingHeader.CountryCode,
                    Bill_No_Main: BillingHeader.Bill_No_Main,
                    FormNumber: BillingHeader.FormNumber,
                    BillTypeEG: BillingHeader.BillTypeEG ?? 0,
                    BillMaxPay: BillingHeader.BillMaxPay ?? 0
                    );

                return Json<dynamic>(new { result = Bill_No });

            }
        }

        /// <summary>
        /// Runs the same procedure twice, once with service type code "1" and once with "50", and
        /// returns both tables side by side as cons and follow. There is no try/catch, so database
        /// errors propagate.
        /// </summary>
        [HttpGet]
        [Route("GetCons_FollowServices")]
        public IHttpActionResult GetCons_FollowServices(long BranchId, string ClinicCode, string InsCompanyCode)
        {
            DataTable cons = dal.ExecuteQueryStoredProcedure("[Plus].[USP_GetServiceByServiceType]", new SqlParameter[] {
                new SqlParameter("@ServiceTypeCode", "1"),
                new SqlParameter("@Fk_Branch_Id", BranchId),
                new SqlParameter("@ClinicDeptCode",ClinicCode),
                new SqlParameter("@InsCompany_Code",InsCompanyCode)
            });
            DataTable follow = dal.ExecuteQueryStoredProcedure("[Plus].[USP_GetServiceByServiceType]", new SqlParameter[] {
                new SqlParameter("@ServiceTypeCode", "50"),
                new SqlParameter("@Fk_Branch_Id", BranchId),
                new SqlParameter("@ClinicDeptCode",ClinicCode),
                new SqlParameter("@InsCompany_Code",InsCompanyCode)
            });
            return Json<dynamic>(new { cons, follow });
        }



        [HttpGet]
        [Route("GetDoctorAssginedServices")]
        public IHttpActionResult GetDoctorAssginedServices(long? BranchId, string DoctorCode, string ClinicCode)
        {
            // A null BranchId leaves @Fk_Branch_ID off the call, so the procedure's default
            // applies.
            var ServicesList = dal.GetStoredProcedureResultToJson("[Plus].[Usp_GetDoctorAssginedServices]", new SqlParameter[] {
                new SqlParameter("@Fk_Branch_ID",BranchId),
                new SqlParameter("@DoctorCode",DoctorCode),
                new SqlParameter("@ClinicDeptCode",ClinicCode)
            });

            return Json<dynamic>(new { DoctorAssginedServices = ServicesList });
        }

        [HttpGet]
        [Route("GetIntegration")]
        public IHttpActionResult GetIntegration(long FK_Branch_ID)
        {
            // Returns the branch's rows under result, even when empty; errors are not caught here.
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[USP_Integration_SELECT]", new SqlParameter[] { new SqlParameter("@FK_Branch_ID", FK_Branch_ID) });
            return Json<dynamic>(new { result = dt });
        }

        #region DoctorsList (GetDoctors , GetDoctorsBySpec)


        /// <summary>
        /// Web API leaves model null when no query values bind, hence the empty default. For
        /// ClinicDept_Code and Doctor_Code, both an empty string and the literal text "null" end
        /// with no value sent: the empty string adds a null-valued parameter, which ADO.NET omits,
        /// and "null" adds no parameter at all.
        /// </summary>
        [HttpGet]
        [Route("GetDoctors")]
        public IHttpActionResult GetDoctors([FromUri] DoctorsSearchViewModel model)
        {
            #region validations and assignments
            if (model == null)
            {
                model = new DoctorsSearchViewModel();
            }
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (!model.DoctorSpeciality.IsNullOrEmptyOrUndefined())
            {
                parameters.Add(new SqlParameter() { ParameterName = "@DoctorSpeciality", Value = model.DoctorSpeciality });
            }
            if (!string.IsNullOrEmpty(model.ClinicDept_Code))
            {
                if (model.ClinicDept_Code != "null")
                {
                    parameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = model.ClinicDept_Code });
                }
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = null });
            }
            if (model.Branch_ID.HasValue)
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = model.Branch_ID });
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = null });
            }
            if (model.Org_ID.HasValue)
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = model.Org_ID });
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = null });
            }
            if (!string.IsNullOrEmpty(model.Doctor_Code))
            {
                if (model.Doctor_Code != "null")
                {
                    parameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = model.Doctor_Code });
                }
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = null });
            }
            // Long and Lat are sent only when non-zero, so a zero coordinate is treated as not
            // given.
            if (model.Long != default(decimal))
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Long", Value = model.Long });
            }
            if (model.Lat != default(decimal))
            {
                parameters.Add(new SqlParameter() { ParameterName = "@Lat", Value = model.Lat });
            }
            if (model.DistanceKilos.HasValue)
            {
                parameters.Add(new SqlParameter() { ParameterName = "@DistanceKilos", Value = model.DistanceKilos });
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@DistanceKilos", Value = null });
            }
            if (model.DocDistanceKilos.HasValue)
            {
                parameters.Add(new SqlParameter() { ParameterName = "@DocDistanceKilos", Value = model.DocDistanceKilos });
            }
            else
            {
                parameters.Add(new SqlParameter() { ParameterName = "@DocDistanceKilos", Value = null });
            }
            // CurrentPage counts from 0, e.g. page 2 with PageSize 10 gives @OffSet 20 and @Fetch
            // 10, while page 0 gives offset 0.
            parameters.Add(new SqlParameter() { ParameterName = "@OffSet", Value = (model.CurrentPage * model.PageSize) });
            parameters.Add(new SqlParameter() { ParameterName = "@Fetch", Value = model.PageSize });
            #endregion
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Doctor_BySpeciality]", parameters.ToArray());
            // With UseLocation set, the rows pass through LocationService.GetPointsInDistance with
            // model.position before being returned; otherwise the whole table is returned.
            if (model.UseLocation)
            {
                return Ok(LocationService.GetPointsInDistance(dt, model.position));
            }
            return Ok(dt);

        }


        [HttpGet]
        [Route("GetDoctorsBySpec")]
        public IHttpActionResult GetDoctorsBySpec(string DoctorSpeciality)
        {
            try
            {
                // Same procedure as GetDoctors with only the speciality sent; failures return 409
                // Conflict with the exception text rather than 500.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Doctor_BySpeciality]", new SqlParameter[] {
                new SqlParameter(){ParameterName="@DoctorSpeciality",Value=DoctorSpeciality } });
                return Json<dynamic>(new { result = dt });
            }
            catch (Exception e)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, e.Message, this);
            }

        }
        #endregion

        [HttpGet]
        [Route("GetDoctorsLocation")]
        public IHttpActionResult GetDoctorsLocation(string DoctorCode)
        {
            try
            {
                // Failures here also return 409 Conflict with the exception text.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstDoctor_Location_select]", new SqlParameter[] {
                    new SqlParameter(){ParameterName="@DoctorCode",Value=DoctorCode } });
                return Json<dynamic>(new { result = dt });
            }
            catch (Exception e)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, e.Message, this);
            }

        }

        [HttpGet]
        [Route("GetDoctorDetail/{doctorCode}")]
        public IHttpActionResult GetDoctorDetail(string doctorCode)
        {
            // Accepts only codes that parse as a 32-bit integer other than zero; "abc", "0" or
            // "99999999999" are rejected with 500. The original string, not the parsed number, is
            // then sent to the procedure.
            if (doctorCode.IsNullOrEmptyOrUndefined() || !Int32.TryParse(doctorCode, out int code) || code == 0)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " عفوا .. كود الطبيب خاطئ", this);
            }

            DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllClinicDoctors]", new SqlParameter[] {
                new SqlParameter(){ParameterName="@Doctor_Code",Value=doctorCode } });
            // Only the first row is returned and any further matches are dropped; no rows yields
            // status 500, and database errors are not caught here.
            if (dt.Rows.Count > 0)
            {
                return Ok(dt.Rows[0]);
            }
            return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);

        }

        [HttpGet]
        [Route("GetDoctorEvaluation/{doctorCode}")]
        public IHttpActionResult GetDoctorEvaluation(string doctorCode)
        {
            try
            {
                // The rows are returned as they are, even when empty; failures return 500 with the
                // exception text.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[mob].[GetDoctorEvaluations]", new SqlParameter[] {
                            new SqlParameter(){ParameterName="@Doctor_Code",Value=doctorCode }
                        }
                   );
                return Ok(dt);
            }
            catch (Exception e)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, e.Message, this);
            }

        }

        /// <summary>
        /// Builds up to seven day entries starting at model.StartDate, each filled from
        /// Usp_Bind_Appointment with a fixed 30-minute duration. Days whose results hold no
        /// doctor-shift slot are left out, so the list can be shorter than seven or empty.
        /// </summary>
        [HttpGet]
        [Route("GetDoctorAppointments")]
        public IHttpActionResult GetDoctorAppointments([FromUri] BindAppointmentViewModel model)
        {
            try
            {
                const int Appo_Period = 30;
                var appointmentList = new List<AppointmentListItem>();


                // Appointment for a week range from the start date
                for (int i = 0; i < 7; i++)
                {
                    var day = model.StartDate.AddDays(i);
                    var dayItem = new AppointmentListItem()
                    {
                        Date = day.ToString("yyyy-MM-dd")
                    };

                    var parameters = new List<SqlParameter>();
                    // Day 0 starts at StartDate's own time, later days at midnight, and each day
                    // ends at 23:59:59. For example, a StartDate at 09:15 asks for 09:15 to
                    // 23:59:59 on the first day. The date is turned into text and back under the
                    // same current culture.
                    parameters.Add(new SqlParameter() { ParameterName = "@StartTime", Value = i == 0 ? day : Convert.ToDateTime(day.ToShortDateString() + " 00:00:00") });
                    parameters.Add(new SqlParameter() { ParameterName = "@EndTime", Value = Convert.ToDateTime(day.ToShortDateString() + " 23:59:59") });
                    parameters.Add(new SqlParameter() { ParameterName = "@DoctorCode", Value = model.DoctorCode });
                    parameters.Add(new SqlParameter() { ParameterName = "@Fk_Branch_ID", Value = model.Fk_Branch_ID });
                    parameters.Add(new SqlParameter() { ParameterName = "@Date", Value = day });
                    parameters.Add(new SqlParameter() { ParameterName = "@IS_TeleMed", Value = model.IS_TeleMed });
                    parameters.Add(new SqlParameter() { ParameterName = "@Duration", Value = Appo_Period });


                    // PatientCode and Lang are sent only when given; otherwise the procedure's
                    // defaults apply.
                    if (model.PatientCode != null)
                    {
                        parameters.Add(new SqlParameter() { ParameterName = "@PatientCode", Value = model.PatientCode });
                    }

                    if (model.Lang != null)
                    {
                        parameters.Add(new SqlParameter() { ParameterName = "@Lang", Value = model.Lang });
                    }

                    var appointment = dal.GetStoredProcedureResultToList<DoctorAppointment>("[dbo].[Usp_Bind_Appointment]", parameters.ToArray());

                    foreach (var item in appointment)
                    {
                        // Appo_PeriodAr gets the same value as Appo_Period for every returned
                        // item, but only rows with ISDr_Shift set reach the response.
                        item.Appo_PeriodAr = item.Appo_Period;
                        if (item.ISDr_Shift)
                        {
                            dayItem.DoctorAppointments.Add(item);
                        }
                    }

                    if (dayItem.DoctorAppointments.Count > 0)
                    {
                        appointmentList.Add(dayItem);
                    }
                }

                return Json<dynamic>(new { result = appointmentList });
            }
            catch (Exception e)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, e.Message, this);
            }

        }

        /// <summary>
        /// Shares the name GetDoctorDetail with the detail endpoint but is a separate overload
        /// reached through the InsertDoctorEval route. The model binds from the query string, and
        /// the helper's result is ignored, so any run without an exception answers true.
        /// </summary>
        [HttpPost]
        [Route("InsertDoctorEval")]
        public IHttpActionResult GetDoctorDetail([FromUri] DoctorEvalModel model)
        {
            try
            {
                var result = dal.ExecuteNonQueryStoredProcedure("[WCF].[usp_Insert_Evaluation]",
                    new SqlParameter[] {
                        new SqlParameter(){ParameterName="@Doctor_Code",Value=model.Doctor_Code },
                        new SqlParameter(){ParameterName="@Eval_Rate",Value=model.Evalauation },
                        new SqlParameter(){ParameterName="@Eval_Comment",Value=model.EvalComment },
                        new SqlParameter(){ParameterName="@FK_Patient_Code",Value=model.Patient_Code }
                });
                return Ok(true);
            }
            catch (Exception e)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, e.Message, this);
            }
        }
    }
}
