using FenteVia.DataModelsManager;
using DAL.Models;
using DAL.Models.Utilities;
using Infrastructure;
using Infrastructure.Constant;
using Newtonsoft.Json;
using MitaRen.Extinsions;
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
        [HttpPost]
        [Route("InsertTrnCashBillingHeader")]
        public IHttpActionResult InsertTrnCashBillingHeader([FromBody] TrnCashBillingHeader BillingHeader, [FromUri] string Usr_ID, [FromUri] string Usr_User_Name, [FromUri] long BranchId, [FromUri] long FK_Org_ID, [FromUri] int? ScreenId, [FromUri] bool? ExceedMaxLimit = false, [FromUri] bool? IsPatientsRemainingAmtBill = false, [FromUri] bool? IsPartialReturnedBill = false)
        {
            const int vitalSignsId = 3;
            const int orderId = 4;
            const int nurseServiceId = 114;
            const int physcianServiceId = 115;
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
            PrepareBillBeforeSave(ref BillingHeader);
            CalculateInvoice(BillingHeader);

            List<TrnCashBillingDetail_TblType> details = new List<TrnCashBillingDetail_TblType>();
            int ValidateResult = 0;
            string servicesByNameToLog = string.Empty;

            foreach (TrnCashBillingDetail detail in BillingHeader.TrnCashBillingDetailList)
            {
                if (ValidateResult == 0 && IsPatientsRemainingAmtBill == false && IsPartialReturnedBill == false && (detail.ServiceType == (long)vitalSignsId || detail.ServiceType == (long)orderId || detail.ServiceType == (long)nurseServiceId || detail.ServiceType == (long)physcianServiceId))
                {
                    ValidateResult = GetLabRadServiceValidation(BillingHeader.Bill_Code, BranchId, BillingHeader.Patient_Code, BillingHeader.DoctorCode, BillingHeader.BillDate.Value, detail.ServiceCode, detail.ServiceType.ToString());
                    if (ValidateResult == 3)
                        servicesByNameToLog += detail.ServiceCode + " , ";
                }
                else if (detail.ServiceType != (long)vitalSignsId && detail.ServiceType != (long)orderId && detail.ServiceType != (long)nurseServiceId && detail.ServiceType != (long)physcianServiceId)
                {
                    if (ValidateResult == 0 && IsPatientsRemainingAmtBill == false && IsPartialReturnedBill == false)
                    {
                        var validation = GetServPassTestPeriod(BillingHeader.Bill_Code, BranchId, BillingHeader.Patient_Code, BillingHeader.DoctorCode, BillingHeader.BillDate.Value, detail.ServiceCode, BillingHeader.BilICom);
                        if (validation == 0)
                        {
                            ValidateResult = 3;
                            servicesByNameToLog += detail.ServiceCode + " , ";
                        }
                    }
                }

                details.Add(new TrnCashBillingDetail_TblType()
                {
                    ServiceCode = detail.ServiceCode,
                    ClinicDept_Code = detail.ClinicDept_Code,
                    ServiceAmount = Convert.ToDecimal(Math.Round(detail.ServiceAmount.Value, 2)),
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
                long? Nurse_Code = null;
                if (BillingHeader.NurseExist == true)
                {
                    if (BillingHeader.NurseUserId != null)
                    {
                        Nurse_Code = BillingHeader.NurseUserId;
                    }
                }

                string Bill_No = InsertTrnCashBillingHeader(
                    trnCashBillingDetails: details,
                    billType: BillingHeader.Bill_Type,
                    fileType: BillingHeader.File_Type ?? 0,
                    patientCode: BillingHeader.Patient_Code,
                    patientType: BillingHeader.Patient_Type,
                    clinicDeptCode: BillingHeader.ClinicDept_Code,
                    doctorCode: BillingHeader.DoctorCode,
                    actualPayed: BillingHeader.ActualPayed ?? 0,
                    billPassed: BillingHeader.Bill_Passed ?? false,
                    bankTransfer: false,
                    billDate: BillingHeader.BillDate ?? DateTime.Now,
                    billTime: BillingHeader.BillTime ?? TimeSpan.Zero,
                    isNotCovered: BillingHeader.IsNotCovered ?? false,
                    agentCompCode: BillingHeader.AgentCompCode ?? string.Empty,
                    bilICom: BillingHeader.BilICom ?? string.Empty,
                    company_Code: BillingHeader.Company_Code ?? string.Empty,
                    details: BillingHeader.Details ?? string.Empty,
                    payment_Type: BillingHeader.Payment_Type ?? 0,
                    creditPayment_Paied: BillingHeader.CreditPayment_Paied ?? 0,
                    cash: BillingHeader.Cash ?? 0,
                    aTM1: BillingHeader.ATM1 ?? 0,
                    aTM2: BillingHeader.ATM2 ?? 0,
                    visa: BillingHeader.ActualPayed ?? 0,
                    fk_Branch_ID: BranchId,
                    fk_Org_ID: FK_Org_ID,
                    fK_CashierTransactions_ID: BillingHeader.FK_CashierTransactions_ID,
                    FK_EmployeeCompany_ID: null,
                    Usr_ID: Usr_ID,
                    loginID: null,
                    screenName: ScreenId.HasValue ? ((ScreenEnum)ScreenId.Value).ToString()
                    : "RECEPTION",
                    serial_No: BillingHeader.Serial_No ?? string.Empty,
                    bill_No: BillingHeader.Bill_No ?? string.Empty,
                    bill_ID: BillingHeader.Bill_ID,
                    bill_Code: BillingHeader.Bill_Code.ToString(),
                    userName: Usr_User_Name,
                    desk_SN: null,
                    appointmentId: BillingHeader.AppointmentId,
                    referencedDoctor_Code: BillingHeader.ReferencedDoctor_Code,
                    referenced_BillCode: BillingHeader.Referenced_BillCode,
                    diag_HD_Code: BillingHeader.Diag_HD_Code,
                    authKey: BillingHeader.AuthKey,
                    valueAddedTaxPerc: BillingHeader.ValueAddedTaxPerc ?? 0,
                    nurseId: Nurse_Code,
                    payment_Type2: BillingHeader.Payment_Type2,
                    patientQuotation_ID: BillingHeader.PatientQuotation_ID,
                    fk_Pat_ID: BillingHeader.Fk_Pat_ID ?? 0,
                    IsPatientsRemainingAmtBill: IsPatientsRemainingAmtBill,
                    IsPartialReturnedBill: IsPartialReturnedBill,
                    countryNameAr: BillingHeader.CountryNameAr,
                    countryNameEn: BillingHeader.CountryNameEn,
                    countryCode: BillingHeader.CountryCode,
                    bill_No_Main: BillingHeader.Bill_No_Main,
                    formNumber: BillingHeader.FormNumber,
                    billTypeEG: BillingHeader.BillTypeEG ?? 0,
                    billMaxPay: BillingHeader.BillMaxPay ?? 0
                    );

                return Json<dynamic>(new { result = Bill_No });

            }
        }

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
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Plus].[USP_Integration_SELECT]", new SqlParameter[] { new SqlParameter("@FK_Branch_ID", FK_Branch_ID) });
            return Json<dynamic>(new { result = dt });
        }

        #region DoctorsList (GetDoctors , GetDoctorsBySpec)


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
            parameters.Add(new SqlParameter() { ParameterName = "@OffSet", Value = (model.CurrentPage * model.PageSize) });
            parameters.Add(new SqlParameter() { ParameterName = "@Fetch", Value = model.PageSize });
            #endregion
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Doctor_BySpeciality]", parameters.ToArray());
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
            if (doctorCode.IsNullOrEmptyOrUndefined() || Int32.Parse(doctorCode) == 0)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " عفوا .. كود الطبيب خاطئ", this);
            }

            DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllClinicDoctors]", new SqlParameter[] {
                new SqlParameter(){ParameterName="@Doctor_Code",Value=doctorCode } });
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
                DataTable dt = dal.ExecuteQueryStoredProcedure("[mob].[GetDoctorEvaluations]", new SqlParameter[] {
                            new SqlParameter(){ParameterName="@Doctor_Code",Value=doctorCode }
                        }
                   );
                return Ok(dt);
            }
            catch (Exception e)
            {
                return Ok(e);
            }

        }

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
                    var endDate = model.StartDate.AddDays(i);
                    var terms = new AppointmentListItem()
                    {
                        Date = endDate.ToString("yyyy-MM-dd")
                    };

                    var parameters = new List<SqlParameter>();
                    parameters.Add(new SqlParameter() { ParameterName = "@StartTime", Value = i == 0 ? Convert.ToDateTime(endDate) : Convert.ToDateTime(endDate.ToShortDateString() + " 00:00:00") });
                    parameters.Add(new SqlParameter() { ParameterName = "@EndTime", Value = Convert.ToDateTime(endDate.ToShortDateString() + " 23:59:59") });
                    parameters.Add(new SqlParameter() { ParameterName = "@DoctorCode", Value = model.DoctorCode });
                    parameters.Add(new SqlParameter() { ParameterName = "@Fk_Branch_ID", Value = model.Fk_Branch_ID });
                    parameters.Add(new SqlParameter() { ParameterName = "@Date", Value = endDate });
                    parameters.Add(new SqlParameter() { ParameterName = "@IS_TeleMed", Value = model.IS_TeleMed });
                    parameters.Add(new SqlParameter() { ParameterName = "@Duration", Value = Appo_Period });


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
                        item.Appo_PeriodAr = item.Appo_Period;
                        if (item.ISDr_Shift)
                        {
                            terms.DoctorAppointments.Add(item);
                        }
                    }

                    if (terms.DoctorAppointments.Count > 0)
                    {
                        appointmentList.Add(terms);
                    }
                }

                return Json<dynamic>(new { result = appointmentList });
            }
            catch (Exception e)
            {
                var msgEditException = ((e.InnerException) + " " + e.Message);
                return Json<dynamic>(new { result = msgEditException });
            }

        }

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
                return Ok(e);
            }
        }
    }
}
