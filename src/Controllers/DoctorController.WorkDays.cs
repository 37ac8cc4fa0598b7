/*
 * Exposes a POST endpoint that maps an untyped JSON body onto the parameters of a work-days insert
 * stored procedure. It runs that procedure through the controller's dal object and returns the
 * resulting table wrapped in Result as JSON. Fields left out of the body are sent as DBNull.
 */
using FenteVia.DataModelsManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Web.Http;
using System.Web.Http.Results;


namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {

        /// <summary>
        /// The body is bound as dynamic, so fields are looked up by name at runtime, and a field
        /// missing from the JSON reads as null.
        /// </summary>
        [HttpPost, Route("InsertDoctorWorkDays")]
        public IHttpActionResult InsertDoctorWorkDays([FromBody] dynamic model)
        {
            try
            {
                var SpName = "[Plus].[Usp_Doctors_WorkDays_Insert]";
                // Dates, branch ID, the exception flag and the department ID are converted
                // explicitly, while the other values pass through as parsed; a value that cannot
                // convert throws and lands in the catch.
                SqlParameter[] spPrams = {
                            new SqlParameter("@DWD_StartDate",        model.StartDate!=null ?    Convert.ToDateTime(model.StartDate.Value)     : (object)DBNull.Value),
                            new SqlParameter("@DWD_EndDate",          model.EndDate!=null ?      Convert.ToDateTime(model.EndDate.Value)       : (object)DBNull.Value),
                            new SqlParameter("@DWD_WorkDays",         model.WorkDays!=null ?     model.WorkDays.Value                          : (object)DBNull.Value),
                            new SqlParameter("@FK_Doctor_ID",         model.FK_Doctor_ID!=null ? model.FK_Doctor_ID.Value                      : (object)DBNull.Value),
                            new SqlParameter("@Doctor_Name",          model.DoctorName!=null ?   model.DoctorName.Value                        : (object)DBNull.Value),
                            new SqlParameter("@FK_Clinic_ID",         model.ClinicCode!=null ?   model.ClinicCode.Value                        : (object)DBNull.Value),
                            new SqlParameter("@Clinic_Name",          model.ClinicName!=null ?   model.ClinicName.Value                        : (object)DBNull.Value),
                            new SqlParameter("@Fk_Branch_ID",         model.BranchId!=null ?     Convert.ToInt64(model.BranchId.Value)         : (object)DBNull.Value),
                            new SqlParameter("@IsException",          model.IsException!=null ?  Convert.ToBoolean(model.IsException.Value)    : (object)DBNull.Value),
                            new SqlParameter("@Fk_Doctor_ClinicDeptID", model.DoctorClinicDept!=null ?     Convert.ToInt64(model.DoctorClinicDept.Value)         : (object)DBNull.Value)
                };

                // The table the procedure returns is passed back unchanged.
                var dt = dal.ExecuteQueryStoredProcedure(SpName, spPrams);
                return Json(new Result<DataTable>(dt));
            }
            catch (Exception ex)
            {
                // Any failure, whether from conversion or SQL, becomes HTTP 500 with only the
                // exception message as the body.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

    }
}
