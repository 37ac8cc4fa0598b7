/*
 * Exposes bot-facing HTTP endpoints that book appointments and bills by passing request fields
 * from a CreateAppointment body into `dal` stored-procedure calls and wrapping the results in
 * BotMessage, BotMessageWithData or BotBooking objects. A missing patient code becomes "0" in
 * every endpoint. Appointment creation goes through InserNewAppointment, which turns the
 * procedure's JSON result into a status code and fills the caller's `res` only on success. The
 * close-cycle endpoint chains three steps: zero bill, close patient file, cancel appointment. Each
 * step runs only if the one before it returned rows.
 */
using FenteVia.DataModelsManager;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MitaRen.Controllers.API.Invoices.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Http;
namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        /// <summary>
        /// Runs the insert procedure and returns the status from the first row of its JSON result.
        /// `res` is written only for statuses 1 and 4, so on any other status it keeps the value
        /// the caller passed in. A null deserialization returns 0.
        /// </summary>
        public int? InserNewAppointment(ref long res, DateTime AppoStartDate, DateTime AppoEndDate,
           string PatientCode, string PatientName, string IdNumber, string PatientMobile, int? PatientAge, string Doctor_MOH_No,
           int Status, bool IsActive, string AppoNotes, long BranchId, int ConfirmStatus, int WaitingOrder,
           bool OverBooking, bool IsWaiting, int PatientClass, string PatientGender, long? ObAppoId,string doctorCode ="",string API_Request="")
        {
            // RSLT and RSLT_STATUS are declared as outputs, but the method reads its results from
            // the returned JSON keys "rSLT" and "rSLT_STATUS", not from these parameter objects.
            var ress = dal.GetStoredProcedureResultToJson("[API].[usp_APINewAppointment_Insert]",
                new SqlParameter("@Appo_Start", AppoStartDate),
                new SqlParameter("@Appo_End", AppoEndDate),
                new SqlParameter("@patient_code", PatientCode),
                new SqlParameter("@patient_Name", PatientName),
                new SqlParameter("@ID_Number", IdNumber),
                new SqlParameter("@Appo_Patient_Mobile", PatientMobile),
                new SqlParameter("@Appo_patientAge", PatientAge),
                new SqlParameter("@Doctor_MOHNo", Doctor_MOH_No),
                new SqlParameter("@Doctor_Code", doctorCode),
                new SqlParameter("@STATUS", Status),
                new SqlParameter("@IsActive", IsActive),
                new SqlParameter("@Appo_Notes", AppoNotes),
                new SqlParameter("@Fk_Branch_ID", BranchId),
                new SqlParameter("@Confirm_Status", ConfirmStatus),
                new SqlParameter("@Appo_WaitingOrder", WaitingOrder),
                new SqlParameter("@OverBooking", OverBooking),
                new SqlParameter("@IsWaiting", IsWaiting),
                new SqlParameter("@Fk_Patient_Class", PatientClass),
                new SqlParameter("@PatientGender", PatientGender),
                new SqlParameter("@OB_Appo_ID", ObAppoId),
                new SqlParameter("@API_Request", API_Request),
                new SqlParameter("@RSLT", SqlDbType.BigInt) { Direction = ParameterDirection.Output },
                new SqlParameter("@RSLT_STATUS", SqlDbType.Int) { Direction = ParameterDirection.Output }
                );
            // Returning 0 here puts a null result among the failures, because callers accept only
            // 1 or 4.
            var apps = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(ress);
            if (apps == null)
                return 0;

            // Statuses 1 and 4 both count as success, and only then is the rSLT value copied into
            // `res`.
            if (Convert.ToInt32(apps[0]["rSLT_STATUS"].ToString()) == 1 || Convert.ToInt32(apps[0]["rSLT_STATUS"].ToString()) == 4)
            {
                res = Convert.ToInt32(apps[0]["rSLT"].ToString());
            }

            return Convert.ToInt32(apps[0]["rSLT_STATUS"].ToString());

        }
        /// <summary>
        /// Any returned row counts as success. Success and failure both come back as 200 OK, so the
        /// client must tell them apart by the message text.
        /// </summary>
        [HttpPost]
        [System.Web.Http.Route("createZeroApp")]
        public IHttpActionResult createZeroApp([FromBody] CreateAppointment data)
        {
            var patCode = string.IsNullOrEmpty(data.pat_code) ? "0" : data.pat_code;
            var dt = createZeroApp(data.BranchId, data.OrgId, patCode, Convert.ToInt64(data.app_id), Convert.ToInt64(data.User_Id), data.ClinicDept_Code);
            if (dt.Rows.Count > 0)
            {
                string successMess = "The bill has been successfully booked";
               
                return Ok(new BotMessage<string>(successMess));
            }
            string failMess = "failed to book bill";
            return Ok(new BotMessage<string>(failMess));
        }

        /// <summary>
        /// Unlike createZeroApp, this passes dr_code and BillDate instead of app_id. On success the
        /// returned DataTable is sent back alongside the message.
        /// </summary>
        [HttpPost]
        [System.Web.Http.Route("AddNewBillByAppoID")]
        public IHttpActionResult AddNewBillByAppoID([FromBody] CreateAppointment data)
        {
            var patCode = string.IsNullOrEmpty(data.pat_code) ? "0" : data.pat_code;
            var dt = AddNewBillByAppoID(data.BranchId, data.OrgId, patCode, Convert.ToInt64(data.User_Id), data.ClinicDept_Code,data.dr_code,data.BillDate);
            if (dt.Rows.Count > 0)
            {
                string successMess = "The bill has been successfully booked";
               
                return Ok(new BotMessageWithData<string, DataTable>(successMess,dt));
            }
            string failMess = "failed to book bill";
            return Ok(new BotMessage<string>(failMess));
        }

        /// <summary>
        /// The order matters. The patient file is closed only after a zero bill produced rows, and
        /// the appointment is cancelled only after the close produced rows.
        /// </summary>
        [HttpPost]
        [System.Web.Http.Route("createFullCycleOfCloseApp")]
        public IHttpActionResult createFullCycleOfCloseApp([FromBody] CreateAppointment data)
        {
            var patCode = string.IsNullOrEmpty(data.pat_code) ? "0" : data.pat_code;
            var dt = createZeroApp(data.BranchId, data.OrgId, patCode, Convert.ToInt64(data.app_id), Convert.ToInt64(data.User_Id), data.ClinicDept_Code);
            if (dt.Rows.Count > 0)
            {
                        // The close procedure gets the caller's UserName and the appointment id
                        // from app_id.
                        List <SqlParameter> parameters = new List<SqlParameter>();
                        parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@UserName",
                            Value = data.UserName,
                        });
                        parameters.Add(new SqlParameter()
                        {
                            ParameterName = "@Fk_Appo_ID",
                            Value = data.app_id,
                        });
                        DataTable dataTable = dal.ExecuteQueryStoredProcedure("[Mob].[spClosePatientFile]", parameters.ToArray());
                        if (dataTable.Rows.Count > 0)
                        {
                            // The output parameter is built before the call so its Value can be
                            // read afterwards. Size 10 fits the five-character codes checked
                            // below.
                            SqlParameter output =
                            new SqlParameter()
                            {
                                Direction = System.Data.ParameterDirection.Output,
                                ParameterName = "@ResponseCode",
                                Size = 10,
                                DbType = System.Data.DbType.String,
                            };

                                DataTable dataTable2 = dal.ExecuteQueryStoredProcedure("[Mob].[CancelAppointment]",
                                new SqlParameter()
                                { ParameterName = "@Appo_ID", Value = data.app_id },
                                output);

                            // "11111" returns the table from the patient-file close, not the
                            // cancel result. "00001" means the appointment was not found, and any
                            // other code falls through to a generic error. All three return 200
                            // OK.
                            if (output.Value.ToString() == "11111")
                            {
                                return Ok(dataTable);

                            }
                            else if (output.Value.ToString() == "00001")
                            {
                                return Ok("appointmentId does not exist ");
                            }


                            return Ok(" error happens ");
                        }
                        // This branch and the one below return Arabic failure text, still with 200
                        // OK.
                        string notClosedPatientFileMess = "حدث خطا عند غلق الموعد";
                        return Ok(new BotMessage<string>(notClosedPatientFileMess));

            }
            string failMess = "حدث خطا عند عمل فاتوره صفريه";
            return Ok(new BotMessage<string>(failMess));
                

            

        }

        /// <summary>
        /// app_id is read as a date and slot_id as two times joined by '-'. For slot_id
        /// "09:00-09:30", start is 09:00 and end is 09:30 on that date.
        /// </summary>
        [HttpPost]
        [System.Web.Http.Route("createapp")]
        public IHttpActionResult Create([FromBody] CreateAppointment data)
        {
            var date = Convert.ToDateTime(data.app_id);
            // Splitting on '-' means neither time part may itself contain '-', and a slot with no
            // '-' makes index 1 out of range.
            var spt = TimeSpan.Parse(data.slot_id.Split('-')[0]);
            var ept = TimeSpan.Parse(data.slot_id.Split('-')[1]);
            var start = date + spt;
            var end = date + ept;
            var code = string.IsNullOrEmpty(data.pat_code) ? "0" : data.pat_code;

            long res = 0;
            // The name falls back to ContactName and the mobile to ContactMobile. Fixed values:
            // Status 1, active, confirm 1, waiting order 0, no overbooking, IsWaiting true, class
            // 0, empty gender, no OB appointment. dr_code is passed both as the MOH number and the
            // doctor code, and the full request is stored as JSON in API_Request.
            var rslt =   InserNewAppointment(ref res, start, end,
            code , string.IsNullOrEmpty(data.pat_nameAr) ? data.ContactName : data.pat_nameAr, data.identity_no, string.IsNullOrEmpty(data.mobile_no)? data.ContactMobile : data.mobile_no, Convert.ToInt32(data.pat_age), data.dr_code,
                  1, true, "", data.BranchId, 1, 0, false, true, 0, "",null, data.dr_code, Newtonsoft.Json.JsonConvert.SerializeObject(data));
            // Any status other than 1 or 4, including 0 from a null result, gives HTTP 500 with
            // the status and the current `res`.
            if (rslt != 1 && rslt != 4)
                return Content(System.Net.HttpStatusCode.InternalServerError, new BotBooking<long, int, string, string>(res, rslt ?? 0, "عفوا .. لم يتم حجز الموعد", "The appointment has not been booked"));
            // Confirmation texts are built from the request's display fields, not from database
            // data. The booking status is reported as 1 even when the procedure returned 4.
            string mess = " تم حجز الموعد بنجاح مع " + data.dr_codeText + " بتاريخ " + data.app_idText + " الساعة " + data.slot_idText;
            string messEn = "The appointment has been successfully booked with" + data.codeText_dr + " on " + data.app_idText + " at " + data.slot_idText;
            return Ok(new BotBooking<long, int, string, string>(res, 1, mess, messEn));
        }
    }
}
