/*
 * Exposes HTTP endpoints under api/Patient, and each one passes request values as SqlParameter
 * objects to a named stored procedure through the shared dal helper. Read endpoints return the
 * procedure's DataTable. Write endpoints turn the affected-row count or an output code into an OK
 * or Conflict result with a fixed Arabic message. The receipt endpoint makes two calls in a set
 * order: it inserts a voucher header, takes bill_code from the JSON result, then calls the
 * settlement procedure with that code. Several endpoints read dynamic JSON bodies, so field names
 * are checked only at run time.
 */
using FenteVia.DataModelsManager;
using MitaRen.Models;
using Newtonsoft.Json.Linq;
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
    /// <summary>
    /// Every route in the class is relative to this prefix, so GetPatientFamilly/{patientCode} is
    /// served at api/Patient/GetPatientFamilly/{patientCode}.
    /// </summary>
    [RoutePrefix("api/Patient")]
    public class PatientController : ApiController
    {




        /// <summary>
        /// Web API creates a controller instance per request by default, so each request gets its
        /// own helper, built from the name passed here.
        /// </summary>
        SqlDbManager dal = new SqlDbManager("conString");



        [HttpGet]
        [Route("GetPatientFamilly/{patientCode}")]
        public IHttpActionResult GetPatientFamilly(string patientCode)
        {

            return Ok(dal.ExecuteQueryStoredProcedure("[dbo].[spGetTrnFamilyPatient]",
                new SqlParameter[]
                {
                            new SqlParameter() { ParameterName = "@Patient_Code", Value = patientCode }
                }
                ));
        }


        /// <summary>
        /// The four simple-typed parameters have no [FromBody], so Web API binds them from the
        /// query string. The longs are value types, so a request must supply them.
        /// </summary>
        [HttpPost]
        [Route("DeleteFamilyPatient")]
        public IHttpActionResult DeleteFamilyPatient(string Patient_Code_F, string Patient_Code_M, long Fk_Branch_Id, long Fk_Company_ID)
        {
            // The list is turned into an array only at the call, and the parameters are matched to
            // the procedure by name, not by position.
            List<SqlParameter> lstParams = new List<SqlParameter>();
            lstParams.Add(new SqlParameter() { ParameterName = "@Patient_Code_F", Value = Patient_Code_F });
            lstParams.Add(new SqlParameter() { ParameterName = "@Patient_Code_M", Value = Patient_Code_M });
            lstParams.Add(new SqlParameter() { ParameterName = "@Fk_Branch_Id", Value = Fk_Branch_Id });
            lstParams.Add(new SqlParameter() { ParameterName = "@Fk_Company_ID", Value = Fk_Company_ID });


            //1- Add Header  
            int rowEffect = dal.ExecuteNonQueryStoredProcedure("[dbo].[spDeleteTrnFamilyPatient]",
             lstParams.ToArray());

            // Only a positive count from the helper counts as success. Zero or a negative value
            // falls through to the 409 branch.
            if (rowEffect > 0)
            {
                return Ok("تم الحذف بنجاح");
            }
            else
            {
                // NegotiatedContentResult lets the caller's Accept header choose how the message
                // string is formatted, while the status stays fixed at 409.
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict
                   , "عفوا .. لم يتم الحذف برجاء التاكد من صحة البيانات المدخلة",
                          this);
            }



        }
        /// <summary>
        /// The body is bound as dynamic JSON. Each data.X.Value takes the raw value of one token,
        /// and a field missing from the body makes that access throw. No try block is present, so
        /// the exception leaves the action unhandled.
        /// </summary>
        [HttpPost]
        [Route("ClosePatientFile")]
        public IHttpActionResult ClosePatientFile([FromBody] dynamic data)

        {

            List<SqlParameter> lstParams = new List<SqlParameter>();

            // Patient_Code, ApptDate_STR, ClinicDept_Code, DoctorCode and UserName pass through
            // unconverted. ApptDate_STR therefore reaches the procedure in whatever form the
            // client sent it.
            lstParams.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = data.Patient_Code.Value });

            lstParams.Add(new SqlParameter() { ParameterName = "@ApptDate_STR", Value = data.ApptDate_STR.Value });

            lstParams.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = data.ClinicDept_Code.Value });

            lstParams.Add(new SqlParameter() { ParameterName = "@DoctorCode", Value = data.DoctorCode.Value });

            lstParams.Add(new SqlParameter() { ParameterName = "@UserName", Value = data.UserName.Value });

            // The body field is named PatientFileClose, but it feeds @PAT_FILE_CLOSED.
            // Convert.ToBoolean accepts a JSON true/false or the strings "True"/"False", and any
            // other text throws.
            lstParams.Add(new SqlParameter() { ParameterName = "@PAT_FILE_CLOSED", Value = Convert.ToBoolean(data.PatientFileClose.Value) });

            lstParams.Add(new SqlParameter() { ParameterName = "@FK_Branch_ID", Value = Convert.ToInt64(data.BranchId.Value) });


            //1- Add Header  
            int rowEffect = dal.ExecuteNonQueryStoredProcedure("[dbo].[spClosePatientFile]", lstParams.ToArray());

            // As in the delete endpoint, the returned count alone decides between 200 and 409.
            if (rowEffect > 0)
            {
                return Ok("تم  غلق الموعد");
            }
            else
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict
                   , "عفوا .. لم يتم غلق الموعد برجاء التاكد من صحة البيانات المدخلة",
                          this);
            }



        }
        /// <summary>
        /// Runs two procedures in order. It first closes the file for the appointment and reads
        /// back rows; only when rows come back does it cancel the same appointment.
        /// </summary>
        [HttpPost]
        [Route("closeAnddeleteApp")]
        public IHttpActionResult closeAnddeleteApp([FromBody] dynamic data)

        {

            List<SqlParameter> lstParams = new List<SqlParameter>();

            lstParams.Add(new SqlParameter() { ParameterName = "@UserName", Value = data.UserName.Value });

            // app_id feeds both procedures: @Fk_Appo_ID here and @Appo_ID in the cancel call
            // below.
            lstParams.Add(new SqlParameter() { ParameterName = "@Fk_Appo_ID", Value = data.app_id.Value });

            // A query call is used here, not a non-query one, because the row count of the
            // returned table is the success test.
            DataTable closeResult = dal.ExecuteQueryStoredProcedure("[Mob].[spClosePatientFile]", lstParams.ToArray())
                ;
            // An empty table skips the cancel step and goes straight to 409, so the cancel
            // procedure never runs for an appointment whose close returned nothing.
            if (closeResult.Rows.Count > 0)
            {
                // The output parameter is kept in a local so that its Value can be read after the
                // call; it is a string of up to 10 characters.
                SqlParameter resultsqlParameter = new SqlParameter()
                {
                    Direction = ParameterDirection.Output,
                    ParameterName = "@ResponseCode",
                    Size = 10,
                    DbType = DbType.String
                };

                // The returned table is discarded. Only the @ResponseCode written back into
                // resultsqlParameter is used afterwards.
                dal.ExecuteQueryStoredProcedure("[Mob].[CancelAppointment]"
                    , new SqlParameter[] {
                        new SqlParameter() { ParameterName = "@Appo_ID", Value =data.app_id.Value },
                        resultsqlParameter
                    });
                // "11111" is the only code that returns the close result table. Every branch of
                // this test returns 200, so a failed cancel is reported only in the body text.
                if (resultsqlParameter.Value.ToString() == "11111")
                {
                    return Ok(closeResult);
                }
                else if (resultsqlParameter.Value.ToString() == "00001")
                {
                    return Ok("appointmentId does not exist ");
                }
                else
                {
                    // Any code other than the two checked above ends up here, including an empty
                    // value.
                    return Ok(" error happens ");
                }
            }
            else
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict
                   , "عفوا .. لم يتم غلق الموعد برجاء التاكد من صحة البيانات المدخلة",
                          this);
            }

        }
        /// <summary>
        /// The body fields Patient_Code, FK_OrgID and Job_Name are read dynamically. FK_OrgID goes
        /// through Convert.ToInt64, so a non-numeric value throws and is caught below as a 500.
        /// </summary>
        [HttpPost]
        [Route("UpdatePatientJobName")]
        public IHttpActionResult UpdatePatientJobName([FromBody] dynamic model)

        {
            // The try covers both reading the body and the database call, so a missing field also
            // produces the 500 result.
            try

            {

                //1- Add Header  
                int rowEffect = dal.ExecuteNonQueryStoredProcedure("[Plus].[UpdatePatientJobName]",
                    new SqlParameter[]
                    {
                         new SqlParameter("@Patient_Code", model.Patient_Code.Value),
                         new SqlParameter("@FK_OrgID",  Convert.ToInt64(model.FK_OrgID.Value)),
                         new SqlParameter("@Job_Name",model.Job_Name.Value)
                    });

                // A positive count returns the save message. A count of zero means nothing matched
                // and gives 409.
                if (rowEffect > 0)
                {
                    return Ok("تم لحفظ بنجاح");
                }
                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.Conflict
                       , "عفوا .. حدث خطأ أثناء الحفظ",
                              this);
                }
            }
            catch (Exception x)
            {

                // Only the exception message is returned to the client, and the stack trace is
                // left out.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message, this);
            }
        }




        /// <summary>
        /// Maps each argument to a parameter of the header procedure and returns the helper's JSON
        /// text unchanged. The caller relies on that text being a JSON array whose first element
        /// has bill_code.
        /// </summary>
        public string AddNewReceiptVoucher_Header2(
            DateTime BillDate,
            TimeSpan? BillTime,
            string PatientCode,
            int PatientType,
            string ClinicCode,
            string DoctorCode,
            decimal TotalAmount,
            long sUserId,
            long? rUserId,
            decimal AmountPaid,
            decimal BalanceAmount,
            string BillType,
            int MobTransactionType_ID,
            int PaymentType,
            decimal Cash,
            decimal ATM1,
            decimal ATM2,
            decimal CreditPaymentPaied,
            long BranchID,
            bool billPassed,
            string Details,
            string SerialNo,
            decimal Pat_Share,

            decimal ValueAddedTax,
            decimal GoverVat,
            decimal VATPatient,
            string AuthKey,
            int? Payment_Type2,
            long Org_ID,
            decimal Fk_Pat_ID,
            string CountryNameAr ,
            string CountryNameEn ,
            string CountryCode ,


            bool isFundReceipt = false,
            bool isFundReceiptForAll = false



            )


        {

         // Parameters are bound by name for stored procedures, so the order in this array does not
         // matter. @Bill_No is always null, and rUserId, Payment_Type2 and BillTime may be null;
         // ADO.NET does not send a parameter whose Value is null, so the procedure's defaults
         // apply.
         return   dal.
                GetStoredProcedureResultToJson(
                "[Mob].[spAddNewReceiptVoucher_Header]", new SqlParameter[]{
                                              new SqlParameter("@Bill_No" , null),
                                                  new SqlParameter("@BillDate " , BillDate),
                                                  new SqlParameter("@BillTime " , BillTime),
                                                  new SqlParameter("@Patient_Code " , PatientCode),
                                                  new SqlParameter("@Patient_Type" , PatientType),
                                                  new SqlParameter("@ClinicDept_Code" , ClinicCode),
                                                  new SqlParameter("@DoctorCode" , DoctorCode),
                                                  new SqlParameter("@Total_Amount" ,TotalAmount ),
                                                  new SqlParameter("@sUserID " , sUserId ),
                                                  new SqlParameter("@rUserID" , rUserId),
                                                  new SqlParameter("@Amount_Paid" , AmountPaid ),
                                                  new SqlParameter("@Balance_Amount" , BalanceAmount ),
                                                  new SqlParameter("@Bill_Type" , BillType ),
                                                  new SqlParameter("@Payment_Type" , PaymentType),
                                                  new SqlParameter("@Cash" , Cash ),
                                                  new SqlParameter("@ATM1" , ATM1 ),
                                                  new SqlParameter("@ATM2" , ATM2 ),
                                                  new SqlParameter("@CreditPayment_Paied" , CreditPaymentPaied ),
                                                  new SqlParameter("@FK_Branch_Id " , BranchID ),
                                                  new SqlParameter("@Bill_Passed" , billPassed),
                                                  new SqlParameter("@Details" , Details),
                                                  new SqlParameter("@Serial_No" , SerialNo),
                                                  new SqlParameter("@Pat_Share" ,Pat_Share  ),
                                                  new SqlParameter("@ValueAddedTax" , ValueAddedTax ),
                                                  new SqlParameter("@GoverVat" , GoverVat ),
                                                  new SqlParameter("@VATPatient" , VATPatient ),
                                                  new SqlParameter("@AuthKey" , AuthKey),
                                                  new SqlParameter("@Payment_Type2" , Payment_Type2),
                                                  new SqlParameter("@Fk_Org_ID" , Org_ID),
                                                  new SqlParameter("@Fk_Pat_ID" , Fk_Pat_ID ),
                                                  new SqlParameter("@CountryCode" , CountryCode ),
                                                  new SqlParameter("@CountryNameEn" , CountryNameEn ),
                                                  new SqlParameter("@CountryNameAr" , CountryNameAr ),
                                                   new SqlParameter("@IsFundReceipt" , isFundReceipt ),
                                                    new SqlParameter("@isFundReceiptForAll" , isFundReceiptForAll ),
                                                      new SqlParameter("@MobTransactionType_ID" , MobTransactionType_ID ),
                       });

        }
        /// <summary>
        /// Normalises the bill date and time, creates the header, then marks the new bill as not
        /// settled. Both database calls have run before the response is built.
        /// </summary>
        [HttpPost, Route("AddNewReceiptVoucherHeader")]
        public IHttpActionResult AddNewReceiptVoucherHeader([FromBody] VoucherBill model)
        {
            DateTime billDate;
            // A missing date becomes the server's current local date and time.
            if (model.BillDate == null)
            {
                billDate = DateTime.Now;
            }
            else
            {
                // Text that Convert.ToDateTime cannot parse also falls back to now instead of
                // failing the request.
                try
                {
                    billDate = Convert.ToDateTime(model.BillDate);
                }
                catch (Exception)
                {

                    billDate = DateTime.Now;
                }


            }

            TimeSpan? billTime;
            // With no time given, the time of day is taken from the server clock.
            if (model.BillTime == null)
            {
                // Subtracting midnight from now gives the time elapsed today. For example, at
                // 14:30:05 this yields a TimeSpan of 14:30:05.
                billTime =  DateTime.Now - DateTime.Today;
            }
            else
            {
                billTime = model.BillTime;
            }



            // Arguments are positional and must follow the helper's declared order. The three
            // country values go as Ar, En, Code, and the second argument, rUserId, is passed as
            // null.
            string res = AddNewReceiptVoucher_Header2(
                billDate,
              billTime,
              model.PatientCode,
              model.PatientType,
              model.ClinicCode,
              model.DoctorCode,
              model.TotalAmount,
              model.Usr_ID,
              null,
              model.AmountPaid,
              model.BalanceAmount,
              model.BillType,
              model.MobTransactionType_ID,
              model.PaymentType, model.Cash, model.ATM1, model.ATM2, model.CreditPayment, model.BranchID, model.BillPassed, model.Details, model.SerialNo, model.Pat_Share,
                  model.ValueAddedTax,
          model.GoverVat,
          model.VATPatient,
          model.AuthKey,
          model.Payment_Type2,
          model.Org_ID,
          model.Fk_Pat_ID
            , model.CountryNameAr ,
             model.CountryNameEn ,
             model.CountryCode

            ,model.isFundReceipt,model.isFundReceiptForAll
                  );


            // Parsing fails if the helper returned anything other than a JSON array. No try block
            // is present, so the error is not turned into a Conflict result.
            Newtonsoft.Json.Linq.JArray response = Newtonsoft.Json.Linq.JArray.Parse(res);
            // Reads bill_code from the first element only. An empty array makes the index throw
            // before any settlement update runs.
            int Bill_code = response[0]["bill_code"].Value<int>();
            // The int widens to the long parameter, and the returned row count is ignored.
            UpdateSettlementByBillId(Bill_code, false);

            // Returns the raw JSON text as a string value, not the parsed array, so the client
            // gets the JSON wrapped in a string.
            return Ok(res);
        }

        /// <summary>
        /// Sets the settlement flag of one bill through Usp_UpdateSettlementBill and returns the
        /// helper's count.
        /// </summary>
        public int UpdateSettlementByBillId(long BillCode, bool IsSettlement)
        {
            return dal.ExecuteNonQueryStoredProcedure("Usp_UpdateSettlementBill",
                new SqlParameter[]
                {
                        new SqlParameter("@Bill_code", BillCode),
                        new SqlParameter("@IsSettlement",IsSettlement),
                }
                );

        }

        /// <summary>
        /// All five values come from the query string. FromDate and ToDate are sent to SQL Server
        /// as strings, so the procedure must parse them.
        /// </summary>
        [HttpGet]
        [Route("GetPatientStatementReportForBradazo")]
        public IHttpActionResult GetPatientStatementReportForBradazo(string Patient_Code, string FromDate, string ToDate, long FK_Branch_Id, string ClinicDept_Code)
        {
            try
            {
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[SpRPTPatientStatementReportForBradazo]",
                new SqlParameter[]
                {
                   new SqlParameter("@Patient_Code", Patient_Code),
                   new SqlParameter("@FromDate", FromDate),
                   new SqlParameter("@ToDate", ToDate),
                   new SqlParameter("@FK_Branch_Id", FK_Branch_Id),
                   new SqlParameter("@ClinicDept_Code", ClinicDept_Code),
                });

                // An empty report is answered with 500 and a fixed Arabic message, the same status
                // as a real failure; callers tell the two apart only by the message text.
                if (dt.Rows.Count > 0)
                {
                    // Json.NET serialises the DataTable as an array of row objects under the
                    // PatientStatement property.
                    return Json(new { PatientStatement = dt });
                }
                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError
                  , "لا توجد بيانات متاحه", this);
                }






            }
            catch (Exception x)
            {

                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message
                    , this);
            }
        }

        /// <summary>
        /// Takes no input and follows the same pattern: rows under MobTransactionType, 500 when the
        /// table is empty or the call throws.
        /// </summary>
        [HttpGet]
        [Route("GetMobTransactionType")]
        public IHttpActionResult GetMobTransactionType()
        {
            try
            {
                // The procedure is called with no parameter array.
                DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MobTransactionType_Select]"
                );

                if (dt.Rows.Count > 0)
                {
                    return Json(new { MobTransactionType = dt });
                }
                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError
                  , "لا توجد بيانات متاحه", this);
                }






            }
            catch (Exception x)
            {

                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message
                    , this);
            }
        }
        /// <summary>
        /// Runs the same delete procedure as DeleteFamilyPatient, but takes its four values from a
        /// Patient object in the body and wraps the call in a try block.
        /// </summary>
        [HttpPost]
        [Route("DeleteFamilyPatient")]
        public IHttpActionResult Insert([FromBody] Models.Patient model)
        {
            try
            {
                // The parameter names match DeleteFamilyPatient exactly, so both paths send
                // identical input to the procedure.
                List<SqlParameter> lstParams = new List<SqlParameter>();
                lstParams.Add(new SqlParameter() { ParameterName = "@Patient_Code_F", Value = model.Patient_Code_F });
                lstParams.Add(new SqlParameter() { ParameterName = "@Patient_Code_M", Value = model.Patient_Code_M });
                lstParams.Add(new SqlParameter() { ParameterName = "@Fk_Branch_Id", Value = model.Fk_Branch_Id });
                lstParams.Add(new SqlParameter() { ParameterName = "@Fk_Company_ID", Value = model.Fk_Company_ID });


                //1- Add Header  
                int rowEffect = dal.ExecuteNonQueryStoredProcedure("[dbo].[spDeleteTrnFamilyPatient]",
                 lstParams.ToArray());

                if (rowEffect > 0)
                {
                    // On success the request model is echoed back rather than a message.
                    return Ok(model);
                }
                else
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.Conflict
                       , "عفوا .. لم يتم الحذف برجاء التاكد من صحة البيانات المدخلة",
                              this);
                }

            }
            catch (Exception x)
            {

                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message, this);
            }



        }



        [HttpGet]
        [Route("GetPatientVaccination/{patientCode}")]
        public IHttpActionResult GetPatientVaccination(string patientCode)
        {
            
            return Ok(dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllVaccinationByPatient]",
                new SqlParameter[]
                {
                            new SqlParameter() { ParameterName = "@Patient_Code", Value = patientCode }
                }
                ));
        }

    }
}
