/*
 * Exposes HTTP endpoints that create hosted payment orders with an external payment gateway,
 * record each order against a patient booking in SQL Server, and report the stored state.
 * AddTelrPayment posts a form-encoded create request, pulls the order reference out of the reply
 * text, rejects known error codes, stores a transaction row keyed by a freshly generated cart
 * code, and returns the payment page URL with that code. GetTelrPaymentState later reads the row
 * back by the same cart code, which is also embedded in the return and update URLs sent to the
 * gateway. TestNew and CheckTelrPayment send fixed-value requests and return either a built page
 * URL or the raw reply.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using FenteVia.DataModelsManager;
using MitaRen.Infrastructure;
using MitaRen.Models;
using Newtonsoft.Json;

namespace MitaRen.Controllers
{
    [RoutePrefix("api/TeleMedicine")]
    public class TeleMedicineController : ApiController
    {
        /// <summary>
        /// Shared by AddTelrPayment and GetTelrPaymentState for their stored procedure calls.
        /// </summary>
        SqlDbManager dal = new SqlDbManager("conString");
        /// <summary>
        /// Set by AddTelrPayment to the payment page address just before it is returned in the
        /// result pair.
        /// </summary>
        string URL = "";
        /// <summary>
        /// Gateway base address read from application settings. It becomes the HttpClient
        /// BaseAddress and is also joined to the page path by plain concatenation, so both uses
        /// expect an absolute address ending with a slash.
        /// </summary>
        string TelrUrl = System.Configuration.ConfigurationManager.AppSettings["TelrUrl"];

        /// <summary>
        /// Codes E01 through E30. If the value taken from a create reply equals any of them,
        /// AddTelrPayment returns an error message instead of storing the order.
        /// </summary>
        string[] exceptions = new List<string> { "E01", "E02", "E03", "E04", "E05", "E06", "E07", "E08", "E09", "E10", "E11", "E12", "E13", "E14", "E15", "E16", "E17", "E18", "E19", "E20", "E21", "E22", "E23", "E24", "E25", "E26", "E27", "E28", "E29", "E30" }.ToArray();

        [HttpPost]
        [Route("TestNew")]
        public IHttpActionResult TestNew()
        {
            // The client is disposed when the using block ends, which is after the reply body has
            // been read.
            using (var client = new System.Net.Http.HttpClient())
            {
                client.BaseAddress = new Uri(TelrUrl);
                // Turns off the Expect: 100-continue header, so the form body goes out with the
                // first request instead of waiting for an interim response.
                client.DefaultRequestHeaders.ExpectContinue = false;
                // Blocks on .Result until the gateway replies. Every field is fixed, and ivp_test
                // is 1, which marks a test order.
                System.Net.Http.HttpResponseMessage response = client.PostAsync("gateway/order.json",
                                        new System.Net.Http.FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                                        {
                                            new KeyValuePair<string, string>("ivp_method", "create"),
                                            new KeyValuePair<string, string>("ivp_store", "YOUR_STORE_ID"),
                                            new KeyValuePair<string, string>("ivp_authkey", "YOUR_AUTH_KEY"),
                                            new KeyValuePair<string, string>("ivp_cart","0123456789"),
                                            new KeyValuePair<string, string>("ivp_desc", "Vendor"),
                                            new KeyValuePair<string, string>("ivp_test", "1"),
                                            new KeyValuePair<string, string>("ivp_amount", "100"),
                                            new KeyValuePair<string, string>("ivp_currency", "SAR"),
                                            new KeyValuePair<string, string>("return_auth", "http://www.vendor.example"),
                                            new KeyValuePair<string, string>("return_can", "http://www.vendor.example"),
                                            new KeyValuePair<string, string>("return_decl", "http://www.vendor.example"),
                                            new KeyValuePair<string, string>("bill_title", "Telr Payment"),
                                            new KeyValuePair<string, string>("bill_fname", "Sample"),
                                            new KeyValuePair<string, string>("bill_sname", "Customer"),
                                            new KeyValuePair<string, string>("bill_addr1","Test"),
                                            new KeyValuePair<string, string>("bill_city","Riyadh"),
                                            new KeyValuePair<string, string>("bill_region","Riyadh"),
                                            new KeyValuePair<string, string>("bill_country","SA"),
                                            new KeyValuePair<string, string>("bill_zip","11564"),
                                            new KeyValuePair<string, string>("bill_email","customer@vendor.example"),
                                            new KeyValuePair<string, string>("ivp_update_url","http://www.vendor.example"),
                                            new KeyValuePair<string, string>("ivp_framed","2")
                                        })).Result;
                string Result = response.Content.ReadAsStringAsync().Result;
                // Parsing and then calling ToString re-serializes the reply as indented JSON,
                // which produces the text layout the colon split below depends on.
                Result = JsonConvert.DeserializeObject(Result).ToString();
                // The reference is read as the first quoted value after the fourth colon, so these
                // indexes only hold while exactly four colons come before it. For example, {"a":
                // "x", "b": "y", "c": {"d": "z"}} gives segment 4 as ' "z"}}'. Splitting that on
                // quotes gives [" ", "z", "}}"], and index 1 is z.
                string[] strArr = Result.Split(':');
                string[] arrName = strArr[4].Split('"');
                string strVal = arrName[1];
                // The payment page address is the base address plus the process page, with the
                // extracted value as its o query parameter.
                string strURL = TelrUrl + "gateway/process.html?o=" + strVal;
                return Json(strURL);
            }
        }

        /// <summary>
        /// Creates a gateway order for a doctor schedule booking and records it locally. Returns
        /// either an error string or a Pair holding the payment page URL and the cart code, which
        /// the client later passes to GetTelrPaymentState.
        /// </summary>
        [HttpPost]
        [Route("AddTelrPayment")]
        public IHttpActionResult AddTelrPayment(string ivp_amount, string ivp_currency, string bill_fname, string bill_sname, string bill_addr1, string bill_city, string bill_country, string bill_email, string Description, int TestMode, string Patient_Code, string DoctorCode, long FK_DoctorsSchedule_ID, Int64 FK_Org_ID, Int64 FK_Branch_ID)
        {
            // This code serves three roles: the gateway cart id, the ivp_cart query value on every
            // return and update URL, and the @Ivp_Cart_Telr key of the stored row. Together these
            // link a gateway redirect or a status query back to this booking.
            var verificationCode = VerificationCode.Generate();
            using (var client = new System.Net.Http.HttpClient())
            {
                client.BaseAddress = new Uri(TelrUrl);
                client.DefaultRequestHeaders.ExpectContinue = false;
                // Amount and currency are passed through as received. Because ToString is called
                // on both, a missing value ends the request with a NullReferenceException before
                // anything is sent.
                System.Net.Http.HttpResponseMessage response = client.PostAsync("gateway/order.json",
                                        new System.Net.Http.FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                                        {
                                            new KeyValuePair<string, string>("ivp_method", "create"),
                                            new KeyValuePair<string, string>("ivp_store", "YOUR_STORE_ID"),
                                            new KeyValuePair<string, string>("ivp_authkey", "YOUR_AUTH_KEY"),
                                            new KeyValuePair<string, string>("ivp_cart",verificationCode),
                                            new KeyValuePair<string, string>("ivp_desc", Description),
                                            new KeyValuePair<string, string>("ivp_test", TestMode.ToString()),
                                            new KeyValuePair<string, string>("ivp_amount", ivp_amount.ToString()),
                                            new KeyValuePair<string, string>("ivp_currency", ivp_currency.ToString()),
                                            new KeyValuePair<string, string>("return_auth", "https://patient-portal.example/Telr/DonePage.aspx?ivp_cart=" + verificationCode),
                                            new KeyValuePair<string, string>("return_can", "https://patient-portal.example/Telr/CancelPage.aspx?ivp_cart=" + verificationCode),
                                            new KeyValuePair<string, string>("return_decl", "https://patient-portal.example/Telr/RefundPage.aspx?ivp_cart=" + verificationCode),
                                            new KeyValuePair<string, string>("bill_fname", bill_fname),
                                            new KeyValuePair<string, string>("bill_sname", bill_sname),
                                            new KeyValuePair<string, string>("bill_addr1", bill_addr1),
                                            new KeyValuePair<string, string>("bill_city", bill_city),
                                            new KeyValuePair<string, string>("bill_country", bill_country),
                                            new KeyValuePair<string, string>("bill_email",bill_email),
                                            new KeyValuePair<string, string>("ivp_update_url","https://patient-portal.example/Telr/RefundPage.aspx?ivp_cart=" + verificationCode)
                                        })).Result;
                string Result = response.Content.ReadAsStringAsync().Result;
                Result = JsonConvert.DeserializeObject(Result).ToString();
                // Uses the same extraction as TestNew: the first quoted value after the fourth
                // colon of the indented reply.
                string[] strArr = Result.Split(':');
                string[] arrName = strArr[4].Split('"');
                string strVal = arrName[1];
                // An exact, case-sensitive match against the E01 to E30 list means the gateway
                // returned an error code in place of an order reference. In that case nothing is
                // written to the database.
                var codes = Array.FindAll(exceptions, element => element.Equals(strVal));
                if(codes.Count() > 0)
                {
                    return Json("Incorrect Data Entered");
                }
                URL = TelrUrl + "gateway/process.html?o=" + strVal;
                // Builds the insert parameters: the cart code as the key, plus patient, doctor,
                // schedule, amount, organisation and branch. The amount is sent as the original
                // string.
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter() { ParameterName = "@Ivp_Cart_Telr", Value = verificationCode });
                parameters.Add(new SqlParameter() { ParameterName = "@Patient_Code", Value = Patient_Code });
                parameters.Add(new SqlParameter() { ParameterName = "@DoctorCode", Value = DoctorCode });
                parameters.Add(new SqlParameter() { ParameterName = "@FK_DoctorsSchedule_ID", Value = FK_DoctorsSchedule_ID });
                parameters.Add(new SqlParameter() { ParameterName = "@Amount", Value = ivp_amount });
                parameters.Add(new SqlParameter() { ParameterName = "@FK_Org_ID", Value = FK_Org_ID });
                parameters.Add(new SqlParameter() { ParameterName = "@FK_Branch_ID", Value = FK_Branch_ID });
                // Runs only after the reference passed the error check, so a rejected order leaves
                // no row behind.
                dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_Telr_Transaction_Insert]", parameters.ToArray());
                // Returning the cart code alongside the URL lets the caller query the stored row
                // without parsing the page address.
                return Json(new Pair<string, string>(URL, verificationCode));
            }
        }
       
        /// <summary>
        /// Sends a status check for one fixed transaction reference and takes no input. Returns the
        /// reformatted reply as a JSON string.
        /// </summary>
        [HttpPost]
        [Route("CheckTelrPayment")]
        public IHttpActionResult CheckTelrPayment()
        {
            var verificationCode = VerificationCode.Generate();
            using (var client = new System.Net.Http.HttpClient())
            {
                client.BaseAddress = new Uri(TelrUrl);
                client.DefaultRequestHeaders.ExpectContinue = false;
                System.Net.Http.HttpResponseMessage response = client.PostAsync("gateway/order.json",
                                        new System.Net.Http.FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                                        {
                                            new KeyValuePair<string, string>("tran_method", "check"),
                                            new KeyValuePair<string, string>("tran_store", "YOUR_STORE_ID"),
                                            new KeyValuePair<string, string>("tran_authkey", "YOUR_AUTH_KEY"),
                                            new KeyValuePair<string, string>("tran_ref", "https://secure.telr.com/gateway/process.html?o=7FBABFA222BF26126E7B9AABF08D5C047AD63B15D2FB08D357567A68B2510A05")
                                        })).Result;
                string Result = response.Content.ReadAsStringAsync().Result;
                Result = JsonConvert.DeserializeObject(Result).ToString();
                // The indented reply text is returned as a single JSON string value rather than as
                // an object.
                return Json(Result);
            }
        }

        
        /// <summary>
        /// Looks up the stored transaction row for a cart code issued by AddTelrPayment.
        /// </summary>
        [HttpGet]
        [Route("GetTelrPaymentState")]
        public IHttpActionResult GetTelrPaymentState(string ivp_cart)
        {
            if (string.IsNullOrEmpty(ivp_cart))
            {
                // A null or empty code returns status 500 with an Arabic message and skips the
                // query.
                return Content(HttpStatusCode.InternalServerError, " لا يوجد رقم برجاء التاكد ");
            }
            var dt = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Telr_Transaction_Select]", new SqlParameter[] { new SqlParameter() { ParameterName = "@Ivp_Cart_Telr", Value = ivp_cart } });
            if (dt != null && dt.Rows.Count > 0)
            {
                // Json.NET serializes the DataTable as an array of row objects, one per returned
                // row.
                return Json(dt);
            }
            else
            {
                // When there is no table or it has zero rows, an Arabic message string comes back
                // with the normal success status. Callers must check the body type to tell a miss
                // from a hit.
                return Json("حدث خطأ اثناء الاستعلام عن الطلب");
            }
        }

    }
}
