/*
 * Serves the patient-account HTTP API under api/Account. It covers login by email, username,
 * patient code or ID number, and several sign-up variants that salt and hash the password before
 * inserting through one shared insert procedure. It also sends verification codes by email or SMS
 * that a later call submits back for activation or password reset, plus profile, image, file and
 * setting updates and dashboard counts. Nearly every action builds SqlParameters and calls a
 * stored procedure through dal; dalHRMS_Work serves only the employee endpoints. Hashes are
 * computed over the password, an identity string and a random salt, so login and reset must reuse
 * the identity string that sign-up used. Errors usually come back as localized strings, sometimes
 * in a 500 or 409 result and sometimes as a 200 JSON string, so clients must inspect the body as
 * well as the status.
 */
namespace MitaRen.Controllers
{
    using AgoraIO.Media;
    using FenteVia.DataModelsManager;
    using global::Infrastructure;
    using Models;
    using Newtonsoft.Json;
    using MitaRen.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Http;

    [System.Web.Http.RoutePrefix("api/Account")]
    public class AccountController : ApiController
    {
        /// <summary>
        /// Application id and certificate handed to the AccessToken builder in GetAgoraToken. The
        /// token is signed with the certificate, so both values must belong to the same project the
        /// calling clients use.
        /// </summary>
        private string _appId = "AGORA_APP_ID";
        private string _appCertificate = "AGORA_APP_CERTIFICATE";
        private string _channelName = "7d72365eb983485397e3e3f9d460bdcv";
        /// <summary>
        /// Sent as the user id inside every token built here, so each token issued by this
        /// controller carries this same id rather than one per caller.
        /// </summary>
        private string _uid = "0";
        private uint _ts = 1111111;
        /// <summary>
        /// Fixed salt value passed to AccessToken for every token this controller builds.
        /// </summary>
        private uint _salt = 1;
        private uint _expiredTs = 1446455471;
        /// <summary>
        /// Main database manager, built from the conString connection name. Almost every action
        /// reads or writes through it. Web API creates a controller per request, so each request
        /// gets its own manager instance.
        /// </summary>
        SqlDbManager dal = new SqlDbManager("conString");
        SqlDbManager dalScare = new SqlDbManager("scareString");
        /// <summary>
        /// Separate manager for the HRMS_WorkConnectionString database. Only
        /// GetEmployeeComplaintCount and Get_Employee_WorkingHours_ByBranchAndDate use it; every
        /// other query goes through dal.
        /// </summary>
        SqlDbManager dalHRMS_Work = new SqlDbManager("HRMS_WorkConnectionString");
        public AccountController()
        {
        }
        /// <summary>
        /// Token lifetime in seconds that GetAgoraToken adds to the current timestamp. 3600 makes
        /// each token expire one hour after it is issued.
        /// </summary>
        private uint _expireTimeInSeconds = 3600;
        /// <summary>
        /// Looks up a patient by email through Mob.usp_GetPatientData_ByEmail and returns the whole
        /// result table when at least one row matches. No password is checked on this route. An
        /// empty email gives a 500 result, while an unknown email gives a 200 JSON string, so
        /// callers must tell the two apart by status as well as body.
        /// </summary>
        [HttpGet]
        [Route("PreLogin")]
        public IHttpActionResult Login(string Email)
        {
            if (string.IsNullOrEmpty(Email))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "البريد الالكترونى لا يجب أن يكون فارغا", this);
            }
            // Both a null table and a table with zero rows fall through to the not-registered
            // message below.
            var user = dal.ExecuteQueryStoredProcedure("Mob.usp_GetPatientData_ByEmail", new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email });
            if (user != null && user.Rows.Count > 0)
            {
                // Json serializes the DataTable with Json.NET as an array of row objects keyed by
                // column name, so the client sees every column the procedure returns.
                return Json(user);
            }
            return Json("هذا البريد الالكترونى غير مسجل على النظام");
        }

        /// <summary>
        /// Finds a patient by username inside one organisation through Plus.GetPatientByUsername.
        /// The same username under a different OrgId is not found. Like PreLogin, it returns the
        /// matching table without any password check, and an unknown username is reported as a 200
        /// JSON string.
        /// </summary>
        [HttpGet]
        [Route("LoginForMobile")]
        public IHttpActionResult LoginForMobile(string username, long OrgId)
        {
            if (string.IsNullOrEmpty(username))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "البريد الالكترونى لا يجب أن يكون فارغا", this);
            }
            var user = dal.ExecuteQueryStoredProcedure("Plus.GetPatientByUsername",
                new System.Data.SqlClient.SqlParameter { ParameterName = "@UserName", Value = username },
                new System.Data.SqlClient.SqlParameter { ParameterName = "@FK_OrgID", Value = OrgId }
                );
            if (user != null && user.Rows.Count > 0)
            {
                return Json(user);
            }
            return Json("هذا اسم المستخدم غير مسجل على النظام");
        }


        /// <summary>
        /// Returns the patient row for a patient code with the Password and Salt columns stripped
        /// before serialization. An empty code gives a 500; an unknown code gives a 200 string.
        /// </summary>
        [HttpGet]
        [Route("GetPatientData")]
        public IHttpActionResult GetPatientData(string Patient_Code)
        {
            if (string.IsNullOrEmpty(Patient_Code))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "كود المريض لا يجب أن يكون فارغا", this);
            }
            var user = dal.ExecuteQueryStoredProcedure("Mob.usp_GetPatientData_By_PatientCode", new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = Patient_Code });
            if (user != null && user.Rows.Count > 0)
            {
                // Remove by name throws ArgumentException if the procedure ever stops returning
                // either column. There is no try block here, so that would surface as an unhandled
                // 500.
                user.Columns.Remove("Password");
                user.Columns.Remove("Salt");
                return Json(user);
            }
            return Json("هذا اسم المستخدم غير مسجل على النظام");
        }

        /// <summary>
        /// Builds a token for the given channel name that allows joining it and expires
        /// _expireTimeInSeconds after the current time. The expiry is written both into the message
        /// timestamp and as the privilege expiry. Any exception from the builder is returned as a
        /// 500 carrying the exception message.
        /// </summary>
        [HttpGet]
        [Route("GetAgoraToken")]
        public IHttpActionResult GetAgoraToken(string channel_name)
        {
            try
            {
                // calculate expired time based on current time
                uint expiredTime = _expireTimeInSeconds + (uint)Utils.getTimestamp();
                AccessToken accessToken = new AccessToken(_appId, _appCertificate, channel_name, _uid, expiredTime,_salt);
                // The message timestamp is set to the expiry value rather than the issue time, so
                // ts and the privilege expiry end up as the same number.
                accessToken.message.ts = expiredTime;
                // Only the join-channel privilege is granted, so the token carries no other
                // privileges.
                accessToken.addPrivilege(Privileges.kJoinChannel, expiredTime);
                //get generated token
                String token = accessToken.build();
                // The client receives an object with a single token property holding the built
                // string.
                return Json(new { token = token });
            }
            catch (Exception e)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, e.Message, this);
            }
        }
        /// <summary>
        /// Looks a patient up by ID number and returns the record with Password and Salt cleared.
        /// No password is checked on this route. A missing record and a record whose ID differs
        /// from the input return the same 200 not-found string.
        /// </summary>
        [HttpGet]
        [Route("LoginforIdNumber")]
        public IHttpActionResult LoginforIdNumber(string IDNumber)
        {
            if (string.IsNullOrEmpty(IDNumber))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "رقم الهويه  لا يجب أن يكون فارغا", this);
            }
            var IDNumberResult = GetPatientByIDNumber(IDNumber);
            if (IDNumberResult != null)
            {
                // Exact, case-sensitive comparison. If the procedure returns a row whose stored
                // ID_Number is not identical to the input, for example one differing only in
                // letter case or spacing, the result is treated as not found.
                if (IDNumberResult.ID_Number != IDNumber)
                {
                    return Json(" رقم الهويه غير موجود علي النظام");
                }
                // Clearing these on the object before serialization keeps the stored hash and salt
                // out of the JSON response.
                IDNumberResult.Password = null;
                IDNumberResult.Salt = null;
                return Json(IDNumberResult);
            }
            return Json(" رقم الهويه غير موجود علي النظام");
        }

        /// <summary>
        /// Authenticates with a patient code and password. It loads the patient, recomputes the
        /// salted hash of the supplied password from the stored salt and stored User_Name, and
        /// compares it with the stored hash. On success it resets the stored verification code to
        /// -1 by email and returns the patient object. Each failure returns a 500 with its own
        /// message.
        /// </summary>
        [HttpGet]
        [Route("Login")]
        public IHttpActionResult Login([FromUri] LoginViewModel model)
        {
            
            // Patient_Code and Password are both required on this route; the model's IDNumber is
            // not used here.
            if (model == null || string.IsNullOrEmpty(model.Password) || string.IsNullOrEmpty(model.Patient_Code))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "يرجى ادخال بيانات الدخول بشكل صحيح", this);
            }
            // GetPatientByCode returns null when no patient has this code, which is handled just
            // below.
            var user = GetPatientByCode(model.Patient_Code);
            if (user == null)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا المستخدم غير مسجل على النظام", this);
            }
            // Encoding.GetBytes throws ArgumentNullException when the stored Salt is null. Nothing
            // here catches it, so such a record ends in an unhandled 500 instead of the
            // wrong-password message.
            var salt = Encoding.UTF8.GetBytes(user.Salt);
            // The hash inputs must match those used at sign-up: the password, User_Name and the
            // UTF-8 bytes of the salt string. Hashing with a different identity string, as ULogin
            // does with ID_Number, gives a different value for the same password.
            var hash = SecurityHash.ComputeHash(model.Password, user.User_Name, "MD5", salt);
            // Ordinal string comparison of the stored and recomputed hash. Any difference,
            // including letter case in the encoded hash, fails the login.
            if (user.Password != hash)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من اسم المستخدم او كلمة المرور", this);
            }
            var p = new List<SqlParameter>();
            p.Add(new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = user.Email });
            // Writing -1 replaces any pending verification code for this email after a successful
            // login. The returned row count is not checked, so the login succeeds even when no row
            // was updated.
            p.Add(new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = "-1" });
            var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientVerfication_Code]", p.ToArray());
            return Ok(user);
        }

        /// <summary>
        /// Same flow as Login, but the patient is found by ID number and ID_Number is the identity
        /// input to the hash. It therefore matches only passwords stored with ID_Number as that
        /// input, as ConfirmResetPasswordByMobile writes them. On success the verification code is
        /// reset to -1, keyed by ID_Number instead of email.
        /// </summary>
        [HttpGet]
        [Route("ULogin")]
        public IHttpActionResult ULogin([FromUri] LoginViewModel model)
        {

            if (model == null || string.IsNullOrEmpty(model.IDNumber) || string.IsNullOrEmpty(model.Password))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "يرجى ادخال بيانات الدخول بشكل صحيح", this);
            }
            var user = GetPatientByIDNumber(model.IDNumber);
            if (user == null)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا المستخدم غير مسجل على النظام", this);
            }
            // The same null-salt rule as in Login applies: a null stored Salt throws here,
            // unhandled.
            var salt = Encoding.UTF8.GetBytes(user.Salt);
            string hash;
           
            hash = SecurityHash.ComputeHash(model.Password, user.ID_Number, "MD5", salt);

            if (user.Password != hash)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من صحة بيانات الدخول", this);
            }
            // Keyed by ID_Number rather than Email, so this reset reaches the record that was
            // actually authenticated even if it has no email.
            var p = new List<SqlParameter>();
            p.Add(new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = user.ID_Number });
            p.Add(new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = "-1" });
            var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientVerfication_Code]", p.ToArray());
            return Ok(user);
        }

        /// <summary>
        /// Registers a new patient from query-string fields. It rejects an existing username,
        /// generates a salt, hashes the password with User_Name, and inserts through
        /// Mob.Usp_MstPatient_Insert_NewUser, sending unused profile fields as empty strings. This
        /// variant sends no ID_Number and reports a duplicate username as a 500 rather than a JSON
        /// error object. A non-empty result table counts as success.
        /// </summary>
        [HttpGet]
        [Route("SignUpleen")]
        public IHttpActionResult SignUpleen(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string Email, string CountryCode, long org)
        {
            try
            {
                // GetPatientByUsername runs WCF.usp_CheckIfPatientExist. Any non-null result
                // blocks registration, so whatever that procedure matches on decides what counts
                // as a duplicate.
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "  اسم المستخدم موجود من قبل ", this);

                }
                // A fresh random salt for each account. It is stored next to the hash so Login can
                // recompute the same hash later.
                string salt = SecurityHash.GenerateRandomPassword(6);
                // Password is overwritten with its hash. From here on, both the insert parameter
                // and the echoed response carry the hash, not the text the client sent.
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                // IsNullOrEmptyOrUndefined decides whether the client really sent a landline. When
                // it did not, an empty string is stored in its place.
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                // The procedure runs as a query so its returned table can be tested for rows and
                // also sent back to the client. @Confirmed_at receives the server's local time at
                // the moment of the call.
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },
               
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    ,new System.Data.SqlClient.SqlParameter { ParameterName = "@OldPatientCode_OtherSys", Value = "" }
                    );
                // Success is judged only by the insert returning at least one row. An empty table
                // yields the generic save-failed 500.
                if (Res.Rows.Count > 0)
                {
                    // The response echoes the inputs with the hashed Password. The org property
                    // holds the whole result table from the insert, not the org argument that was
                    // sent.
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res 
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                // Any exception, including database errors, is returned as a 500 whose body is the
                // exception message.
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Same registration as SignUpleen with two differences. An ID_Number is sent to the insert
        /// and must not already belong to another patient. Duplicates of either kind are reported
        /// as a 200 JSON object with an error field rather than as a 500.
        /// </summary>
        [HttpGet]
        [Route("SignUpTalmedor")]
        public IHttpActionResult SignUpTalmedor(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode, long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return Json(new { error = "اسم المستخدم موجود من قبل" });

                }
                // The ID number check runs after the username check, so a request where both are
                // taken reports only the username.
                var IDNumberResult = GetPatientByIDNumber(ID_Number);
                if (IDNumberResult != null)
                {
                    return Json(new { error = " رقم الهويه  موجود من قبل" });

                }

                // Salt and hash follow the SignUpleen pattern with User_Name as the identity
                // input, so Login, not ULogin, verifies these accounts.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    );
                // On success the response also echoes ID_Number as sent, and org again carries the
                // insert's result table.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        ID_Number = ID_Number,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Registration that sends ID_Number to the insert but checks only the username for
        /// duplicates beforehand. A clash is reported as a JSON error object with status 200.
        /// Otherwise the flow matches SignUpTalmedor.
        /// </summary>
        [HttpGet]
        [Route("SignUpGalbeVex")]
        public IHttpActionResult SignUpGalbeVex(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode, long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return Json(new { error = "اسم المستخدم موجود من قبل" });

                }
                // Hashing uses User_Name as in the other sign-ups, so these accounts verify
                // through Login, which hashes with User_Name, rather than ULogin.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    );
                // A non-empty result table means success; an empty one gives the generic
                // save-failed 500.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        ID_Number = ID_Number,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
      

        /// <summary>
        /// Registration that also sends Patient_ID_Type and accepts a nullable birth date. A
        /// missing Patient_BirthDate binds to null. A SqlParameter whose Value is null is sent as
        /// DEFAULT, so the insert procedure's declared default applies, or the call fails if the
        /// parameter has none. ID_Number is stored but not echoed back.
        /// </summary>
        [HttpGet]
        [Route("SignUpWithNumberId")]
        public IHttpActionResult SignUpWithNumberId(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime? Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string Patient_ID_Type, string ID_Number, string Email, string CountryCode,long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return Json(new { error = "اسم المستخدم موجود من قبل" });

                }
                // Same salting and User_Name-based hashing as the other sign-ups, so Login can
                // verify the account.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_ID_Type", Value = Patient_ID_Type },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    );
                // Success again rests on the insert returning at least one row.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// General registration with a nullable birth date and an ID_Number that is passed to the
        /// insert. Only an existing username is rejected, as a 200 JSON error object. The response
        /// does not echo ID_Number.
        /// </summary>
        [HttpGet]
        [Route("SignUp")]
        public IHttpActionResult SignUp(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime? Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode, long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return Json(new { error = "اسم المستخدم موجود من قبل" });

                }
                // Salt and hash are produced as in the other variants; the hash replaces Password
                // before the insert and the echo.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    );
                // A non-empty result table from the insert is the only success test.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Same parameters, checks and insert call as SignUp; only the route differs. A change to
        /// the insert procedure's parameter list therefore has to be made in both methods.
        /// </summary>
        [HttpGet]
        [Route("SignUpMeltalix")]
        public IHttpActionResult SignUpMeltalix(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime? Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode, long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return Json(new { error = "اسم المستخدم موجود من قبل" });

                }
                // The account is hashed with User_Name, matching what Login recomputes.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Phone", Value = sPhone }
                    );
                // Success again rests on the insert returning any row.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        [HttpGet]
        [Route("USignUp")]
        public IHttpActionResult USignUp(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode, long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "  اسم المستخدم موجود من قبل ", this);

                }
                // Salting and User_Name-based hashing as in the other variants.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                string sPhone = "";
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    sPhone = Patient_Phone;
                }
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Name_En", Value = Patient_Name_En },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CountryCode", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Sex", Value = Sex },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = Patient_Mobile },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_Company_ID", Value = org },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Confirmed_at", Value = DateTime.Now },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@User_Name", Value = User_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Password", Value = Password },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = salt },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Lat", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Long", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Address", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ID_Number", Value = ID_Number },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Job_Name", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PlaceOfWork", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Fk_RegisteredUser", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@City", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Guardian", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Clinic_knownFrom", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Country", Value = CountryCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@PatientAlterCode", Value = "" },
                     new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code_M", Value = "" },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Relation", Value = "" }
                    );
                // On success the response includes ID_Number as sent, and org is the insert's
                // result table.
                if (Res.Rows.Count > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        ID_Number = ID_Number,
                        Email = Email,
                        CountryCode = CountryCode,
                        org = Res
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        [HttpGet]
        [Route("SignUpFollower")]
        public IHttpActionResult SignUpMember(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string Email, string CountryCode, string PatientCodeMember, string Relation,string ID_Number,long org)
        {
            try
            {
                var user = GetPatientByUsername(User_Name);
                if (user != null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "  اسم المستخدم موجود من قبل ", this);

                }
                // Same salting and User_Name-based hashing as the other sign-ups.
                string salt = SecurityHash.GenerateRandomPassword(6);
                Password = SecurityHash.ComputeHash(Password, User_Name, "MD5", Encoding.UTF8.GetBytes(salt));
                // A list lets the landline parameter be added only when present. Entry order does
                // not matter because SqlClient binds stored-procedure parameters by name.
                List<SqlParameter> p = new List<SqlParameter>();
                p.Add(new SqlParameter() { ParameterName = "@Patient_FirstName_Ar", Value = Patient_FirstName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FatherName_AR", Value = Patient_FatherName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_MiddleName_Ar", Value = Patient_MiddleName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_LastName_Ar", Value = Patient_LastName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Name_Ar", Value = Patient_Name_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FirstName_EN", Value = Patient_FirstName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FatherName_EN", Value = Patient_FatherName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_MiddleName_EN", Value = Patient_MiddleName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_LastName_EN", Value = Patient_LastName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Name_En", Value = Patient_Name_En });
                p.Add(new SqlParameter() { ParameterName = "@CountryCode", Value = CountryCode });
                p.Add(new SqlParameter() { ParameterName = "@Sex", Value = Sex });
                p.Add(new SqlParameter() { ParameterName = "@Patient_BirthDate", Value = Patient_BirthDate });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Mobile", Value = Patient_Mobile });
                p.Add(new SqlParameter() { ParameterName = "@Fk_Company_ID", Value = org });
                p.Add(new SqlParameter() { ParameterName = "@Confirmed_at", Value = DateTime.Now });
                p.Add(new SqlParameter() { ParameterName = "@User_Name", Value = User_Name });
                p.Add(new SqlParameter() { ParameterName = "@Password", Value = Password });
                p.Add(new SqlParameter() { ParameterName = "@Salt", Value = salt });
                p.Add(new SqlParameter() { ParameterName = "@Lat", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@Long", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@ID_Number", Value = ID_Number });
               
                p.Add(new SqlParameter() { ParameterName = "@IMG", Value = "" });
                // When no landline is sent, the parameter is left out entirely, so the procedure
                // uses its declared default for @Patient_Phone instead of receiving the empty
                // string the other sign-ups send.
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(Patient_Phone))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Patient_Phone", Value = Patient_Phone });
                }
                p.Add(new SqlParameter() { ParameterName = "@Patient_Address", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@Email", Value = Email });
                p.Add(new SqlParameter() { ParameterName = "@Job_Name", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@PlaceOfWork", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@Fk_RegisteredUser", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@City", Value = ""});
                p.Add(new SqlParameter() { ParameterName = "@Guardian", Value = ""});
                p.Add(new SqlParameter() { ParameterName = "@Clinic_knownFrom", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@Country", Value = CountryCode });
                p.Add(new SqlParameter() { ParameterName = "@PatientAlterCode", Value = "" });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Code_M", Value = PatientCodeMember });
                p.Add(new SqlParameter() { ParameterName = "@Relation", Value = Relation });

                // Success requires a positive affected-row count from the manager, so the result
                // depends on the procedure reporting the rows it inserted.
                var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_MstPatient_Insert_NewUser]",p.ToArray());
                if (Res > 0)
                {
                    return Json(new
                    {
                        Patient_FirstName_Ar = Patient_FirstName_Ar,
                        Patient_FatherName_Ar = Patient_FatherName_Ar,
                        Patient_MiddleName_Ar = Patient_MiddleName_Ar,
                        Patient_LastName_Ar = Patient_LastName_Ar,
                        Patient_Name_Ar = Patient_Name_Ar,
                        Patient_FirstName_En = Patient_FirstName_En,
                        Patient_FatherName_En = Patient_FatherName_En,
                        Patient_MiddleName_En = Patient_MiddleName_En,
                        Patient_LastName_En = Patient_LastName_En,
                        Patient_Name_En = Patient_Name_En,
                        Sex = Sex,
                        Patient_BirthDate = Patient_BirthDate,
                        Patient_Mobile = Patient_Mobile,
                        Confirmed_at = DateTime.Now,
                        User_Name = User_Name,
                        Password = Password,
                        Patient_Phone = Patient_Phone,
                        Email = Email,
                        CountryCode = CountryCode,
                        PatientCodeMember = PatientCodeMember,
                        Relation = Relation
                    });
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Generates a verification code and stores it against the email through
        /// Mob.Usp_UpdatePatientVerfication_Code. The code is emailed with the patient's Arabic
        /// name only when that update touched at least one row, so only addresses already on a
        /// patient record receive it. The stored value is what a later confirmation step compares
        /// against. Each outcome is a 200 JSON string.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaEmail")]
        public IHttpActionResult SendCodeViaEmail(string Email, string Patient_Name_Ar)
        {
            if (string.IsNullOrEmpty(Email))
            {
              return Json("تاكد من كتابة البريد الالكترونى");
            }
            var code = VerificationCode.Generate();
            var p = new List<SqlParameter>();
            p.Add(new SqlParameter() { ParameterName = "@Email", Value = Email });
            p.Add(new SqlParameter() { ParameterName = "@Verfication_Code", Value = code });
            // The code is saved before the email goes out. If SendVerficationCode throws, the new
            // code stays saved and, with no try block here, the request ends as a 500.
            var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientVerfication_Code]", p.ToArray());
            if (Res > 0)
            {
                CustomMailMessage.SendVerficationCode(Email, Patient_Name_Ar, code);
                return Json("تم ارسال كود التفعيل بنجاح");
            }
            return Json("خطا فى بيانات الكود المرسل");
        }

        /// <summary>
        /// Sends an SMS code through SMSSendPhone4jawaly with fixed credentials. It stores the code
        /// against the mobile number only when the gateway call returns 100. The stored-procedure
        /// result is not inspected, so success is reported even when no patient has that mobile
        /// number.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaPhoneNumberTalmedor")]
        public IHttpActionResult SendCodeViaPhoneNumberTalmedor(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            string UserName = "SMS_USERNAME";
            string Password = "SMS_PASSWORD";
            string Sender = "SMS_SENDER";
            // The message text is the literal prefix plus the code, so the recipient sees the same
            // value that is stored.
            var Sms = SMSManagement.SMSSendPhone4jawaly(phone, "verification code " + code + "", UserName, Password, Sender);

            // 100 is the only return value treated as a sent message. Any other value leaves the
            // database untouched and reports a send failure.
            if (Sms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success = "تم ارسال كود التفعيل بنجاح" });

                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }


        /// <summary>
        /// Asynchronous variant that sends the code through SendCode and then stores it against the
        /// mobile number whatever the send outcome. It returns the sender's status object to the
        /// client. A failed send still replaces the stored code, so the client must read the status
        /// field to know whether a message went out.
        /// </summary>
        [HttpGet]
        [Route("ExecuteSendCodeSho3a3Async")]

        public async Task<IHttpActionResult> ExecuteSendCodeSho3a3Async(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            // After ConfigureAwait(false) the rest may run without the request context. The
            // remaining code uses only locals, dal and Json, not HttpContext.Current.
            var res = await SendCode(phone, code).ConfigureAwait(false);
            dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });
            // res is the anonymous object from PerformRequest, so the client receives status and
            // data fields.
            return Json(res);

        }
        /// <summary>
        /// Static helper that generates a fresh code and sends it through SendCode, returning only
        /// the sender's result. It writes nothing to the database and does not return the code
        /// itself.
        /// </summary>
        public static async Task<object> ExecuteSendCode(string phone)
        {
            var code = VerificationCode.Generate();
            return await SendCode(phone, code).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the message with a single recipient and a fixed sender name, then posts it to the
        /// messages endpoint through PerformRequest, passing the result back unchanged.
        /// </summary>
        private static async Task<object> SendCode(string phone, string code)
        {
            // The anonymous type's property names become the JSON keys after serialization, so
            // renaming recipients, body or sender changes the request the gateway receives.
            var request = new
            {
                recipients = new[] { phone },
                body = "Verification OTP is " + code + string.Empty, // Body of the message
                sender = "ClinicSender" // A sender from the defined senders
            };

            // messages is the endpoint segment PerformRequest appends after /v1/.
            var response = await PerformRequest(request, code, "messages").ConfigureAwait(false);

           
            return response;
        }

        /// <summary>
        /// Serializes the request with Json.NET and POSTs it with a bearer token to the base URL
        /// from app settings, followed by /v1/ and the endpoint name; for example, endPoint
        /// messages gives the base URL plus /v1/messages. It returns an anonymous object. A
        /// non-success response gives status false and the status code name, such as Unauthorized.
        /// A success gives status true and the raw response body as data.
        /// </summary>
        public static async Task<object> PerformRequest(object request, string code, string endPoint)
        {
            string convertedBody = JsonConvert.SerializeObject(request);
            string token = "SMS_API_TOKEN";
            // If the setting is missing, baseURL is null and concatenation treats it as empty. The
            // endpoint then becomes a relative /v1/ path, and PostAsync throws because this client
            // has no BaseAddress.
            string baseURL = ConfigurationManager.AppSettings["TaqnyatUrl"];

            var endpoint = baseURL + string.Format("/v1/{0}", endPoint);

            // A new HttpClient for each call, disposed when the method returns. The headers set
            // below therefore apply only to this request.
            using var client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            using var body = new StringContent(convertedBody, Encoding.UTF8, "application/json");
            // The using declarations dispose the content and response at the end of the method,
            // after the body has been read below.
            using var response = await client.PostAsync(endpoint, body).ConfigureAwait(false);

            object result = string.Empty;
            if (!response.IsSuccessStatusCode)
            {
                // For failures only the status code name is kept; the response body is not read on
                // this path.
                result = new { status = false, data = response.StatusCode.ToString() };
            }
            else
            {
                string content = await response.Content.ReadAsStringAsync();
                result = new { status = true, data = content };
            }

            return result;
            // Note: any 2XX code is recognized as a success in this case
        }

        /// <summary>
        /// Same send-then-store flow as SendCodeViaPhoneNumberTalmedor, but through
        /// SMSManagement.SendBabSms. Its endpoint URL comes from the BabSmsUrl app setting and its
        /// last argument is null.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaPhoneNumberBaB")]
        public IHttpActionResult SendCodeViaPhoneNumberBaB(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            string UserName = "SMS_USERNAME";
            string Password = "SMS_PASSWORD";
            string Sender = "SMS_SENDER";
            string Url = ConfigurationManager.AppSettings["BabSmsUrl"];

            // SendBabSms takes the user name before the message and the password after it, an
            // argument order that differs from the other SMS helpers in this file.
            int Codesms = SMSManagement.SendBabSms(phone, UserName, "verification code " + code + "", Password, Sender, Url, null);

            // Only 100 counts as sent; the code is stored only in that case.
            if (Codesms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success = "تم ارسال كود التفعيل بنجاح" });

                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }

        /// <summary>
        /// Send-then-store flow through SMSSendPhone with fixed credentials. A code is saved
        /// against the mobile number only after the gateway returns 100.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaPhoneSmart")]
        public IHttpActionResult SendCodeViaPhoneSmart(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            string UserName = "SMS_USERNAME";
            string Password = "SMS_PASSWORD";
            string Sender = "SMS_SENDER";
            int Codesms = SMSManagement.SMSSendPhone(phone, "verification code " + code + "", UserName, Password, Sender);

            if (Codesms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success="تم ارسال كود التفعيل بنجاح" });

                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }
        /// <summary>
        /// Finds the patient by ID number and texts a code to the mobile number on that record, so
        /// the caller never supplies the phone. The code is generated before the input checks. An
        /// unknown ID number gives a 500, while an empty one gives a 200 string.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaPhoneTalmedor")]
        public IHttpActionResult SendCodeViaPhoneTalmedor(string ID_Number)
        {
            var code = VerificationCode.Generate();
            string UserName = "";
            string Password = "";
            string Sender = "";
            string phone = "";
            if (string.IsNullOrEmpty(ID_Number))
            {
                return Json("تاكد من كتابة الهويه  ");
            }
            var user = GetPatientByIDNumber(ID_Number);
            if (user == null)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا المستخدم غير مسجل على النظام", this);
            }
            // The stored code is keyed by the mobile number from the record, the same number the
            // SMS went to.
            phone = user.Patient_Mobile;
            int Codesms = SMSManagement.SMSSendPhone(user.Patient_Mobile, "verification code " + code + "", UserName, Password, Sender);

            // As in the other SMS actions, only 100 leads to storing the code.
            if (Codesms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success = "تم ارسال كود التفعيل بنجاح" });


                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }

        /// <summary>
        /// Reads per-branch SMS credentials from Plus.Usp_GetSMSSettings_ByBranch, taking only the
        /// first row. It then sends through SMSSendPhone4jawaly and stores the code after a 100
        /// result. An unknown branch returns a message without sending anything.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaPhoneSettingTalmedor")]
        public IHttpActionResult SendCodeViaPhoneSettingTalmedor(string phone, long FK_Branch_ID)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            string UserName = "";
            string Password = "";
            string Sender = "";
            var GetSMSSetting = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetSMSSettings_ByBranch]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@FK_Branch_ID", Value = FK_Branch_ID });
            if (GetSMSSetting.Rows.Count > 0)
            {
                 // The settings result must contain the UserName, UserPassword and Sender columns.
                 // A missing column makes the DataRow indexer throw ArgumentException, which is
                 // unhandled here.
                 UserName = GetSMSSetting.Rows[0]["UserName"].ToString();
                 Password = GetSMSSetting.Rows[0]["UserPassword"].ToString();
                 Sender = GetSMSSetting.Rows[0]["Sender"].ToString(); 
            }
            else
            {
                return Json("تاكد من ان الفرع موجود بالفعل ");

            }
            // The send uses the branch's own credentials, so each branch can text from its own
            // account.
            int Codesms = SMSManagement.SMSSendPhone4jawaly(phone, "verification code " + code + "", UserName, Password, Sender);

            if (Codesms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success = "تم ارسال كود التفعيل بنجاح" });


                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }

         /// <summary>
         /// Identical to SendCodeViaPhoneSettingTalmedor except that the send goes through
         /// SMSSendPhone instead of SMSSendPhone4jawaly.
         /// </summary>
         [HttpGet]
        [Route("SendCodeViaPhone")]
        public IHttpActionResult SendCodeViaPhone(string phone, long FK_Branch_ID)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return Json("تاكد من كتابة رقم الجوال ");
            }
            var code = VerificationCode.Generate();
            string UserName = "";
            string Password = "";
            string Sender = "";
            var GetSMSSetting = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetSMSSettings_ByBranch]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@FK_Branch_ID", Value = FK_Branch_ID });
            // Only the first settings row is read when a branch has several.
            if (GetSMSSetting.Rows.Count > 0)
            {
                 UserName = GetSMSSetting.Rows[0]["UserName"].ToString();
                 Password = GetSMSSetting.Rows[0]["UserPassword"].ToString();
                 Sender = GetSMSSetting.Rows[0]["Sender"].ToString(); 
            }
            else
            {
                return Json("تاكد من ان الفرع موجود بالفعل ");

            }
       
            int Codesms = SMSManagement.SMSSendPhone(phone, "verification code " + code + "", UserName, Password, Sender);

            if (Codesms == 100)
            {

                {
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = phone },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });

                    return Json(new { success="تم ارسال كود التفعيل بنجاح" });

                }
            }
            return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
        }

        /// <summary>
        /// Like SendCodeViaEmail, but emails through the two-argument SendVerficationCode overload
        /// that takes no patient name.
        /// </summary>
        [HttpGet]
        [Route("SendCodeViaEmailSM")]
        public IHttpActionResult SendCodeViaEmailSM(string Email)
        {
            if (string.IsNullOrEmpty(Email))
            {
                return Json("تاكد من كتابة البريد الالكترونى");
            }
            var code = VerificationCode.Generate();
            var p = new List<SqlParameter>();
            p.Add(new SqlParameter() { ParameterName = "@Email", Value = Email });
            p.Add(new SqlParameter() { ParameterName = "@Verfication_Code", Value = code });
            // A positive affected-row count means the email is on a patient record; only then is
            // the code sent.
            var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientVerfication_Code]", p.ToArray());
            if (Res > 0)
            {
                CustomMailMessage.SendVerficationCode(Email,code);
                return Json("تم ارسال كود التفعيل بنجاح");
            }
            return Json("خطا فى بيانات الكود المرسل");
        }

        /// <summary>
        /// Fills in the ID number and ID type for an existing patient code through
        /// Mob.Usp_UpdatePatientCompleteData. All three values are required. A zero affected-row
        /// count returns a failure string with status 200 rather than an error status.
        /// </summary>
        [HttpGet]
        [Route("CompleteData")]
        public IHttpActionResult CompleteData(string Patient_Code , string ID_Number , string Patient_ID_Type)
        {
            if ( string.IsNullOrEmpty(Patient_Code) || string.IsNullOrEmpty(ID_Number)|| string.IsNullOrEmpty(Patient_ID_Type))
            {
                return Json("تاكد من البيانات السابقة");
            }
            var p = new List<SqlParameter>();
            p.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = Patient_Code });
            p.Add(new SqlParameter() { ParameterName = "@ID_Number", Value = ID_Number });
            p.Add(new SqlParameter() { ParameterName = "@Patient_ID_Type", Value = Patient_ID_Type });
            var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientCompleteData]", p.ToArray());
            if (Res > 0)
            {
                return Json("تم استكمال البيانات");
            }
            return Json("خطا فى بيانات الكود المرسل");
        }

        /// <summary>
        /// Returns the lookup rows for the fixed code type IDT. A second overload further down
        /// shares the GetLookupData route and takes CodeType from the query string; Web API picks
        /// between them by whether that parameter is supplied.
        /// </summary>
        [HttpGet]
        [Route("GetLookupData")]
        public IHttpActionResult GetLookupData()
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[Plus].[GetLookupData]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CodeType", Value = "IDT" }));
        }

        /// <summary>
        /// Returns all data for a patient code within the company given by Fk_Company_ID. Unlike
        /// GetPatientData, no columns are removed before the table is returned.
        /// </summary>
        [HttpGet]
        [Route("GetUserDetail")]
        public IHttpActionResult GetUserDetail([FromUri] UserDetailViewModel model)
        {
            if (model == null || string.IsNullOrEmpty(model.Patient_Code))
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "بيانات غير صحيحة", this);
            }
            var user = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPatient_Select_AllUserData]",
                new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = model.Patient_Code },
                new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = model.Fk_Company_ID });
            // An empty table means no patient with this code in that company, reported as a 500.
            if (user.Rows.Count > 0)
            {
                return Ok(user);
            }
            return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا المستخدم غير مسجل على النظام", this);

        }

        /// <summary>
        /// Updates a patient from a JSON body. The name, sex, birth date, mobile and company fields
        /// are always sent. Optional fields are added only when the client supplied a value, so an
        /// omitted field takes the update procedure's declared default for that parameter. On
        /// success the record is reloaded and returned with Password and Salt cleared. Any
        /// exception returns a generic check-your-input 500.
        /// </summary>
        [HttpPost]
        [Route("EditUser")]
        public IHttpActionResult EditUser([FromBody] Patient model)
        {
           
            try
            {
                // Int32.Parse throws for a non-numeric or out-of-range code, for example abc or
                // 99999999999, and the catch turns that into the generic input error. A code such
                // as 0 or 000 parses to 0 and is rejected as unknown. A null model also ends in
                // the catch.
                if (string.IsNullOrEmpty(model.Patient_Code) || Int32.Parse(model.Patient_Code)==0)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " هذا المستخدم غير مسجل على النظام", this);
                }
                List<SqlParameter> p = new List<SqlParameter>();
                p.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = model.Patient_Code });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FirstName_Ar", Value = model.Patient_FirstName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FatherName_AR", Value = model.Patient_FatherName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_MiddleName_Ar", Value = model.Patient_MiddleName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_LastName_Ar", Value = model.Patient_LastName_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Name_Ar", Value = model.Patient_Name_Ar });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FirstName_EN", Value = model.Patient_FirstName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_FatherName_EN", Value = model.Patient_FatherName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_MiddleName_EN", Value = model.Patient_MiddleName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_LastName_EN", Value = model.Patient_LastName_En });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Name_En", Value = model.Patient_Name_En });
                p.Add(new SqlParameter() { ParameterName = "@CountryCode", Value = model.CountryCode });
                p.Add(new SqlParameter() { ParameterName = "@Sex", Value = model.Sex });
                p.Add(new SqlParameter() { ParameterName = "@Patient_BirthDate", Value = model.Patient_BirthDate });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Mobile", Value = model.Patient_Mobile });
                // org_Id from the model is sent as @Fk_Company_ID.
                p.Add(new SqlParameter() { ParameterName = "@Fk_Company_ID", Value = model.org_Id });
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Patient_Phone))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Patient_Phone", Value = model.Patient_Phone });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Patient_Address))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Patient_Address", Value = model.Patient_Address });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Patient_ID_Type))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Patient_ID_Type", Value = model.Patient_ID_Type });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.ID_Number))
                {
                    p.Add(new SqlParameter() { ParameterName = "@ID_Number", Value = model.ID_Number });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Email))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Email", Value = model.Email });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Job_Name))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Job_Name", Value = model.Job_Name });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.PlaceOfWork))
                {
                    p.Add(new SqlParameter() { ParameterName = "@PlaceOfWork", Value = model.PlaceOfWork });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.City))
                {
                    p.Add(new SqlParameter() { ParameterName = "@City", Value = model.City });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Guardian))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Guardian", Value = model.Guardian });
                }
                // Clinic_knownFrom is numeric, so 0 is treated as not supplied and the parameter
                // is left out.
                if (model.Clinic_knownFrom!=0)
                {
                    p.Add(new SqlParameter() { ParameterName = "@Clinic_knownFrom", Value = model.Clinic_knownFrom });
                }
                if (!global::Infrastructure.Extinsions.IsNullOrEmptyOrUndefined(model.Country))
                {
                    p.Add(new SqlParameter() { ParameterName = "@Country", Value = model.Country });
                }
                // A positive affected-row count is the success signal; zero gives the save-failed
                // 500.
                var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_MstPatient_Update]", p.ToArray());
                if (Res > 0)
                {
                    // If the reload returns null, setting Password throws and the catch reports an
                    // input error even though the update already ran.
                    Patient result = GetPatientByCode(model.Patient_Code);
                    result.Password = null;
                    result.Salt = null;
                    return Ok(result);
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من البيانات المدخلة ", this);
            }
        }

        /// <summary>
        /// Saves latitude and longitude for a patient code. The code must parse to a non-zero
        /// integer, and neither coordinate may be exactly 0, so a point on the equator or the prime
        /// meridian is rejected. Success is a 200 negotiated string; failures are 500s, with
        /// exception messages passed through.
        /// </summary>
        [HttpPost]
        [Route("UpdateUserLocation")]
        public IHttpActionResult UpdateUserLocation([FromBody] PatientLocationViewModel model)
        {
            try
            {
                // As in EditUser, a non-numeric code throws inside Int32.Parse; here the catch
                // returns the exception message itself.
                if (string.IsNullOrEmpty(model.Patient_Code) || Int32.Parse(model.Patient_Code) == 0)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " هذا المستخدم غير مسجل على النظام", this);
                }
                if (model.Latitude == 0 || model.Longitude == 0)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " عفوا قم بإدخال اعدادات الموقع مرة أخري", this);
                }
                List<SqlParameter> p = new List<SqlParameter>();
                p.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = model.Patient_Code });
                p.Add(new SqlParameter() { ParameterName = "@Lat", Value = model.Latitude });
                p.Add(new SqlParameter() { ParameterName = "@Long", Value = model.Longitude });
                // The coordinates go to @Lat and @Long, the same columns the sign-ups fill with
                // empty strings.
                var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdateUserLocation]", p.ToArray());
                if (Res > 0)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.OK, "تم الحفظ بنجاح", this);
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Starts a password reset by email. With no target patient code, it resets the email's own
        /// account only if usp_GetMainMember_By_Patient_Code confirms it as a main member;
        /// otherwise it returns the linked follower accounts so the client can call again with one
        /// of their codes. With a target code, that account's email must match the looked-up email
        /// before a code is emailed and stored under that code. Failures are 409 messages; any
        /// exception gives the plain string Failed.
        /// </summary>
        [HttpGet]
        [Route("SendForgetPassword")]
        public IHttpActionResult SendForgetPassword(string Email, string _PatientCode)
        {
            try
            {
                if (string.IsNullOrEmpty(Email))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة البريد الالكترونى", this);
                }
                // The account found here supplies the email, the default patient code and the name
                // used in the message.
                var user = dal.GetStoredProcedureResultToObject<Patient>("Mob.Usp_patientUser_byMail", new SqlParameter { ParameterName = "@Email", Value = Email });
                if (user == null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "هذا البريد الالكترونى غير مسجل على النظام", this);
                }
                string patientCode = "";

                string code = VerificationCode.Generate();
                // Clients that serialize a missing value as the text null reach this branch too,
                // so both forms mean the email's own account.
                if (string.IsNullOrEmpty(_PatientCode) || _PatientCode == "null")
                {
                    patientCode = user.Patient_Code;
                }
                else
                {
                    var owner = GetPatientByCode(_PatientCode);
                    // Ties the chosen account to the address being reset. A code for another
                    // patient is sent only when that patient's stored email equals the looked-up
                    // email, ignoring letter case.
                    if (owner == null || !string.Equals(owner.Email, user.Email, StringComparison.OrdinalIgnoreCase))
                    {
                        return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يرجى التاكد من صحة البيانات المدخلة", this);
                    }
                    // The email is sent before the code is stored. If the store then fails, the
                    // user may hold a code the database never recorded.
                    CustomMailMessage.SendForgetPasswordCode(user.Email, user.User_Name, code);
                    var res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientCode]",
                         new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = _PatientCode },
                         new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });
                    return Json("Done");
                }
                var Result = dal.ExecuteQueryStoredProcedure("[Mob].[usp_GetMainMember_By_Patient_Code]", new SqlParameter
                {
                    ParameterName = "@Patient_Code",
                    Value = patientCode
                });
                // A non-empty result marks the email's own patient as a main member. Only then is
                // the code sent, addressed with the Arabic first and last name, and stored under
                // that patient's code.
                if (Result.Rows.Count > 0)
                {
                    CustomMailMessage.SendForgetPasswordCode(user.Email, user.Patient_FirstName_Ar + " " + user.Patient_LastName_Ar, code);
                    var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientCode]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = patientCode },
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });
                    return Json("Done");
                }
                else
                {
                    // Returns the follower accounts linked to this patient so the client can ask
                    // which account to reset. Nothing is sent or stored on this path.
                    var FollwerAccount = dal.ExecuteQueryStoredProcedure("[Mob].[spGetTrnFamilyPatient_By_PatientCodeM]", new SqlParameter
                    {
                        ParameterName = "@Patient_Code",
                        Value = patientCode
                    });

                    return Json(new { msg = "هذا الايميل يخص اكثر من حساب من فضلك حدد الحساب المراد تعيين كلمة المرور له" , FollwerAccount= FollwerAccount });

                }

            }
            catch (Exception)
            {
                return Json("Failed");
            }

        }

        /// <summary>
        /// Emails a caller-supplied body to the given address through CustomMailMessage.SendMail
        /// with a fixed subject. Any exception turns into issend false rather than an error status.
        /// </summary>
        [HttpGet]
        [Route("SendLatestMedicalAndPsychologicalAdviceViaEmail")]
        public IHttpActionResult SendLatestMedicalAndPsychologicalAdviceViaEmail(string Email, string Body)
        {
            try
            {
                CustomMailMessage.SendMail(Email, "website : receive the latest medical and psychological advice ", Body);
                return Json(new { issend = true });

            }
            catch (Exception)
            {
                return Json(new { issend = false });

            }
        }

        /// <summary>
        /// Same as the advice endpoint, with a contact-form subject. The outcome is reported only
        /// through the issend flag.
        /// </summary>
        [HttpGet]
        [Route("SendFormContactUsViaEmail")]
        public IHttpActionResult SendFormContactUsViaEmail(string Email, string Body)
        {
            try
            {
                CustomMailMessage.SendMail(Email, "website : Send Form Contact Us ", Body);
                return Json(new { issend = true });

            }
            catch (Exception)
            {
                return Json(new { issend = false });

            }
        }

        /// <summary>
        /// Starts a reset by mobile. The number must belong to a patient, and only the path without
        /// a target code is handled: the code is sent through SMSSendWelronia and stored against
        /// the mobile number when the send returns non-null. Any specific _PatientCode returns a
        /// check-your-input string without sending.
        /// </summary>
        [HttpGet]
        [Route("SendForgetPasswordByMobile")]
        public IHttpActionResult SendForgetPasswordByMobile(string MobileNumber, string _PatientCode)
        {
            try
            {
                if (string.IsNullOrEmpty(MobileNumber))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة رقم الجوال", this);
                }
                var user = dal.GetStoredProcedureResultToObject<Patient>("Mob.Usp_PatientUser_ByMobile", new SqlParameter { ParameterName = "@Mobile", Value = MobileNumber });
                if (user == null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "رقم الجوال غير مسجل على النظام", this);
                }
                string patientCode = "";
                string code = VerificationCode.Generate();
                if (string.IsNullOrEmpty(_PatientCode) || _PatientCode == "null")
                {
                    patientCode = user.Patient_Code;
                    string result = SMSManagement.SMSSendWelronia(MobileNumber, "Clinic Forget Password Code " + code);
                    // A non-null return from SMSSendWelronia is taken as a successful send; null
                    // means nothing is stored.
                    if (result != null)
                    {
                        var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Update_Verfication_Code_ByPatientMobileNumber]",
                       new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Mobile", Value = MobileNumber },
                       new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = code });
                        return Json(new { success = "تم ارسال كود التفعيل بنجاح" });
                    }
                    return Json("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى");
                }
                // Reached whenever a specific patient code was supplied.
                return Json("يرجى التاكد من صحة البيانات المدخلة");
            }
            catch (Exception)
            {
                return Json("Failed");
            }
        }


        [HttpGet]
        [Route("ConfirmResetPassword")]
        public IHttpActionResult ConfirmResetPassword(string Email, string Verfication_Code, string NewPassword)
        {
            try
            {
                if (string.IsNullOrEmpty(Email))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "هذا البريد الالكترونى غير مسجل على النظام", this);
                }
                if (string.IsNullOrEmpty(Verfication_Code))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة الكود المرسل عبر البريد", this);
                }
                if (string.IsNullOrEmpty(NewPassword))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة كلمة المرور الجديدة", this);
                }
                var user = dal.GetStoredProcedureResultToObject<Patient>("WCF.usp_CheckIfPatientExist",
                    new SqlParameter { ParameterName = "@username", Value = Email });
                if (user == null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "هذا البريد الالكترونى غير مسجل على النظام", this);
                }
                // A null stored Salt makes GetBytes throw, which sends control to the catch block
                // below.
                var salt = Encoding.UTF8.GetBytes(user.Salt);
                if (salt.Count() == 0)
                {
                    string newSalt = "So?Lai";
                    salt = Encoding.UTF8.GetBytes(newSalt);
                    var oldHash = SecurityHash.ComputeHash(NewPassword, user.User_Name, "MD5", salt);
                }
                else
                {
                    var oldHash = SecurityHash.ComputeHash(NewPassword, user.User_Name, "MD5", salt);

                }

                // The new hash uses a new random salt and User_Name, matching what Login
                // recomputes, so the new password works there once the procedure stores both
                // values.
                string NewSalt = SecurityHash.GenerateRandomPassword(6);
                NewPassword = SecurityHash.ComputeHash(NewPassword, user.User_Name, "MD5", Encoding.UTF8.GetBytes(NewSalt));

                // The verification code is only passed through. This method does not compare it,
                // so the procedure's handling of @Verfication_Code decides whether the reset is
                // accepted.
                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_ResetPatientUser_Password]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = Verfication_Code },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@NewPassword", Value = NewPassword },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = NewSalt }
                    );
                // The test is on Columns, not Rows: any returned result set with at least one
                // column yields true, even if it has no rows.
                if (Res.Columns.Count > 0)
                {
                    return Json("true");
                }
                return Json("false");
            }
            catch
            {
                // Runs when the try block throws, for example on a null stored Salt. The user is
                // looked up again and the reset repeated with a fresh salt. If the user is still
                // not found, user.User_Name throws here and, with no handler left, the request
                // ends as a 500.
                string newSalt = "So?Lai";
                Patient user = dal.GetStoredProcedureResultToObject<Patient>("WCF.usp_CheckIfPatientExist", new SqlParameter { ParameterName = "@username", Value = Email });
                var salt = Encoding.UTF8.GetBytes(newSalt);
                var oldHash = SecurityHash.ComputeHash(NewPassword, user.User_Name, "MD5", salt);

                string NewSalt = SecurityHash.GenerateRandomPassword(6);
                NewPassword = SecurityHash.ComputeHash(NewPassword, user.User_Name, "MD5", Encoding.UTF8.GetBytes(NewSalt));

                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_ResetPatientUser_Password]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Email", Value = Email },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = Verfication_Code },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@NewPassword", Value = NewPassword },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = NewSalt }
                    );
                if (Res.Columns.Count > 0)
                {
                    return Json("true");
                }
                return Json("false");
            }
        }

        /// <summary>
        /// Mobile counterpart of ConfirmResetPassword. The account is found by mobile number, and
        /// the new hash uses ID_Number as the identity input, so the stored password matches what
        /// ULogin recomputes rather than Login. The reset goes through
        /// Mob.Usp_ResetPatientUser_Password_ByMobile, with the same true-or-false answer and the
        /// same catch-and-retry structure.
        /// </summary>
        [HttpGet]
        [Route("ConfirmResetPasswordByMobile")]
        public IHttpActionResult ConfirmResetPasswordByMobile(string MobileNumber, string Verfication_Code, string NewPassword)
        {
            try
            {
                if (string.IsNullOrEmpty(MobileNumber))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "هذا الجوال غير مسجل على النظام", this);
                }
                if (string.IsNullOrEmpty(Verfication_Code))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة الكود المرسل عبر الجوال", this);
                }
                if (string.IsNullOrEmpty(NewPassword))
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "يجب كتابة كلمة المرور الجديدة", this);
                }
                var user = dal.GetStoredProcedureResultToObject<Patient>("WCF.usp_CheckIfPatientExist_ByMobile",
                    new SqlParameter { ParameterName = "@MobileNumber", Value = MobileNumber });
                if (user == null)
                {
                    return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "هذا الجوال غير مسجل على النظام", this);
                }
                // As in the email variant, a null stored Salt throws here and control passes to
                // the catch.
                var salt = Encoding.UTF8.GetBytes(user.Salt);
                if (salt.Count() == 0)
                {
                    string newSalt = "So?Lai";
                    salt = Encoding.UTF8.GetBytes(newSalt);
                    var oldHash = SecurityHash.ComputeHash(NewPassword, user.ID_Number, "MD5", salt);
                }
                else
                {
                    var oldHash = SecurityHash.ComputeHash(NewPassword, user.ID_Number, "MD5", salt);

                }

                string NewSalt = SecurityHash.GenerateRandomPassword(6);
                // Fresh salt plus ID_Number as the identity input; this pairing is what ULogin
                // expects.
                NewPassword = SecurityHash.ComputeHash(NewPassword, user.ID_Number, "MD5", Encoding.UTF8.GetBytes(NewSalt));

                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_ResetPatientUser_Password_ByMobile]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@MobileNumber", Value = MobileNumber },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = Verfication_Code },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@NewPassword", Value = NewPassword },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = NewSalt }
                    );
                // Any returned column counts as success, as in the email variant.
                if (Res.Columns.Count > 0)
                {
                    return Json("true");
                }
                return Json("false");
            }
            catch
            {
                // Repeats the lookup and reset after any exception in the try. A missing user
                // makes user.ID_Number throw here, unhandled.
                string newSalt = "So?Lai";
                Patient user = dal.GetStoredProcedureResultToObject<Patient>("WCF.usp_CheckIfPatientExist_ByMobile", new SqlParameter { ParameterName = "@MobileNumber", Value = MobileNumber });
                var salt = Encoding.UTF8.GetBytes(newSalt);
                var oldHash = SecurityHash.ComputeHash(NewPassword, user.ID_Number, "MD5", salt);

                string NewSalt = SecurityHash.GenerateRandomPassword(6);
                NewPassword = SecurityHash.ComputeHash(NewPassword, user.ID_Number, "MD5", Encoding.UTF8.GetBytes(NewSalt));

                var Res = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_ResetPatientUser_Password_ByMobile]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@MobileNumber", Value = MobileNumber },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Verfication_Code", Value = Verfication_Code },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@NewPassword", Value = NewPassword },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Salt", Value = NewSalt }
                    );
                if (Res.Columns.Count > 0)
                {
                    return Json("true");
                }
                return Json("false");
            }
        }

        /// <summary>
        /// Reformats the posted phone number with Utility.ReformatPhoneNumber and sends a fresh
        /// code through SMSManagement.SendNumber, returning an empty 200. This action neither
        /// stores nor returns the code. Any exception, including a null model, becomes a 500
        /// server-error message.
        /// </summary>
        [HttpPost]
        [Route("SendPhoneConfirmationCode")]
        public IHttpActionResult SendPhoneConfirmationCode([FromBody] PhoneActivationViewModel model)
        {
            try
            {
                var ReformatedPhone = Utility.ReformatPhoneNumber(model.PhoneNumber);
                var code = VerificationCode.Generate();
                SMSManagement.SendNumber(ReformatedPhone, code);
                return Ok();
            }
            catch (Exception)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ فى السيرفر", this);
            }
        }

        /// <summary>
        /// Sends a code through SMSSendWelronia, then stores it on the row matching both mobile
        /// number and patient code. Although the action is POST, these simple parameters bind from
        /// the query string, as Web API does by default. The SMS goes out before the update, so a
        /// mismatched pair still receives a text; the gateway's reply is returned only when the
        /// update touched a row.
        /// </summary>
        [HttpPost]
        [Route("SendMobileConfirmationCodeOTP")]
        public IHttpActionResult SendMobileConfirmationCodeOTP(string MobileNumber,string PatientCode)
        {
            try
            {
                var code = VerificationCode.Generate();
               
                var msg = SMSManagement.SMSSendWelronia(MobileNumber, "Clinic Verification Code " + code);
                List<SqlParameter> p = new List<SqlParameter>();
                p.Add(new SqlParameter() { ParameterName = "@Patient_Mobile", Value = MobileNumber });
                p.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = PatientCode });
                p.Add(new SqlParameter() { ParameterName = "@Verfication_Code", Value = code });
                var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_UpdatePatientVerficationCode_ByMobile_PatientCode]", p.ToArray());
                if (Res > 0)
                {
                    return Json(msg);
                }
                return Json("خطا فى بيانات الكود المرسل");
            }
            catch (Exception)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. حدث خطأ فى السيرفر", this);
            }
        }

        /// <summary>
        /// Activates an account after comparing the submitted code with the Verfication_Code stored
        /// for the patient code. An unknown patient code and a failed activation return 200
        /// strings, while a code mismatch falls through to a 409. Any exception also gives a 409.
        /// </summary>
        [HttpPost]
        [Route("FinalStepForActivateUser")]
        public IHttpActionResult FinalStepForActivateUser(string PatientCode, string VerificationCode)
        {
            try
            {

                var Result = dal.ExecuteQueryStoredProcedure("[Mob].[usp_CheckIfPatientCodeExists]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = PatientCode });
                if (Result.Rows.Count > 0)
                {
                    // Ordinal comparison with the stored value's ToString, so surrounding spaces
                    // or any other difference fail the check. Only the first returned row is
                    // consulted.
                    if (VerificationCode == Result.Rows[0]["Verfication_Code"].ToString())
                    {
                        var ResActivated = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_ActivateUser]",
                        new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = PatientCode });
                        // Activation success is judged by Mob.Usp_ActivateUser returning at least
                        // one row.
                        if (ResActivated.Rows.Count > 0)
                        {
                            return Json("تم تفعيل الحساب بنجاح");
                        }
                        return Json("خطا فى بيانات الكود المرسل لم يتم التفعيل");
                    }
                }
                else
                {
                    return Json("خطا فى بيانات الكود المرسل");
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. الكود غير صحيح", this);
            }
            catch (Exception)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ فى السيرفر", this);
            }
        }

        /// <summary>
        /// Returns the patient file table for the code taken from the URL path segment, with no
        /// validation or error handling.
        /// </summary>
        [HttpGet]
        [Route("GetPatientFile/{patientCode}")]
        public IHttpActionResult GetPatientFile(string patientCode)
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetPatientFile]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = patientCode }));
        }

        /// <summary>
        /// Pages notifications for a patient. offset arrives as a string and is sent as text, so
        /// SQL Server converts it to the procedure's parameter type and a non-numeric value fails
        /// in the database rather than in model binding.
        /// </summary>
        [HttpGet]
        [Route("NotificationSelect")]
        public IHttpActionResult NotificationSelect(string patientCode, string offset)
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Notifications_Select]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = patientCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@OffSet", Value = offset }));
        }

        /// <summary>
        /// Sets the seen flag of one notification by id. The bool is sent as a bit parameter and
        /// the procedure's result table is returned as is.
        /// </summary>
        [HttpGet]
        [Route("NotificationSeen")]
        public IHttpActionResult NotificationSeen(long NotiID, bool seen)
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Notifications_SeenNoti]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@NotiID", Value = NotiID },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Seen", Value = seen }));
        }

        [HttpPost]
        [Route("UpdatePatientIMG/{Patient_Code}")]
        public IHttpActionResult UpdatePatientIMG(string Patient_Code)
        {
            try
            {
                string filePath = "";
                string imageName = "";
                // Only Files[0] is used; further files in the same request are ignored.
                var postedFile = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;
                if (postedFile != null && postedFile.ContentLength > 0)
                {
                    string Ext = Path.GetExtension(postedFile.FileName);
                    if (!MimeMapping.GetMimeMapping("file" + Ext).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                    {
                        Ext = ".jpeg";
                    }
                    // The GUID name keeps uploads from different patients and repeated uploads
                    // from overwriting each other. The client's own file name is not kept.
                    imageName = Guid.NewGuid() + Ext;
                    filePath = Path.Combine(HttpContext.Current.Server.MapPath("/Uploaded_Files/PatientImages"), (imageName));
                    postedFile.SaveAs(filePath);
                }
                // The procedure runs even when no file was posted, with an empty name, and the
                // returned path then ends at the folder.
                var Result = dal.ExecuteQueryStoredProcedure("[Mob].[UpdatePatientIMG]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = Patient_Code },

                   new System.Data.SqlClient.SqlParameter { ParameterName = "@IMG", Value = imageName });

                return Json(new { path = "/Uploaded_Files/PatientImages/" + imageName });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }



        [HttpPost]
        [Route("AddDoctorFile")]
        public IHttpActionResult AddDoctorFile(string DoctorCode, string FileDescription, int DoctorFileType_ID)
        {
            try
            {
                string filePath = "";
                string imageName = "";
                byte[] File = null;
                var postedFile = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;
                if (postedFile != null && postedFile.ContentLength > 0)
                {
                    string Ext = Path.GetExtension(postedFile.FileName);
                    string mime = MimeMapping.GetMimeMapping("file" + Ext);
                    // For example, .jpg maps to image/jpeg and passes, .xlsx maps to an
                    // application/vnd.* type and passes, while .txt maps to text/plain and is
                    // rejected.
                    if (!mime.StartsWith("image/") && mime != "application/pdf" && mime != "application/msword" && !mime.StartsWith("application/vnd."))
                    {
                        return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "تاكد من البيانات المدخلة ", this);
                    }
                    imageName = Guid.NewGuid() + Ext;
                    filePath = Path.Combine(HttpContext.Current.Server.MapPath("/Uploaded_Files/DoctorFiles"), (imageName));
                    postedFile.SaveAs(filePath);
                    // The saved file is read back from disk into memory in full. The length is
                    // cast to int, so the read assumes a file smaller than int.MaxValue bytes,
                    // about 2 GB.
                    FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath("/Uploaded_Files/DoctorFiles/") + imageName);
                    try
                    {
                        using FileStream fileStream = fileInfo.OpenRead();
                        using BinaryReader reader = new BinaryReader(fileStream);
                        File = reader.ReadBytes((int)fileStream.Length);
                    }
                    catch (WebException)
                    {
                    }


                }
                // With no file posted, File stays null and imageName stays empty. A null Value
                // makes SqlClient send @Image as DEFAULT.
                var Result = dal.ExecuteQueryStoredProcedure("Plus.[Usp_MstDoctorFile_Insert]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = DoctorCode },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@FileName", Value = imageName },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@FilePath", Value = "/Uploaded_Files/DoctorFiles/" + imageName },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@FileDescription", Value = FileDescription },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorFileType_ID", Value = DoctorFileType_ID }
                 ,new System.Data.SqlClient.SqlParameter { ParameterName = "@Image", Value = File }
                   );

                // Unlike UpdatePatientIMG, the path here is absolute, prefixed with the request's
                // scheme, host and application path.
                return Json(new
                {
                    path = GetBaseUrl() + "/Uploaded_Files/DoctorFiles/" + imageName
                }) ;
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
        public string GetBaseUrl()
        {
            HttpRequest request = HttpContext.Current.Request;
            // AppDomainAppVirtualPath has no trailing slash except at the root, which is why only
            // the root case needs adjusting.
            var appUrl = HttpRuntime.AppDomainAppVirtualPath;

            if (appUrl == "/")
            {
                appUrl = "";
            }

            var baseUrl = string.Format("{0}://{1}{2}", request.Url.Scheme, request.Url.Authority, appUrl);

            return baseUrl;
        }
        /// <summary>
        /// Returns the relative image path stored for the patient. Rows[0] throws when the patient
        /// has no row, and the catch returns that exception's message as a 500.
        /// </summary>
        [HttpGet]
        [Route("GetPatientIMG")]
        public IHttpActionResult GetPatientIMG(string Patient_Code)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[Mob].[GetPatientIMG]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_Code", Value = Patient_Code });

                return Json(new { path = "/Uploaded_Files/PatientImages/" + Result.Rows[0]["IMG"].ToString() });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Lists the doctor file types, whose ids AddDoctorFile and getDoctorFile take as
        /// DoctorFileType_ID.
        /// </summary>
        [HttpGet]
        [Route("getDoctorFileType")]
        public IHttpActionResult getDoctorFileType()
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("Plus.[Usp_MstDoctorFileType_Select]");

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
        /// <summary>
        /// Lists a doctor's files of one type, as recorded by AddDoctorFile.
        /// </summary>
        [HttpGet]
        [Route("getDoctorFile")]
        public IHttpActionResult getDoctorFile(string DoctorCode, int DoctorFileType_ID)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("Mob.[Usp_MstDoctorFile_Select]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = DoctorCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorFileType_ID", Value = DoctorFileType_ID }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Returns the result of API.Usp_SelectCountOfRadTests for an organisation, branch and date
        /// range. An empty ClinicCode or DoctorCode is sent with a null Value, which SqlClient
        /// passes as DEFAULT, so the procedure's own default for that filter applies.
        /// </summary>
        [HttpGet]
        [System.Web.Http.Route("getCountOfRadTests")]
        public IHttpActionResult getCountOfRadTests(long Branch_ID, long Org_ID,DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfRadTests]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },

                   new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode)? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Organisation-wide patient total; no date, branch, clinic or doctor filter is sent.
        /// </summary>
        [HttpGet]
        [Route("getTotalCountOfPatients")]
        public IHttpActionResult getTotalCountOfPatients(long Org_ID)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectTotalCountOfPatients]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// New-patient count for an organisation between DateFrom and DateTo, without branch,
        /// clinic or doctor filters.
        /// </summary>
        [HttpGet]
        [Route("getCountOfNewPatients")]
        public IHttpActionResult getCountOfNewPatients(long Org_ID, DateTime DateFrom, DateTime DateTo)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfNewPatients]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Consultation count for an organisation and date range, with the same three parameters as
        /// the new-patient count.
        /// </summary>
        [HttpGet]
        [Route("getCountOfConsultaions")]
        public IHttpActionResult getCountOfConsultaions(long Org_ID, DateTime DateFrom, DateTime DateTo)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfConsultations]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Lab-test count with the same organisation, branch, date and optional clinic and doctor
        /// filters as the RadTests count.
        /// </summary>
        [System.Web.Http.Route("getCountOfLabTests")]
        public IHttpActionResult getCountOfLabTests(long Branch_ID, long Org_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfLabTests]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Prescription count with the same filter set as the lab-test count; empty clinic or
        /// doctor codes become DEFAULT.
        /// </summary>
        [System.Web.Http.Route("getCountOfPrescriptionsIssued")]
        public IHttpActionResult getCountOfPrescriptionsIssued(long Branch_ID, long Org_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfPrescriptionsIssued]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Branch_ID is nullable here. Omitting it sends a null Value, so SqlClient passes DEFAULT
        /// and the procedure's own default for the branch applies.
        /// </summary>
        [System.Web.Http.Route("getAverageWaitingTime")]
        public IHttpActionResult getAverageWaitingTime(long Org_ID, long? Branch_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_AverageWaitingTime]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );
                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
        /// <summary>
        /// Missing-medication listing with the same nullable branch and optional clinic and doctor
        /// filters as the waiting-time query.
        /// </summary>
        [System.Web.Http.Route("getMissingMedicationInPeriod")]
        public IHttpActionResult getMissingMedicationInPeriod(long Org_ID, long? Branch_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectMissingMedicationInPeriod]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        [System.Web.Http.Route("GetEmployeeComplaintCount")]
        public IHttpActionResult GetEmployeeComplaintCount(long? Branch_ID, DateTime DateFrom, DateTime DateTo)
        {
            try
            {
                var Result = dalHRMS_Work.ExecuteQueryStoredProcedure("[API].[GetEmployeeComplaintCount]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@BranchID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        [System.Web.Http.Route("Get_Employee_WorkingHours_ByBranchAndDate")]
        public IHttpActionResult Get_Employee_WorkingHours_ByBranchAndDate(long? Branch_ID, DateTime DateFrom, DateTime DateTo)
        {
            try
            {
                var Result = dalHRMS_Work.ExecuteQueryStoredProcedure("[API].[Get_Employee_WorkingHours_ByBranchAndDate]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@BranchID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@FromDate", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@ToDate", Value = DateTo }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Internal-referral count with the same required branch and optional clinic and doctor
        /// filters as the lab-test count.
        /// </summary>
        [System.Web.Http.Route("getCountOfinternalreferrals")]
        public IHttpActionResult getCountOfinternalreferrals(long Branch_ID, long Org_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_SelectCountOfinternalreferrals]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },

                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Returns the result of API.Usp_PercentageOfCompletedTestsOnTime for the same filter set;
        /// the figure comes from the procedure.
        /// </summary>
        [System.Web.Http.Route("getPercentageOfCompletedTestsOnTime")]
        public IHttpActionResult getPercentageOfCompletedTestsOnTime(long Branch_ID, long Org_ID, DateTime DateFrom, DateTime DateTo, string ClinicCode, string DoctorCode)
        {
            try
            {
                var Result = dal.ExecuteQueryStoredProcedure("[API].[Usp_PercentageOfCompletedTestsOnTime]",
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Org_ID", Value = Org_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@Branch_ID", Value = Branch_ID },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateFrom", Value = DateFrom },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DateTo", Value = DateTo },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@ClinicCode", Value = string.IsNullOrEmpty(ClinicCode) ? null : ClinicCode },
                   new System.Data.SqlClient.SqlParameter { ParameterName = "@DoctorCode", Value = string.IsNullOrEmpty(DoctorCode) ? null : DoctorCode }
                   );

                return Json(new { result = Result });
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Returns the general code list for code type REL from dbo.spGetMstGenCodesByCodeType.
        /// </summary>
        [HttpGet]
        [Route("GetFamillyRelation")]
        public IHttpActionResult GetFamillyRelation()
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[dbo].[spGetMstGenCodesByCodeType]",
                new System.Data.SqlClient.SqlParameter { ParameterName = "@CodeType", Value = "REL" }));
        }
        [HttpGet]
        [Route("CheckIDNO/{IDNO}")]
        public IHttpActionResult CheckIDNO(string IDNO)
        {
            Patient result = GetPatientByUsername(IDNO);
            if (result != null)
            {
                result.Password = null;
                result.Salt = null;
            }
            return Ok(result);
        }
        [HttpGet]
        [Route("TranslateAr/{Name}")]
        public IHttpActionResult TranslateAr(string Name)
        {
            return Translate(Name, false);
        }
        [HttpGet]
        [Route("TranslateEn/{Name}")]
        public IHttpActionResult TranslateEn(string Name)
        {
            return Translate(Name, true);
        }

        public Patient GetPatientByUsername(string Email)
        {
            return dal.GetStoredProcedureResultToObject<Patient>("WCF.usp_CheckIfPatientExist",
                    new SqlParameter { ParameterName = "@username", Value = Email });
        }

        public Patient GetPatientByCode(string Email)
        {
            return dal.GetStoredProcedureResultToObject<Patient>("Mob.usp_GetPatientData_By_PatientCode",
                    new SqlParameter { ParameterName = "@Patient_Code", Value = Email });
        }
        /// <summary>
        /// Loads a Patient by ID number for LoginforIdNumber, ULogin, SignUpTalmedor and
        /// SendCodeViaPhoneTalmedor; null means no match.
        /// </summary>
        public Patient GetPatientByIDNumber(string ID_Number)
        {
            return dal.GetStoredProcedureResultToObject<Patient>("Mob.usp_GetPatientData_By_IDNumber",
                    new SqlParameter { ParameterName = "@ID_Number", Value = ID_Number });
        }
        
        public Patient CheckExistMail(string Email)
        {
            return dal.GetStoredProcedureResultToObject<Patient>("[dbo].[Usp_CheckExistMail]",
                    new SqlParameter { ParameterName = "@Mail", Value = Email });
        }
        public Patient CheckPatientID(string ID_Number)
        {
            return dal.GetStoredProcedureResultToObject<Patient>("[dbo].[usp_CheckPatientExsists]",
            new SqlParameter("@ID_Number", ID_Number));
        }
     

        /// <summary>
        /// Runs Mob.TranslateName for one name and returns its result table unchanged.
        /// </summary>
        public IHttpActionResult Translate(string username, bool isAr)
        {
            return Ok(dal.ExecuteQueryStoredProcedure("Mob.TranslateName",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Name", Value = username },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@isAr", Value = isAr }));
        }

        [HttpGet]
        [Route("UpdateDeviceID")]
        public IHttpActionResult UpdateDeviceID(string Patient_Code ,string DeviceID)
        {
            return Ok(dal.ExecuteQueryStoredProcedure("[Mob].UpdateDeviceID",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@DeviceID", Value = DeviceID },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_ID", Value = Patient_Code }));
        }
        /// <summary>
        /// Returns lookup rows for any code type, wrapped in a result property, whereas the
        /// parameterless overload returns the IDT table unwrapped.
        /// </summary>
        [HttpGet]
        [Route("GetLookupData")]
        public IHttpActionResult GetLookupData(string CodeType)
        {
            return Json(new
            {
                result = dal.ExecuteQueryStoredProcedure("Plus.GetLookupData",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@CodeType", Value = CodeType })
            });
        }


        /// <summary>
        /// Returns the patient's configuration rows as a list of Setting name/value pairs. ToObject
        /// below can turn such a list into a typed object.
        /// </summary>
        [HttpGet]
        [Route("GetUserSetting/{patientCode}")]
        public IHttpActionResult GetUserSetting(string patientCode)
        {
            var rows = dal.GetStoredProcedureResultToList<Setting>("[Mob].[UserConfiguration_Select]",
                new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_ID", Value = patientCode });
            return Ok(rows);
        }
        /// <summary>
        /// Maps name/value settings onto a new TResult by matching each writable property name to a
        /// Con_Name, ignoring case, and converting Con_Value with Convert.ChangeType. For example,
        /// a row with Con_Name fontsize and Con_Value 14 sets an int property FontSize to 14. A
        /// property with no matching row is passed null, and two rows naming one property make
        /// Single throw.
        /// </summary>
        public static TResult ToObject<TResult>(IEnumerable<Setting> rows) where TResult : new()
        {
            TResult item = new TResult();

            var props = typeof(TResult).GetProperties();
            foreach (var prop in props)
            {
                if (prop.CanWrite)
                {
                    // Convert.ChangeType throws InvalidCastException when the target property type
                    // is Nullable<T>, and a null Con_Name throws on ToLower. So settings rows must
                    // have names, and the target properties must be convertible from the stored
                    // values.
                    prop.SetValue(item, rows.Any(c => c.Con_Name.ToLower()==prop.Name.ToLower()) ?
                        Convert.ChangeType(rows.Single(c => c.Con_Name.ToLower() == prop.Name.ToLower()).Con_Value, prop.PropertyType) : null);

                }
            }
            return item;
        }
       
        /// <summary>
        /// Saves one name/value setting for a patient. A positive affected-row count gives an empty
        /// 200; a zero count and an exception both return the same 409 message.
        /// </summary>
        [HttpPost]
        [Route("SaveUserSetting")]
        public IHttpActionResult SaveUserSetting([FromBody]Setting model)
        {
            try
            {
                var Res = dal.ExecuteNonQueryStoredProcedure("[Mob].[UserConfiguration_Edit]",
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Con_Name", Value = model.Con_Name },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Con_Value", Value = model.Con_Value },
                    new System.Data.SqlClient.SqlParameter { ParameterName = "@Patient_ID", Value = model.Patient_ID }
                    );
                if (Res > 0)
                {
                    return Ok();
                }
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
            catch (Exception)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
        }
    }
}
