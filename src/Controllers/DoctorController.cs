/*
 * Generates random passwords, reads a branch's configuration rows through a stored procedure, and
 * exposes a POST endpoint that updates a diagnosis header's disease history. GetConfigurationValue
 * builds on GetConfigurations by filtering on name. UpdateDiseaseHistory maps dynamic body fields
 * to SQL parameters and turns the procedure's return value into an HTTP result.
 */
using FenteVia.DataModelsManager;
using MitaRen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web.Http;
using System.Web.Http.Results;
using Doctor = MitaRen.Models.Doctor;

namespace MitaRen.Controllers
{
    [RoutePrefix("api/Doctor")]
    public partial class DoctorController : ApiController
    {

        /// <summary>
        /// Length zero returns an empty string.
        /// </summary>
        public string GenerateRandomPassword(int length)
        {
            const string chars = "ABCDEFGHiJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*()_+|?.>,<';:}{~`/";

            string password = "";
            using (var random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++)
                {
                   random.GetBytes(buffer);
                   // Each character comes from four random bytes read as a uint, taken modulo the
                   // alphabet's 88 characters; for example, 100 % 88 = 12 picks 'M'.
                   password += chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
                }
            }
            return password;
        }

        public List<Configuration> GetConfigurations(long fkBranchId)
        {
            return dal.GetStoredProcedureResultToList<Configuration>("[Plus].[GetConfiguraationsByBranch]",  new SqlParameter("@FK_BranchID", fkBranchId)).ToList();
        }
        
        public string GetConfigurationValue(string configName, long fkBranchId)
        {
            var configurations = GetConfigurations(fkBranchId);
            // With duplicate names the first row wins; a missing name yields null.
            var configValue = configurations?.FirstOrDefault(c => c.Con_Name != null && c.Con_Name == configName)?.Con_Value;
            return configValue;
        }

        [HttpPost]
        [Route("UpdateDiseaseHistory")]

        public IHttpActionResult UpdateDiseaseHistory([FromBody] dynamic model)
        {
            try
            {

               // Absent body fields are sent as DBNull. A Diag_HD_Code that cannot convert to long
               // throws and falls to the catch below.
               int result=  dal.ExecuteNonQueryStoredProcedure("[Plus].[Usp_TrnDiagnosis_Header_UpdateDisease_History]",
                   
                   new SqlParameter("@Disease_History", model.Disease_History != null ? (object)model.Disease_History.Value : DBNull.Value),
                   new SqlParameter("@Diag_HD_Code", model.Diag_HD_Code != null ? (object)Convert.ToInt64(model.Diag_HD_Code.Value) : DBNull.Value)
                   
                   ) ;
              // A result of zero or less is reported as 409 Conflict.
              if (result >0)
                {
                    return Ok("تم لحفظ بنجاح");
                }
              else
                {
                    return Content(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ");
                }

            }
            catch (Exception)
            {
                // Any exception returns 500 with the same message text as the conflict case.
                return Content(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ");

            }
        }
    }
}
