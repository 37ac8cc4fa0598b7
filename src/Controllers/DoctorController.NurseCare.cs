/*
 * Updates a diagnosis header's nurse-care fields from a loosely typed JSON body. Each of NurseID,
 * NurseCareStatus, NurseCareDateTime and Diag_HD_Code is converted when present and sent as DBNull
 * when absent. One stored procedure then runs, and its affected-row count decides the reply. More
 * than zero rows gives 200 with a fixed Arabic message, zero gives 409, and an exception gives 500
 * with its message.
 */
using MitaRen.Models;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;


namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        [HttpPost]
        [Route("Diagnosis_Header_UpdateNurseCare")]
        public IHttpActionResult Diagnosis_Header_UpdateNurseCare([FromBody] dynamic model)
        {
            try
            {

                string Qury = "[Plus].[Usp_TrnDiagnosis_Header_UpdateNurseCare]";
                SqlParameter[] Pars;
                // Each field is read through .Value and converted. A value that cannot convert,
                // such as "abc" for NurseID, throws and lands in the catch below.
                Pars = new SqlParameter[]
                {
                   new SqlParameter("@NurseID", model.NurseID != null ? Convert.ToInt64(model.NurseID.Value) : (object)DBNull.Value),
                   new SqlParameter("@NurseCareStatus", model.NurseCareStatus != null ? Convert.ToBoolean(model.NurseCareStatus.Value) : (object)DBNull.Value),
                   new SqlParameter("@NurseCareDateTime", model.NurseCareDateTime != null ? Convert.ToDateTime(model.NurseCareDateTime.Value) : (object)DBNull.Value),
                   new SqlParameter("@Diag_HD_Code", model.Diag_HD_Code != null ? Convert.ToInt64(model.Diag_HD_Code.Value) : (object)DBNull.Value),
                };
                int Result = dal.ExecuteNonQueryStoredProcedure(Qury, Pars);

                if (Result > 0)
                {
                    return Ok("تم الحفظ بنجاح");

                }
                else
                {
                    return Content(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ");
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
    }

}
