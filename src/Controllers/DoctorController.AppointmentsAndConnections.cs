/*
 * Serves doctor location updates and appointment lookups over Web API. Each endpoint turns query
 * or body values into SqlParameter lists, runs a stored procedure or scalar function through the
 * dal field, and either wraps the rows in a { Taskresult = { Response = ... } } envelope or
 * returns a bare message with a status code. The SqlDbManager fields at the end are available to
 * all members of DoctorController and are built fresh with each controller instance. Most
 * endpoints catch exceptions and return status 500 with the exception text.
 * CheckTrnDiagnosisHeader and CheckIfAppointmentAvailable rethrow instead, leaving the error
 * response to Web API.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Results;



namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {

        /// <summary>
        /// The body binds as dynamic and every field is read through .Value, so DoctorCode, Long,
        /// Lat and IsAvialable must all be present; a missing one throws at runtime and ends in the
        /// catch as a 500 with the exception text.
        /// </summary>
        [HttpPost]
        [Route("Doctor_Location_Update")]
        public IHttpActionResult Doctor_Location_Update([FromBody] dynamic model)
        {

            try
            {

                List<SqlParameter> Parameters = new List<SqlParameter>();

                Parameters.Add(new SqlParameter("@DoctorCode", model.DoctorCode.Value));
                // A longitude or latitude of exactly 0 counts as not sent and its parameter is
                // left out of the call, so this endpoint cannot store a zero coordinate.
                if (model.Long.Value != 0)
                    Parameters.Add(new SqlParameter("@DocLong", model.Long.Value));
                if (model.Lat.Value != 0)
                    Parameters.Add(new SqlParameter("@DocLat", model.Lat.Value));
                Parameters.Add(new SqlParameter("@IsAvialable", model.IsAvialable.Value));

                int Result = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_MstDoctor_Location_Update]", Parameters.ToArray());

                // Success depends only on the helper's returned value being above zero; zero or
                // less returns the fixed save-error text with status 500.
                if (Result > 0)
                    return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.OK, "تم الحفظ بنجاح", this);
                else
                    return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);


            }
            catch (Exception ee)
            {
                return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, ee.Message, this);
            }

        }



        #region [Appointments]
        [HttpGet]
        [Route("BindAppointments")]
        public IHttpActionResult BindAppointments(DateTime SatrtTime, DateTime EndTime, int Duration, string DoctorCode, long BranchId, DateTime Date, long orgId)
        {

            try
            {
                // EndTime's time of day is replaced by the day's last moment as text, e.g. an
                // EndTime at 10:00 becomes that day's 23:59:59.000, so slots later on the final
                // day are included; SQL Server converts the string.
                string fullToEnd = EndTime.ToString("yyyy-MM-dd 23:59:59.000");

                // Parameters built with a null Value (not DBNull.Value) are left off the command
                // by ADO.NET, so the procedure uses its own defaults for @Appo_ID, @Lang and the
                // other parameters passed as null.
                System.Data.DataTable dt = dal.ExecuteQueryStoredProcedure("[dbo].[Usp_Bind_Appointment]",
                       new SqlParameter("@startTime", SatrtTime),
                       new SqlParameter("@endTime", fullToEnd),
                       new SqlParameter("@Duration", Duration),
                       new SqlParameter("@Appo_ID", null),
                       new SqlParameter("@DoctorCode", DoctorCode),
                       new SqlParameter("@Fk_Branch_ID", BranchId),
                       new SqlParameter("@Lang", null),
                       new SqlParameter("@PatientCode", null),
                       new SqlParameter("@PtientMobile", null),
                       new SqlParameter("@Date", Date),
                       new SqlParameter("@IS_TeleMed", null),
                       new SqlParameter("@OverBooking", null),
                       new SqlParameter("@FK_Org_ID", orgId));


                // An empty table is answered with status 500 and a fixed message, the same status
                // the catch uses, so only the body tells an empty result from a failure.
                if (dt.Rows.Count > 0)
                    return Json(new { Taskresult = new { Response = dt } });
                else
                    return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, ex.Message, this);
            }

        }

        [HttpGet]
        [Route("AppointmentSearchByDoctor")]
        public IHttpActionResult AppointmentSearchByDoctor(string DoctorCode, long Branch_ID)
        {
            try
            {
                System.Data.DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[usp_Appointment_Search]",
                   new SqlParameter("@DoctorID", DoctorCode),
                   new SqlParameter("@Fk_Branch_ID", Branch_ID));
                if (dt.Rows.Count > 0)
                    return Json(new { Taskresult = new { Response = dt } });
                else
                    return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ee)
            {
                return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, ee.Message, this);
            }
        }


        [HttpGet]
        [Route("AppointmentSearch")]
        public IHttpActionResult AppointmentSearch(string PatientCode)
        {
            try
            {
                // Only @PatientID is sent; every other filter of the procedure is left to its
                // defaults.
                System.Data.DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[usp_Appointment_Search]",
                   new SqlParameter("@PatientID", PatientCode));
                if (dt.Rows.Count > 0)
                    return Json(new { Taskresult = new { Response = dt } });
                else
                    return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
            }
            catch (Exception ee)
            {
                return new NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, ee.Message, this);
            }
        }

        [HttpGet, Route("CheckTrnDiagnosisHeader")]
        public IHttpActionResult CheckTrnDiagnosisHeader(string PatientCode, string DoctorCode, string EntryDate, decimal? Diag_HD_Code)
        {
            try
            {
                // EntryDate is parsed with the server's current culture, so a day/month order that
                // culture does not expect throws and the catch rethrows it; a null Diag_HD_Code
                // leaves @Diag_HD_Code off the call.
                var str = dal.GetStoredProcedureResultToJson("[Plus].[UspCheckT_TrnDiagnosis_Header_Exist]",
                    new SqlParameter("@Patient_Code", PatientCode),
                    new SqlParameter("@DoctorCode", DoctorCode),
                   new SqlParameter("@Entry_Date", Convert.ToDateTime(EntryDate)),
                    new SqlParameter("@Diag_HD_Code", Diag_HD_Code)
                    );
                var responseMessage = new { Taskresult = new { Response = str } };
                return Json(responseMessage);
            }
            catch (Exception) { throw; }
        }

        [HttpGet]
        [Route("CheckIfAppointmentAvailable")]
        public IHttpActionResult CheckIfAppointmentAvailable(string AppoStart, string AppoEnd, long BrnachId, long AppoId, string DoctorCode, string ClinicCode)
        {
            try
            {
                // Both times must match the 12-hour pattern exactly, including seconds and an
                // AM/PM marker, e.g. "yyyy/MM/dd 02:30:00 PM" parses to 14:30; anything else
                // throws FormatException, which is rethrown.
                DateTime _AppoStart = DateTime.ParseExact(AppoStart, "yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture);
                DateTime _AppoEnd = DateTime.ParseExact(AppoEnd, "yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture);
                // The scalar function is called through a SELECT, so the table holds one row with
                // a single unnamed column, and that table is returned unchanged.
                System.Data.DataTable dt = dal.ExecuteQueryStoredProcedure("select [Plus].[Ufn_CheckIfAppointment_Is_OverBooking](@Appo_Start,@Appo_End,@Branch_ID,@Appo_ID,@DoctorCode,@ClinicDept_Code)",
              new SqlParameter("@Appo_Start", _AppoStart),
              new SqlParameter("@Appo_End", _AppoEnd),
              new SqlParameter("@Branch_ID", BrnachId),
              new SqlParameter("@Appo_ID", AppoId),
              new SqlParameter("@DoctorCode", DoctorCode),
               new SqlParameter("@ClinicDept_Code", ClinicCode)
              );
                return Json(new { Taskresult = new { Response = dt } });
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion
        /// <summary>
        /// One SqlDbManager per named connection string. Web API creates a controller per request,
        /// so these are constructed anew on every request. dal serves most endpoints, and
        /// dalEVVATIA serves the pharmacy dosage updates.
        /// </summary>
        FenteVia.DataModelsManager.SqlDbManager dal = new FenteVia.DataModelsManager.SqlDbManager("conString");
        FenteVia.DataModelsManager.SqlDbManager sdal = new FenteVia.DataModelsManager.SqlDbManager("conStringForSec");
        FenteVia.DataModelsManager.SqlDbManager Ixvenia = new FenteVia.DataModelsManager.SqlDbManager("ICareConnectionString");
        FenteVia.DataModelsManager.SqlDbManager dalFcare = new FenteVia.DataModelsManager.SqlDbManager("FCarePlusConnectionString");
        FenteVia.DataModelsManager.SqlDbManager dalEVVATIA = new FenteVia.DataModelsManager.SqlDbManager("EVVATIAConnectionString");

    }
}
