/*
 * Exposes GET and POST endpoints that fan one request out to the hosts listed in
 * ~/Json/meltalixConfig.json and return the collected replies as a single list. SignUp and
 * LoginForMobile build the downstream URL themselves and keep only successful replies, tagged with
 * their host. The getApiMeltalix, getApiMeltalixDifferentUrl and postApiMeltalix endpoints hand
 * each call to Utility methods instead. The host list is read from disk on every request, either
 * inline or through readFile, and any exception becomes a 500 response carrying a fixed message
 * plus the exception text.
 */
using MitaRen.Infrastructure;
using MitaRen.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using System.IO;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web;

namespace MitaRen.Controllers
{
    /// <summary>
    /// The prefix differs from the class name, so clients reach these actions as
    /// api/Tababcom/&lt;route&gt;.
    /// </summary>
    [RoutePrefix("api/Tababcom")]
    public class MeltalixController : ApiController
    {

        [HttpGet]
        [Route("SignUp")]
        public async Task<IHttpActionResult> SignUp(string Patient_FirstName_Ar, string Patient_FatherName_Ar, string Patient_MiddleName_Ar, string Patient_LastName_Ar, string Patient_Name_Ar, string Patient_FirstName_En, string Patient_FatherName_En, string Patient_MiddleName_En, string Patient_LastName_En, string Patient_Name_En, string Sex, DateTime? Patient_BirthDate, string Patient_Mobile, string User_Name, string Password, string Patient_Phone, string ID_Number, string Email, string CountryCode)
        {
            // The path is resolved before the try, so only the file read, parsing and downstream
            // calls fall under the 500 handler.
            var path = System.Web.HttpContext.Current.Server.MapPath("~/Json/meltalixConfig.json");
            try
            {
                // Holds one entry per host that answered successfully; if none did, an empty list
                // is still returned with 200.
                var data = new List<object>();
                string jsonContent = System.IO.File.ReadAllText(path);

                // The file must be a JSON array of objects with a hostName field; malformed
                // content throws here and ends in the catch.
                List<meltalixConfig> jsonDataList = System.Text.Json.JsonSerializer.Deserialize<List<meltalixConfig>>(jsonContent);

                foreach (var item in jsonDataList)
                {
                    // Entries with a null or empty hostName are skipped; a whitespace-only name
                    // passes this check and trims to an empty host.
                    if (!string.IsNullOrEmpty(item.hostName))
                    {
                        // Each text value is URL-encoded so spaces or ampersands cannot split the
                        // query, e.g. "Ann Lee" becomes "Ann+Lee". The birth date is concatenated
                        // with default DateTime formatting and is empty when null. IMG is always
                        // sent blank, and org is fixed at 9999.
                        string api = "http://" + item.hostName.Trim() + "/api/Account/SignUp?Patient_FirstName_Ar=" + HttpUtility.UrlEncode(Patient_FirstName_Ar) + "&Patient_FatherName_Ar=" + HttpUtility.UrlEncode(Patient_FatherName_Ar) + "&Patient_MiddleName_Ar=" + HttpUtility.UrlEncode(Patient_MiddleName_Ar) + "&Patient_LastName_Ar=" + HttpUtility.UrlEncode(Patient_LastName_Ar) + "&Patient_Name_Ar=" + HttpUtility.UrlEncode(Patient_Name_Ar) + "&Patient_FirstName_En=" + HttpUtility.UrlEncode(Patient_FirstName_En) + "&Patient_FatherName_En=" + HttpUtility.UrlEncode(Patient_FatherName_En) + "&Patient_MiddleName_En=" + HttpUtility.UrlEncode(Patient_MiddleName_En) + "&Patient_LastName_En=" + HttpUtility.UrlEncode(Patient_LastName_En) + "&Patient_Name_En=" + HttpUtility.UrlEncode(Patient_Name_En) + "&Sex=" + HttpUtility.UrlEncode(Sex) + "&Patient_BirthDate=" + Patient_BirthDate + "&Patient_Mobile=" + HttpUtility.UrlEncode(Patient_Mobile) + "&Patient_Phone=" + HttpUtility.UrlEncode(Patient_Phone) + "&ID_Number=" + HttpUtility.UrlEncode(ID_Number) + "&User_Name="+ HttpUtility.UrlEncode(User_Name) + "&Password="+ HttpUtility.UrlEncode(Password) + "&IMG=&Email=" + HttpUtility.UrlEncode(Email) + "&CountryCode="+ HttpUtility.UrlEncode(CountryCode) + "&org=9999";
                        using var client = new HttpClient();
                        // Hosts are called one after another, so the total time is the sum of
                        // their latencies. A thrown exception, such as an unreachable host, aborts
                        // the loop and discards replies already gathered.
                        using var response = await client.GetAsync(api);
                        // Hosts returning a non-success status are left out without any marker.
                        if (response.IsSuccessStatusCode)
                        {
                            var reply = await   response.Content.ReadAsAsync<object>();
                            // Despite its name, the url property carries the parsed reply body,
                            // not an address.
                            data.Add(new { hostname = item.hostName, url = reply }); 
                        }
                    }
                }

                return Ok(data);
            }
            catch (Exception ex)
            {

                // Every exception type gets the same 500 status and fixed prefix, with only
                // ex.Message telling them apart.
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }


        [HttpGet]
        [Route("LoginForMobile")]
        public async Task<IHttpActionResult> LoginForMobile(string username)
        {
            var path = System.Web.HttpContext.Current.Server.MapPath("~/Json/meltalixConfig.json");
            try
            {
                var data = new List<object>();
                string jsonContent = System.IO.File.ReadAllText(path);

                List<meltalixConfig> jsonDataList = System.Text.Json.JsonSerializer.Deserialize<List<meltalixConfig>>(jsonContent);

                foreach (var item in jsonDataList)
                {
                    if (!string.IsNullOrEmpty(item.hostName))
                    {
                        // Only the username is caller-supplied; OrgId is fixed at 9999, matching
                        // the org value used by SignUp.
                        string api = "http://" + item.hostName.Trim() + "/api/Account/LoginForMobile?username="+ HttpUtility.UrlEncode(username) + "&OrgId=9999";
                        using var client = new HttpClient();
                        using var response = await client.GetAsync(api);
                        if (response.IsSuccessStatusCode)
                        {
                            var reply = await response.Content.ReadAsAsync<object>();
                            data.Add(new { hostname = item.hostName, url = reply });
                        }
                    }
                }

                return Ok(data);
            }
            catch (Exception ex)
            {

                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }



        [HttpGet]
        [Route("getMeltalixConfig")]
        public IHttpActionResult getMeltalixConfig()
        {
            try
            {
                // Reads Version.json, not the host list, and returns its raw text; with the JSON
                // formatter, the client receives it as a quoted string rather than a parsed
                // object.
                var path = System.Web.HttpContext.Current.Server.MapPath("~/Json/Version.json");
                string jsonContent = System.IO.File.ReadAllText(path);
                return Ok(jsonContent);
            }
            catch (Exception ex)
            {
                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }


        [HttpGet]
        [Route("getApiMeltalix")]
        public async Task<IHttpActionResult> getApiMeltalix(string url)
        {
            try
            {
                var data = new List<object>();
                // Every entry is passed on without a hostName check, and results are added in
                // config-file order.
                List<meltalixConfig> jsonDataList = readFile();
                foreach (var item in jsonDataList)
                {
                    var res = await Utility.getMethod(item.hostName, url);
                    data.Add(res);
                }
                return Ok(data);
            }
            catch (Exception ex)
            {

                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }




        [HttpPost]
        [Route("getApiMeltalixDifferentUrl")]
        public async Task<IHttpActionResult> getApiMeltalixDifferentUrl([FromBody] dynamic model)
        {
            try
            {
                var data = new List<object>();

                List<meltalixConfig> jsonDataList = readFile();
                // Expects a body shaped like {"data":[{"hostname":...,"url":...}]}; a missing data
                // member throws at runtime and ends in the 500 handler.
                foreach (var item in model["data"])
                {
                    string hostname = item["hostname"];
                    string url = item["url"];
                    // The caller's hostname is only used if it matches a configured entry; the
                    // configured spelling is what gets called, e.g. " API.Host " matches
                    // "api.host".
                    string configuredHost = findConfiguredHost(jsonDataList, hostname);
                    if (configuredHost == null)
                    {
                        // Unmatched entries add nothing, so the result can be shorter than the
                        // input and positions need not line up.
                        continue;
                    }
                    var res = await Utility.getMethod(configuredHost, url);
                    data.Add(res);
                }

                return Ok(data);
            }
            catch (Exception ex)
            {

                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }



        [HttpPost]
        [Route("postApiMeltalix")]
        public async Task<IHttpActionResult> postApiMeltalix([FromBody] dynamic model)
        {
            try
            {
                var data = new List<object>();
                List<meltalixConfig> jsonDataList = readFile();
                foreach (var item in jsonDataList)
                {
                    if (!string.IsNullOrEmpty(item.hostName))
                    {


                        // model.url supplies the downstream path, while the whole model, including
                        // url, is forwarded to every host with a non-empty name.
                        var res = await Utility.postMethod(Convert.ToString(item.hostName), Convert.ToString(model.url),model);
                        data.Add(res);
                    }
                }

                return Ok(data);
            }
            catch (Exception ex)
            {

                return new System.Web.Http.Results.NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من وجود فايل لقراءه البيانات\n" + ex.Message, this);
            }
        }

        /// <summary>
        /// Compares after trimming both sides and ignoring case, and returns the first match's
        /// untrimmed configured value. It returns null when the list is null, the hostname is
        /// empty, or nothing matches.
        /// </summary>
        private static string findConfiguredHost(List<meltalixConfig> hosts, string hostname)
        {
            if (hosts == null || string.IsNullOrEmpty(hostname))
            {
                return null;
            }
            foreach (var host in hosts)
            {
                if (!string.IsNullOrEmpty(host.hostName) && string.Equals(host.hostName.Trim(), hostname.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return host.hostName;
                }
            }
            return null;
        }

        /// <summary>
        /// Shared by three endpoints. A missing file or bad JSON throws to the caller's catch, and
        /// a file containing just null returns null, which the callers' foreach then fails on.
        /// </summary>
        private List<meltalixConfig> readFile()
        {
            var path = System.Web.HttpContext.Current.Server.MapPath("~/Json/meltalixConfig.json");
            string jsonContent = System.IO.File.ReadAllText(path);
            return System.Text.Json.JsonSerializer.Deserialize<List<meltalixConfig>>(jsonContent);
        }
    }
}
