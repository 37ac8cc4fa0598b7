/*
 * Saves one ICD diagnosis entry for a patient from an untyped JSON body by copying its fields into
 * stored-procedure parameters. Absent fields become DBNull. The two foreign-key fields are
 * converted to decimal.
 */
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using FenteVia.DataModelsManager;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {

        [HttpPost]
        [Route("AddNewTrnIcd")]
        public IHttpActionResult AddNewTrnIcd([FromBody] dynamic model)
        {
            try
            {

                string proedure = "[Plus].[spAddNewTrnICDData]";
                // Fk_Diag_HD_Code and Fk_Pat_ID pass through Convert.ToDecimal, so a non-numeric
                // value throws here and becomes a 500; the other fields keep the JSON value as it
                // came.
                SqlParameter[] sqlParameters =
                 new SqlParameter[]
                 {

                         new SqlParameter("@Patient_Code", model.PatientCode != null ? model.PatientCode.Value : (object)DBNull.Value),

                         new SqlParameter("@DoctorCode", model.DoctorCode != null ? model.DoctorCode.Value : (object)DBNull.Value),

                         new SqlParameter("@Entry_Date", model.EntryDate != null ? model.EntryDate.Value : (object)DBNull.Value),

                          new SqlParameter("@ICD_Code", model.ICDCode != null ? model.ICDCode.Value : (object)DBNull.Value),

                          new SqlParameter("@ICD_Desc", model.ICDDesc != null ? model.ICDDesc.Value : (object)DBNull.Value),

                          new SqlParameter("@Entry_DateREV", model.Entry_DateREV != null ? model.Entry_DateREV.Value : (object)DBNull.Value),

                           new SqlParameter("@Fk_Diag_HD_Code", model.Fk_Diag_HD_Code != null ? Convert.ToDecimal(model.Fk_Diag_HD_Code.Value) : (object)DBNull.Value),

                            new SqlParameter("@Fk_Pat_ID", model.Fk_Pat_ID != null ? Convert.ToDecimal( model.Fk_Pat_ID.Value) : (object)DBNull.Value)


                 };

                var da = dal.ExecuteQueryStoredProcedure(proedure, sqlParameters);

                // The procedure's result table is discarded; success is reported with a fixed text
                // whenever no exception was thrown.
                return Ok("تم الحفظ بنجاح");
            }
            catch (Exception ex)
            {

                // Failures answer 500 with the raw exception message as the body.
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
    }
}
