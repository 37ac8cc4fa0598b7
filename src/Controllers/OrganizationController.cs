/*
 * Lookup endpoints for organizations, branches, countries and branch logos. Each action runs one
 * stored procedure through a shared SqlDbManager and returns the DataTable through Ok. Only the
 * country list gets extra handling, which reorders its rows in memory.
 */
using FenteVia.DataModelsManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Http;

namespace MitaRen.Controllers
{
    [RoutePrefix("api/Organization")]
    public class OrganizationController : ApiController
    {
        private SqlDbManager dal = new SqlDbManager("conString");

        [Route("GetOrganizations")]
        [HttpGet]
        public IHttpActionResult GetOrganizations()
        {
            // Uses a three-part name, so the procedure is addressed in the ClinicSystem database
            // whatever the connection's default database is.
            DataTable dt = dal.ExecuteQueryStoredProcedure("ClinicSystem.Mob.Usp_GetAllOrg");
            return Ok(dt);
        }
        [Route("GetBranchs")]
        [HttpGet]
        public IHttpActionResult GetBranchs(Int64 org_ID)
        {
            // Only branches whose status is true are requested.
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Dbo].[Usp_GetOrganizationBranches]",
            new SqlParameter() { ParameterName = "@Branch_Status", Value = true },
               new SqlParameter() { ParameterName = "@Org_ID", Value = org_ID });
            return Ok(dt);
        }

        [Route("GetCountries")]
        [HttpGet]
        public IHttpActionResult GetCountries()
        {
            DataTable dt = dal.ExecuteQueryStoredProcedure("[dbo].[spGetMstCountry]");
            return Ok(dt);
        }
        [Route("GetCountriesSmart")]
        [HttpGet]
        public IHttpActionResult GetCountriesSmart()
        {
            DataTable dt = dal.ExecuteQueryStoredProcedure("[dbo].[spGetMstCountry]");
            // SingleOrDefault returns null when no country has code "003" and throws when more
            // than one does.
            DataRow temp = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("CountryCode") == "003");
            if (temp != null)
            {
                // The matched row's values are copied into a new row, the original is removed, and
                // the copy is inserted at index 0. The country list therefore starts with that
                // country, and the other rows keep their order.
                DataRow r = dt.NewRow();
                r.ItemArray = temp.ItemArray;
                dt.Rows.Remove(temp);
                dt.Rows.InsertAt(r, 0);
            }

            return Ok(dt);
        }
        [Route("GetBranchLogo/{BranchID}")]
        [HttpGet]
        public IHttpActionResult GetBranchLogo(string BranchID)
        {
            DataTable dt = dal.ExecuteQueryStoredProcedure("[Mob].GetBranchLogo",

                  new SqlParameter() { ParameterName = "@FK_Branch", Value = BranchID });
            return Ok(
                dt
                );
        }
    }
}
