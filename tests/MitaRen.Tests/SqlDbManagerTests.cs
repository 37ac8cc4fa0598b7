/*
 * Checks SqlDbManager directly against the database the API tests use. Each test calls a stored
 * procedure through one of the manager's entry points and asserts a behaviour the controllers
 * depend on: how null parameters are sent, whether SqlParameter objects can be reused, how output
 * values come back, how rows map to objects and to JSON, and which error an unknown procedure
 * raises. Joining the "api" collection makes xUnit run these tests one after another with the
 * other tests in that collection.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FenteVia.DataModelsManager;
using MitaRen.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>The rules of SqlDbManager the controllers rest on, against the running SQL Server stand-in.</summary>
    [Collection("api")]
    public class SqlDbManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own manager, created
        /// from the name passed as it stands.
        /// </summary>
        readonly SqlDbManager dal = new SqlDbManager("conString");

        public SqlDbManagerTests(ApiFixture api) { }

        [Fact]
        public void NullIsSentAsSqlNullAndParametersCanBeUsedAgain()
        {
            var parameters = new[] { new SqlParameter { ParameterName = "@Branch_Status", Value = null }, new SqlParameter { ParameterName = "@Org_ID ", Value = 1L } };
            // A null Value must reach the procedure as SQL NULL. Here it selects all three
            // branches of organisation 1, while true further down selects two.
            Assert.Equal(3, dal.ExecuteQueryStoredProcedure("[Dbo].[Usp_GetOrganizationBranches]", parameters).Rows.Count);
            // The same parameter objects are changed and sent again after another procedure has
            // run in between.
            parameters[0].Value = true;
            // @Status defaults to 1 (active offers); SQL NULL means every status, so the stopped offer 6 is listed
            Assert.Contains(6, dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Header]", new SqlParameter("@Status", null)).AsEnumerable().Select(r => System.Convert.ToInt32(r["ID"])));
            // ADO.NET refuses a SqlParameter that still belongs to another command's collection,
            // so this second call only works if the first one released them.
            Assert.Equal(2, dal.ExecuteQueryStoredProcedure("[Dbo].[Usp_GetOrganizationBranches]", parameters).Rows.Count);
        }

        [Fact]
        public void OutputParametersAreWrittenBackToTheCallersObjects()
        {
            int Insert()
            {
                var output = new SqlParameter("@RSLT", SqlDbType.Int) { Direction = ParameterDirection.Output };
                Assert.Equal(1, dal.ExecuteNonQueryStoredProcedure("[Plus].[UspAddNewMstSickLeaveDoctor]", new SqlParameter("@Patient_Code", "70001"), new SqlParameter("@Doctor_Code", "7001"), output));
                // The value is read from the caller's own object, so the manager must copy the
                // output back into it; a DBNull here would make the int cast throw.
                return (int)output.Value;
            }
            int first = Insert();
            // Consecutive inserts yield consecutive results, so a stale or unset written-back
            // value fails the check.
            Assert.Equal(first + 1, Insert());
        }

        [Fact]
        public void RowsAreMappedToObjectsByColumnName()
        {
            dal.ExecuteNonQueryStoredProcedure("Mob.Usp_ClientRequests_Insert", new SqlParameter("@ClientID", "MAP1"), new SqlParameter("@Request_Date", new System.DateTime(2026, 5, 1)),
                new SqlParameter("@Request_Subject", "s"), new SqlParameter("@Request_body", "b"), new SqlParameter("@Fk_RequestType_ID", (short)3), new SqlParameter("@Fk_Org_ID", 2L));
            var rows = dal.GetStoredProcedureResultToList<Complain_Suggestion>("Mob.Usp_ClientRequests_Select", new SqlParameter("@Fk_RequestType_ID", 3), new SqlParameter("@ClientID", "MAP1"));
            var row = rows.Single();
            Assert.Equal("b", row.Request_body);
            // The short and long columns must be converted to the matching property types of the
            // model.
            Assert.Equal((short)3, row.Fk_RequestType_ID);
            Assert.Equal(2L, row.Fk_Org_ID);
            // The single-object variant gives null, not an exception, when the procedure returns
            // no rows.
            Assert.Null(dal.GetStoredProcedureResultToObject<Complain_Suggestion>("Mob.Usp_ClientRequests_Select", new SqlParameter("@Fk_RequestType_ID", 3), new SqlParameter("@ClientID", "none")));
        }

        [Fact]
        public void JsonKeysAreTheColumnNamesWithTheFirstLetterLowerCased()
        {
            var first = (JObject)JArray.Parse(dal.GetStoredProcedureResultToJson("ClinicSystem.Mob.Usp_GetAllOrg"))[0];
            // Only the first letter of each column name is lowered and the column order is kept;
            // for example, Org_Name_Ar becomes org_Name_Ar.
            Assert.Equal(new[] { "org_ID", "org_Name_Ar", "org_Name_En", "org_Logo" }, first.Properties().Select(p => p.Name).ToArray());
        }

        [Fact]
        public void AnUndefinedProcedureIsAnErrorNamingIt()
        {
            var e = Assert.Throws<SqlException>(() => dal.ExecuteQueryStoredProcedure("[Mob].[Usp_NotDefinedAnywhere]"));
            // 2812 is SQL Server's error number for a stored procedure that cannot be found.
            Assert.Equal(2812, e.Number);
            Assert.Contains("Usp_NotDefinedAnywhere", e.Message);
        }
    }
}
