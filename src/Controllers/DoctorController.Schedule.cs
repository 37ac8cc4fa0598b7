/*
 * Saves one doctor schedule entry through a POST endpoint. Fields of the JSON body are passed to a
 * stored procedure, and its output code is turned into an HTTP response. Each optional body field
 * becomes a procedure parameter, or DBNull when the field is absent. The procedure reports its
 * outcome through an output parameter, which is read only after the call returns.
 */
using Newtonsoft.Json.Linq;
using Microsoft.SqlServer.Server;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Web.Http;
using System.Web.Http.Results;
using System.Data;
using Newtonsoft.Json;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        
        /// <summary>
        /// The body is bound as dynamic, so a missing property is null and a present one is read
        /// through its Value; no validation happens before the call.
        /// </summary>
        [HttpPost]
        [Route("InsertDoctorSchedule")]
        public IHttpActionResult InsertDoctorSchedule([FromBody] dynamic model)
        {
            // Conversion failures on malformed fields and database errors both fall through to the
            // catch below.
            try
            {
                //Execute SP save data in the tabl Doctor Schedule.
                SqlParameter paramRSLT = new SqlParameter()
                {
                    Direction = ParameterDirection.Output,
                    ParameterName = "@RSLT",
                    Size = 40,
                    DbType = DbType.Int16
                };

               

                // Only the day code, doctor working-day id, branch id and overbooking flag are
                // converted; shift times, duration and max booking go through as whatever JSON
                // value type arrives.
                dal.ExecuteNonQueryStoredProcedure("[dbo].[usp_Doctors_Schedule_Insert]"
                    , new SqlParameter("@FK_WD_Day_Code", model.WDCode != null ? Convert.ToInt16(model.WDCode.Value) : (object)DBNull.Value)
                    , new SqlParameter("@DS_FirstShift_TimeFrom", model.FirstShiftTimeFrom != null ? model.FirstShiftTimeFrom.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_FirstShift_TimeTo", model.FirstShiftTimeTo != null ? model.FirstShiftTimeTo.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_SecondShift_TimeFrom", model.SecondShiftTimeFrom != null ? model.SecondShiftTimeFrom.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_SecondShift_TimeTo", model.SecondShiftTimeTo != null ? model.SecondShiftTimeTo.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_Shift_Duration", model.ShiftDuration != null ? model.ShiftDuration.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_ThirdShift_TimeFrom", model.ThirdShiftTimeFrom != null ? model.ThirdShiftTimeFrom.Value : (object)DBNull.Value)
                    , new SqlParameter("@DS_ThirdShift_TimeTo", model.ThirdShiftTimeTo != null ? model.ThirdShiftTimeTo.Value : (object)DBNull.Value)
                    , new SqlParameter("@FK_DWD_ID", model.DoctorWDId != null ? Convert.ToDecimal(model.DoctorWDId.Value) : (object)DBNull.Value)
                    , new SqlParameter("@Fk_Branch_ID", model.Fk_Branch_ID != null ? Convert.ToInt64(model.Fk_Branch_ID.Value) : (object)DBNull.Value)
                    , new SqlParameter("@OverBooking", model.OverBooking != null ? Convert.ToBoolean(model.OverBooking.Value) : (object)DBNull.Value)
                    , new SqlParameter("@MaxBookingUse", model.MaxBookingUse != null ? model.MaxBookingUse.Value : (object)DBNull.Value)
                    , paramRSLT);

                // Only an output value of 1 counts as success; any other value, for example 0,
                // gives a 409.
                if (paramRSLT.Value.ToString() == "1")
                {
                    // Returns 200 with a fixed Arabic success message.
                    return Ok("تم الحفظ بنجاح");
                }
                else
                {
                    // Returns 409 Conflict with a fixed Arabic error message, formatted by this
                    // controller's content negotiation.
                    return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
                }
            }
            catch (Exception ex)
            {
                // The exception's message text is sent to the caller with a 500 status.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }

        }
    }
}
