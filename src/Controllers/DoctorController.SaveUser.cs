/*
 * Creates a login user for a doctor and returns the result of the insert. It first picks a user
 * type and security role from per-branch configuration, according to the clinic the doctor belongs
 * to. It then salts and hashes the password and inserts the user through a stored procedure. Every
 * configuration lookup uses the same branch id taken from the body.
 */
using FenteVia.DataModelsManager;
using MitaRen.Infrastructure;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Web.Http;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        [HttpPost]
        [Route("SaveUser")]
        public IHttpActionResult SaveUser([FromBody]dynamic model)
        {
            try
            {
                // ClinicCode and branchID are read with no null check, so a body missing either
                // one throws here or at the first lookup and is answered with 500.
                string clinicCode = model.ClinicCode.Value;
                string securityRoleValue = "";
                // Role 5 and, further down, user type 2 are the built-in defaults. When
                // DoctorSecurityRole is configured for the branch, it replaces the default role.
                long securityRoleID = 5;
                long? userType = null;

                var securityRole = GetConfigurationValue("DoctorSecurityRole", Convert.ToInt64(model.branchID.Value));
                if (!string.IsNullOrEmpty(securityRole))
                {
                    securityRoleValue = securityRole;
                    securityRoleID = Convert.ToInt64(securityRoleValue);
                }

                // These default clinic codes are what ClinicCode is compared against. Each one is
                // replaced by the branch's configured value when that value is set.
                string radiologyClinicCode = "12";
                string laboratoryClinicCode = "13";
                string dentalClinicCode = "14";

                var radClinicCode = GetConfigurationValue("RadClinicCode", Convert.ToInt64(model.branchID.Value));
                if (!string.IsNullOrEmpty(radClinicCode))
                {
                    radiologyClinicCode = radClinicCode.ToString();
                }

                var labClinicCode = GetConfigurationValue("LabClinicCode", Convert.ToInt64(model.branchID.Value));
                if (!string.IsNullOrEmpty(labClinicCode))
                {
                    laboratoryClinicCode = labClinicCode.ToString();
                }

                var dentalLabClinic = GetConfigurationValue("DentalLabClinic", Convert.ToInt64(model.branchID.Value));
                if (!string.IsNullOrEmpty(dentalLabClinic))
                {
                    dentalClinicCode = dentalLabClinic.ToString();
                }

                // The type ids have no defaults. If a clinic's type id is not configured, that
                // clinic's branch is skipped. For example, ClinicCode "13" with no
                // LaboratoryDoctorTypeID falls through to user type 2 and keeps the doctor role.
                var LaboratoryDoctorTypeID = GetConfigurationValue("LaboratoryDoctorTypeID", Convert.ToInt64(model.branchID.Value));
                var RadiologyDoctorTypeID = GetConfigurationValue("RadiologyDoctorTypeID", Convert.ToInt64(model.branchID.Value));
                var DentalLabDoctorTypeID = GetConfigurationValue("DentalLabDoctorTypeID", Convert.ToInt64(model.branchID.Value));

                // The clinics are tried in the order laboratory, radiology, dental, and the first
                // match wins. A specialty security role replaces securityRoleID only when it is
                // configured; otherwise the doctor role chosen above stays.
                if (clinicCode == laboratoryClinicCode && !string.IsNullOrEmpty(LaboratoryDoctorTypeID))
                {
                    userType = Convert.ToInt64(LaboratoryDoctorTypeID);
                    var laboratorySecurityRole = GetConfigurationValue("LaboratoryDoctorSecurityRole", Convert.ToInt64(model.branchID.Value));
                    if (!string.IsNullOrEmpty(laboratorySecurityRole))
                    {
                        securityRoleID = Convert.ToInt64(laboratorySecurityRole);
                    }
                }
                else if (clinicCode == radiologyClinicCode && !string.IsNullOrEmpty(RadiologyDoctorTypeID))
                {
                    userType = Convert.ToInt64(RadiologyDoctorTypeID.ToString());
                    var radiologySecurityRole = GetConfigurationValue("RadiologyDoctorSecurityRole", Convert.ToInt64(model.branchID.Value));
                    if (!string.IsNullOrEmpty(radiologySecurityRole))
                    {
                        securityRoleID = Convert.ToInt64(radiologySecurityRole);
                    }
                }
                else if (clinicCode == dentalClinicCode && !string.IsNullOrEmpty(DentalLabDoctorTypeID))
                {
                    userType = Convert.ToInt64(DentalLabDoctorTypeID.ToString());
                    var dentalLabSecurityRole = GetConfigurationValue("DentalLabDoctorSecurityRole", Convert.ToInt64(model.branchID.Value));
                    if (!string.IsNullOrEmpty(dentalLabSecurityRole))
                    {
                        securityRoleID = Convert.ToInt64(dentalLabSecurityRole);
                    }
                }
                else
                {
                    userType = 2;
                }
                // A 6-character salt is generated for each user. It is fed as bytes into the hash
                // together with the password and user name, and it is stored next to the hash
                // through @salt.
                string salt = GenerateRandomPassword(6);
                string hashString = SecurityHash.ComputeHash((model.password != null ? model.password.Value : System.DBNull.Value), (model.userName != null ? model.userName.Value : System.DBNull.Value), "MD5", System.Text.Encoding.UTF8.GetBytes(salt));


                // The application id is fixed at 6. Optional fields such as full name, discount,
                // email and mobile go to the procedure as DBNull when they are missing from the
                // body.
                DataTable spResults = sdal.ExecuteQueryStoredProcedure("[SEC].[AddNewUser]",
                    new SqlParameter("@UserName", model.userName != null ? model.userName.Value : System.DBNull.Value), 
                     new SqlParameter("@userFullName", model.fullName != null ? model.fullName.Value : System.DBNull.Value),
                     new SqlParameter("@salt", salt),
                     new SqlParameter("@password", hashString),
                     new SqlParameter("@FK_branchID" , model.branchID != null? Convert.ToInt64(model.branchID.Value) :System.DBNull.Value),
                     new SqlParameter("@FK_App_ID", 6),
                     new SqlParameter("@FK_userType_ID", userType == null ? 2 : userType),
                       new SqlParameter("@Discount", model.discount != null? Convert.ToDecimal( model.discount.Value) : System.DBNull.Value),
                        new SqlParameter("@email", model.email!=null? model.email.Value:System.DBNull.Value),
                        new SqlParameter("@mobile", model.mobile!=null ?model.mobile.Value: System.DBNull.Value),
                        new SqlParameter("@role_ID", securityRoleID)

                        );
                // The procedure's result table is returned to the client as data, alongside a
                // fixed Arabic success message.
                return Json(new { data = spResults, message = "تم الحفظ بنجاح" });
            }
            catch (Exception ex)
            {
                // Any failure ends in 500 with the exception's message. This includes a configured
                // role or type id that Convert.ToInt64 cannot parse.
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
    }
}
