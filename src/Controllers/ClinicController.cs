/*
 * Exposes read-only HTTP GET endpoints under api/Clinic, and each endpoint runs one stored
 * procedure through the dal field and returns the resulting DataTable. Request arguments are
 * mapped by name onto SqlParameters, and no state is kept between calls other than that field.
 * Responses come in three shapes: a bare Ok(table), in two actions stamped with a configured
 * ServerUUID column; a Json wrapper holding Count and/or Data; and, in the try-wrapped endpoints,
 * a 500 response whose body is either a fixed Arabic text when the table is empty or the exception
 * message when the call throws.
 */
using FenteVia.DataModelsManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Configuration;
using System.Web.Http;
using System.Web.UI;

namespace MitaRen.Controllers
{
    [RoutePrefix("api/Clinic")]
    public class ClinicController : ApiController
    {
        /// <summary>
        /// A single SqlDbManager built from the name conString serves every action here, and
        /// because Web API creates a controller instance per request, each request gets its own
        /// manager.
        /// </summary>
        SqlDbManager dal = new SqlDbManager("conString");

        [HttpGet]
        [Route("GetAllExistsSpecialityWithoutDoctorsWorkDays")]
        public IHttpActionResult GetAllExistsSpecialityWithoutDoctorsWorkDays(long? OrgId, long? BranchId)
        {
            // The ServerUUID app setting is read on every call, and when the key is absent the
            // indexer returns null, so the fixed default string is used instead.
            var SerUUID = WebConfigurationManager.AppSettings["ServerUUID"] ?? "50";

            // OrgId and BranchId are nullable and passed through exactly as bound from the query
            // string, null included.
            var dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllExistsSpecialityWithoutDoctorsWorkDays]", new SqlParameter("@OrgId", OrgId),
                new SqlParameter("@Branch_ID", BranchId));
            // The column is appended after the query, and rows already in the table start with
            // DBNull in it, so the loop below is what gives every row the same server identifier.
            dt.Columns.Add("ServerUUID", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                row["ServerUUID"] = SerUUID;
            }
            // There is no try/catch here, so a database exception leaves the action and Web API
            // produces its own error response, while an empty result is still 200 with an empty
            // table.
            return Ok(dt);
        }

        /// <summary>
        /// This follows the same flow as GetAllExistsSpecialityWithoutDoctorsWorkDays but calls
        /// Usp_GetAllExistsSpeciality, so callers receive the same ServerUUID-stamped table shape.
        /// </summary>
        public IHttpActionResult GetClinics(long? OrgId, long? BranchId)
        {
            var SerUUID = WebConfigurationManager.AppSettings["ServerUUID"] ?? "50";

            var dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllExistsSpeciality]", new SqlParameter("@OrgId", OrgId),
                new SqlParameter("@Branch_ID", BranchId));
            dt.Columns.Add("ServerUUID", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                row["ServerUUID"] = SerUUID;
            }
            return Ok(dt);
        }


        [HttpGet]
        [Route("GetAllClinics")]
        public IHttpActionResult GetAllClinics(long? OrgId, long? BranchId)
        {
            // Unlike the two actions above, this table comes back without a ServerUUID column, and
            // an empty result is still 200 OK.
            var dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllExistsSpeciality_ALL]", new SqlParameter("@OrgId", OrgId),
                new SqlParameter("@Branch_ID", BranchId));
            return Ok(dt);
        }

        [HttpGet]
        [Route("GetNotActiveDoctorsByClinicCodeDDl_ByOrg")]
        public IHttpActionResult GetNotActiveDoctorsByClinicCodeDDl_ByOrg(long branchID, long orgID, string ClinicDept_Code)
        {
            // From here through GetClinicsByBranchAndOrg the actions share one pattern: an empty
            // table and a thrown exception both map to HTTP 500, the first with a fixed Arabic
            // text and the second with ex.Message, so clients tell the two apart only by the body.
            try
            {
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetNotActiveDoctorsByClinicCodeDDl_ByOrg]"
                    , new SqlParameter { ParameterName = "@FK_Branch_ID ", Value = branchID },
                    new SqlParameter { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code },
                    new SqlParameter { ParameterName = "@Org_ID ", Value = orgID });
                if (Table.Rows.Count > 0)
                {
                    // Json serializes the table as Data next to its row count, so three matching
                    // doctors give Count 3 and a three-element Data array.
                    return Json(new { Count = Table.Rows.Count, Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        [HttpGet]
        [Route("GetDoctorsByClinicCodeDDl_ByOrg")]
        public IHttpActionResult GetDoctorsByClinicCodeDDl_ByOrg(long branchID, long orgID, string ClinicDept_Code, bool? isOnline = false)
        {
            try
            {
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetDoctorsByClinicCodeDDl_ByOrg]"
                    , new SqlParameter { ParameterName = "@FK_Branch_ID ", Value = branchID },
                    new SqlParameter { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code },
                    new SqlParameter { ParameterName = "@Org_ID", Value = orgID },
                    new SqlParameter { ParameterName = "@isOnline", Value = isOnline });
                if (Table.Rows.Count > 0)
                {
                    return Json(new { Count = Table.Rows.Count, Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("GetDoctorCountOfPatients")]
        public IHttpActionResult GetDoctorCountOfPatients(long orgID, string DoctorCode)
        {
            try
            {
                // Only the doctor code and organization identify the query, and no branch is sent.
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetDoctorCountOfPatients]"
                    , new SqlParameter { ParameterName = "@Doctor_Code", Value = DoctorCode },
                    new SqlParameter { ParameterName = "@Fk_Org_ID ", Value = orgID }
                    );
                if (Table.Rows.Count > 0)
                {
                    // Count is the number of rows the procedure returns, which is not necessarily
                    // a patient total unless the procedure yields one row per patient.
                    return Json(new { Count = Table.Rows.Count, Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("GetDoctorsByBranchAndOrg")]
        public IHttpActionResult GetDoctorsByBranchAndOrg(long branchID, long orgID, string ClinicDept_Code, bool? isOnline = false)
        {
            try
            {
                // This runs the same procedure with the same four parameters as
                // GetDoctorsByClinicCodeDDl_ByOrg, so both routes return identical results for
                // identical input.
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetDoctorsByClinicCodeDDl_ByOrg]"
                    , new SqlParameter { ParameterName = "@FK_Branch_ID ", Value = branchID },
                    new SqlParameter { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code },
                    new SqlParameter { ParameterName = "@Org_ID", Value = orgID },
                    new SqlParameter { ParameterName = "@isOnline", Value = isOnline });
                if (Table.Rows.Count > 0)
                {
                    return Json(new { Count = Table.Rows.Count, Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        [HttpGet]
        [Route("GetPatientsCount")]
        public IHttpActionResult GetPatientsCount(long orgID)
        {
            try
            {
                // The lower date bound is a fixed string literal and the upper bound is the
                // server's current local time, so the report covers everything from that fixed
                // start up to the moment of the request, with @IsBlocked fixed at 0.
                var Table = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_RptNewArrivalPatient]"
                    , new SqlParameter { ParameterName = "@FromDate", Value = "01-01-2010" },
                    new SqlParameter { ParameterName = "@ToDate", Value = DateTime.Now},
                    new SqlParameter { ParameterName = "@Org_ID ", Value = orgID },
                    new SqlParameter { ParameterName = "@IsBlocked ", Value = 0 });
                if (Table.Rows.Count > 0)
                {
                    // Only the row count is returned and the rows themselves are discarded, so a
                    // report yielding 250 rows answers Count 250.
                    return Json(new { Count = Table.Rows.Count });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("GetServiceDetailsByService_CodeAutoComplete")]
        public IHttpActionResult GetServiceDetailsByService_CodeAutoComplete(long branchID)
        {
            try
            {
                // The branch is the only filter, and the method takes no search text despite the
                // AutoComplete name of the procedure.
                var Table = dal.ExecuteQueryStoredProcedure("[Plus].[GetServiceDetailsByService_CodeAutoComplete]"
                    , new SqlParameter { ParameterName = "@BranchId", Value = branchID });
                if (Table.Rows.Count > 0)
                {
                    return Json(new { Data = Table, Count = Table.Rows.Count });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("Appointment_Search")]
        public IHttpActionResult Appointment_Search(long branchID)
        {
            try
            {
                var Table = dal.ExecuteQueryStoredProcedure("[Plus].[usp_Appointment_Search]"
                    , new SqlParameter { ParameterName = "@Fk_Branch_ID", Value = branchID }
                    );
                if (Table.Rows.Count > 0)
                {
                    // Like GetPatientsCount, this returns the count only, and the search rows stay
                    // on the server.
                    return Json(new { Count = Table.Rows.Count });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("GetClinicsByBranchId/{branchCode}")]
        public IHttpActionResult GetClinicsByBranchId(string branchCode)
        {
            List<SqlParameter> parameterlist = new List<SqlParameter>();

            // A null branchCode or "0" leaves the list empty, so the procedure is called with no
            // @Branch_ID at all; any other value must parse as a long, and otherwise
            // Convert.ToInt64 throws outside any try/catch.
            if (branchCode != null && branchCode != "0")
                parameterlist.Add(new SqlParameter { ParameterName = "@Branch_ID", Value = Convert.ToInt64(branchCode) });

            var dt = dal.ExecuteQueryStoredProcedure("Mob.Usp_GetAllClinicsByCenter", parameterlist.ToArray());

            // The table is returned with 200 even when it is empty.
            return Ok(dt);
        }


        [HttpGet]
        [Route("GetClinicsByBranch")]
        public IHttpActionResult GetClinicsByBranch(string branchCode)
        {
            try
            {
                // Convert.ToInt64 turns a null branchCode into 0 and throws FormatException on
                // non-numeric text, which the catch reports as a 500; no @OrgId is sent, whereas
                // GetClinicsByBranchAndOrg calls the same procedure with one.
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllExistsSpeciality]"
                      , new SqlParameter { ParameterName = "@Branch_ID", Value = Convert.ToInt64(branchCode) }
                    );
                if (Table.Rows.Count > 0)
                {
                    // The response carries Data only, without the Count field the doctor endpoints
                    // include.
                    return Json(new { Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        [HttpGet]
        [Route("GetAllSpecislities")]
        public IHttpActionResult GetAllSpecislities(long branch,long org)
        {
            try
            {
                // The C# arguments branch and org map to @Branch_ID and @OrgId, the same names the
                // other speciality procedures use.
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[GetAllSpecislities]"
                      , new SqlParameter { ParameterName = "@Branch_ID", Value = branch },
                      new SqlParameter { ParameterName = "@OrgId", Value = org }
                    );
                if (Table.Rows.Count > 0)
                {
                    return Json(new { Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        [HttpGet]
        [Route("GetClinicsByBranchAndOrg")]
        public IHttpActionResult GetClinicsByBranchAndOrg(string branchCode,long orgID)
        {
            try
            {
                // This is the same call as GetClinicsByBranch with @OrgId added, so branchCode
                // follows the same conversion rules, with 0 for null and a 500 for text that is
                // not a number.
                var Table = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetAllExistsSpeciality]"
                      , new SqlParameter { ParameterName = "@Branch_ID", Value = Convert.ToInt64(branchCode) }
                      , new SqlParameter { ParameterName = "@OrgId", Value = orgID }
                    );
                if (Table.Rows.Count > 0)
                {
                    return Json(new { Data = Table });
                }
                else
                    return Content(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحة");

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
    }
}
