using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    [Collection("api")]
    public class TeleMedicineTests
    {
        readonly ApiFixture api;

        public TeleMedicineTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Posts with no body and parses the reply as JSON whatever its status, so error strings
        /// can be asserted too.
        /// </summary>
        JToken PostQuery(string path) => JToken.Parse(api.Client.PostAsync(path, null).Result.Content.ReadAsStringAsync().Result);

        /// <summary>
        /// Builds the AddTelrPayment query with TestMode=1 and a fixed patient, TELR01, so its rows
        /// can be picked out of a shared table.
        /// </summary>
        static string Payment(string amount, string currency = "SAR") => "api/TeleMedicine/AddTelrPayment?ivp_amount=" + amount + "&ivp_currency=" + currency + "&bill_fname=Sami&bill_sname=Telr"
            + "&bill_addr1=Street&bill_city=Riyadh&bill_country=SA&bill_email=sami@example.com&Description=Consultation&TestMode=1"
            + "&Patient_Code=TELR01&DoctorCode=6001&FK_DoctorsSchedule_ID=7&FK_Org_ID=1&FK_Branch_ID=1";

        [Fact]
        public void AddTelrPaymentAnswersThePaymentPageAndRecordsAnUnpaidTransaction()
        {
            var res = PostQuery(Payment("150.50"));
            // The route answers with a serialized tuple: Item1 is the payment page Url and Item2
            // is the cart id.
            string url = (string)res["Item1"], cart = (string)res["Item2"];
            Assert.StartsWith("http://127.0.0.1:8090/telr/gateway/process.html?o=", url);
            // The stub's records are searched for the last one whose body is an object with this
            // cart, so other tests' requests are ignored.
            var order = JToken.Parse(api.Client.GetStringAsync("http://127.0.0.1:8090/records/telr").Result)
                .Last(r => (string)(r["body"] as JObject)?["ivp_cart"] == cart)["body"];
            Assert.Equal("150.50", (string)order["ivp_amount"]);
            // The stored row keeps the amount as a decimal and stays unpaid until the state is
            // checked after payment.
            var row = api.Get("api/TeleMedicine/GetTelrPaymentState?ivp_cart=" + cart).Last(r => (string)r["Patient_Code"] == "TELR01");
            Assert.Equal(150.50m, (decimal)row["Amount"]);
            Assert.False((bool)row["IsPaid"]);
        }

        [Fact]
        public void AddTelrPaymentRefusesWhatTheGatewayRejects()
        {
            // An amount of 0 is turned down by the gateway, and the route answers with this
            // string.
            Assert.Equal("Incorrect Data Entered", (string)PostQuery(Payment("0")));
        }

        [Fact]
        public void GetTelrPaymentStateAnswersForUnknownOrMissingCarts()
        {
            // An unknown cart answers with the Arabic error string, but an empty cart fails with
            // 500.
            Assert.Equal("حدث خطأ اثناء الاستعلام عن الطلب", (string)api.Get("api/TeleMedicine/GetTelrPaymentState?ivp_cart=no-such-cart"));
            Assert.Equal(500, (int)api.Client.GetAsync("api/TeleMedicine/GetTelrPaymentState?ivp_cart=").Result.StatusCode);
        }

        [Fact]
        public void TestNewAndCheckTelrPaymentTalkToTheGateway()
        {
            Assert.StartsWith("http://127.0.0.1:8090/telr/gateway/process.html?o=", (string)PostQuery("api/TeleMedicine/TestNew"));
            // the check sends a fixed order reference the gateway never made: it answers Telr's error, no payment
            var check = JObject.Parse((string)PostQuery("api/TeleMedicine/CheckTelrPayment"));
            // The answer is a JSON string inside the JSON reply, so it is parsed a second time.
            Assert.Equal("E04:Order not found", (string)check["error"]["message"]);
        }
    }
}
