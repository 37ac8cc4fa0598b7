/*
 * Lists and records complaint or suggestion requests for clients and for doctors through stored
 * procedures on the dal field. Two GET actions list requests filtered by request type and by a
 * client or doctor code, and return the table as it comes back. Two POST actions build a parameter
 * list from the posted model, call an insert procedure and echo the model back on success. Branch
 * and organization IDs are sent only when they are nonzero, and in the POST actions any exception
 * becomes a 500 carrying its message.
 */
using FenteVia.DataModelsManager;
using MitaRen.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace MitaRen.Controllers
{
    [RoutePrefix("api/Complain")]
    public class ComplainController : ApiController
    {
        SqlDbManager dal = new SqlDbManager("conString");

        [HttpGet]
        [Route("GetComplains")]
        public IHttpActionResult GetComplains(short type, string code)
        {
            // The type and code go straight to the procedure, an empty result still returns 200
            // with an empty table, and a database exception is not caught here.
            var Table = dal.ExecuteQueryStoredProcedure("Mob.Usp_ClientRequests_Select",
                  new SqlParameter { ParameterName = "@Fk_RequestType_ID", Value = type },
                  new SqlParameter { ParameterName = "@ClientID", Value = code });
            return Ok(Table);
        }
        [HttpGet]
        [Route("GeDoctortComplains")]
        public IHttpActionResult GeDoctortComplains(short type, string code)
        {
            var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_DoctorRequests_Select]",
                  new SqlParameter { ParameterName = "@Fk_RequestType_ID", Value = type },
                  new SqlParameter { ParameterName = "@DoctorCode", Value = code });
            return Ok(Table);
        }
        [HttpPost]
        [Route("Insert")]
        public IHttpActionResult Insert([FromBody] Complain_Suggestion model)
        {
            try
            {
                // Parameters are collected in a list so the optional branch and organization
                // entries can be appended conditionally before the list is turned into an array.
                List<SqlParameter> parameterlist = new List<SqlParameter>();
                parameterlist.Add(new SqlParameter { ParameterName = "@ClientID", Value = model.ClientID });
                // Convert.ToDateTime parses Request_Date, and a value it cannot parse throws,
                // which the catch reports as a 500 with the exception message.
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_Date", Value = Convert.ToDateTime(model.Request_Date) });
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_Subject", Value = model.Request_Subject });
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_body", Value = model.Request_body });
                parameterlist.Add(new SqlParameter { ParameterName = "@Fk_RequestType_ID", Value = model.Fk_RequestType_ID });
                // A zero ID is treated as not supplied, so the parameter is left out entirely and
                // the procedure runs without it.
                if (model.Fk_Branch_ID != 0)
                {
                    parameterlist.Add(new SqlParameter { ParameterName = "@Fk_Branch_ID", Value = model.Fk_Branch_ID });
                }
                if (model.Fk_Org_ID != 0)
                {
                    parameterlist.Add(new SqlParameter { ParameterName = "@Fk_Org_ID", Value = model.Fk_Org_ID });

                }

                var response = dal.ExecuteNonQueryStoredProcedure("Mob.Usp_ClientRequests_Insert"
                    , parameterlist.ToArray());
                // The result of ExecuteNonQueryStoredProcedure decides the reply: a positive value
                // returns the posted model unchanged with 200, and zero or less gives 409 Conflict
                // with a fixed Arabic text.
                if (response > 0)
                    return Ok(model);
                return Content(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ");
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        [HttpPost]
        [Route("InsertDoctorComplain")]
        public IHttpActionResult InsertDoctorComplain([FromBody] Doctor_Complain_Suggestion model)
        {
            try
            {
                // This mirrors Insert field for field, except that the requester is identified by
                // DoctorCode and the row goes to Usp_DoctorRequests_Insert.
                List<SqlParameter> parameterlist = new List<SqlParameter>();
                parameterlist.Add(new SqlParameter { ParameterName = "@DoctorCode", Value = model.DoctorCode });
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_Date", Value = Convert.ToDateTime(model.Request_Date) });
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_Subject", Value = model.Request_Subject });
                parameterlist.Add(new SqlParameter { ParameterName = "@Request_body", Value = model.Request_body });
                parameterlist.Add(new SqlParameter { ParameterName = "@Fk_RequestType_ID", Value = model.Fk_RequestType_ID });
                if (model.Fk_Branch_ID != 0)
                {
                    parameterlist.Add(new SqlParameter { ParameterName = "@Fk_Branch_ID", Value = model.Fk_Branch_ID });
                }
                if (model.Fk_Org_ID != 0)
                {
                    parameterlist.Add(new SqlParameter { ParameterName = "@Fk_Org_ID", Value = model.Fk_Org_ID });

                }

                var response = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_DoctorRequests_Insert]"
                    , parameterlist.ToArray());
                if (response > 0)
                    return Ok(model);
                return Content(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ");
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
    }
}
