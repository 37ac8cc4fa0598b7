/*
 * Drives the doctor controller's cash-billing route over HTTP through the shared ApiFixture and
 * checks what it answers. Bill posts a bill header carrying detail lines built by Line, then
 * unwraps the reply. A refusal arrives either as a bare JSON string or as a validation object. A
 * saved bill arrives as JSON text inside "result", which is parsed a second time. Order files a
 * lab order through AddServices so that a later bill can take that line. Within each test the
 * order of calls matters, because every saved bill or order changes what the next call for the
 * same patient is allowed to do.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>DoctorController, cash bills: the bill and its lines, the lab/radiology order and repeat-period checks, partial
    /// returns, follow-ups. Each test bills its own patient (B91xx) with doctor 6001 in clinic C01 of branch 1.</summary>
    [Collection("api")]
    public class BillingTests
    {
        readonly ApiFixture api;

        public BillingTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// One detail line with quantity 1 and no discount, so its net equals the amount. Type 4
        /// lines are checked against earlier orders, as OrderLinesMustBeOrderedAndNotBilledYet
        /// shows; the other tests use type 1.
        /// </summary>
        internal static object Line(string code, decimal amount, int type) => new { ServiceCode = code, ServiceAmount = amount, Quantity = 1, DiscountAmount = 0, ServiceType = type };

        /// <summary>Posts a cash bill (15 % VAT); the answer: the saved bill's row, the validation object, or the code.</summary>
        internal static JToken Bill(ApiFixture api, string patient, string date, object[] lines, string query = "", int branch = 1, string doctor = "6001",
            string clinic = "C01", decimal paid = 0, decimal? returnOf = null)
        {
            // The query text is appended as it stands, so callers start it with "&". The paid
            // amount is sent as both ActualPayed and Cash, and every bill is Bill_Type "1" at 15 %
            // VAT.
            var res = api.PostJson($"api/Doctor/InsertTrnCashBillingHeader?Usr_ID=1&Usr_User_Name=desk&BranchId={branch}&FK_Org_ID=1&ScreenId=4{query}",
                new { Patient_Code = patient, Patient_Type = "1", DoctorCode = doctor, ClinicDept_Code = clinic, Bill_Type = "1", File_Type = 1, Bill_Date = date,
                    ActualPayed = paid, Cash = paid, ValueAddedTaxPerc = 15, Referenced_BillCode = returnOf, TrnCashBillingDetailList = lines });
            // Refusals also come back with 200, so this assertion holds for saved and refused
            // bills alike.
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            var body = JToken.Parse(res.Content.ReadAsStringAsync().Result);
            // A string body such as "2" is returned untouched. Otherwise "result" holds JSON text,
            // for example a one-row array, which is parsed into rows.
            return body.Type == JTokenType.String ? body : JToken.Parse((string)body["result"]);
        }

        /// <summary>
        /// Always orders at 80 with service type 4 for doctor 6001 in clinic C01 of branch 1. It
        /// posts an empty body and returns the raw reply text.
        /// </summary>
        string Order(string patient, string date, string code) =>
            api.PostJson($"api/Doctor/AddServices?PatientCode={patient}&DoctorCode=6001&ClinicCode=C01&Visit_Date={date}&VisitTime=10:00&ServiceCode={code}" +
                "&ServiceAmount=80&Quantity=1&DiscountAmount=0&NetAmount=80&ServiceTypeCode=4&BillNo=0&UserName=6001&ER_STATUS=false&IsNotCovered=false" +
                "&BranchId=1&IsCash=true&Is_Dermatology=false&ServiceModifiedBy=&DiagHeaderCode=&Fk_Pat_ID=0", "").Content.ReadAsStringAsync().Result;

        [Fact]
        public void CashBillOfTwoLinesComesBackWithItsNumberAndTotals()
        {
            // Net 200 + 80 = 280, VAT 15 % = 42, total 322, paid 300, balance 322 − 300 = 22, two
            // lines.
            var bill = Bill(api, "B9101", "2024-06-02", new[] { Line("S001", 200, 1), Line("R001", 80, 1) }, paid: 300).Single();
            Assert.Equal((string)bill["bill_Code"], (string)bill["bill_No"]);
            Assert.Equal(new[] { 280m, 42m, 322m, 300m, 22m, 2m }, new[] { "bill_Net_Amount", "valueAddedTax", "total_Amount", "amount_Paid", "balance_Amount", "lines_Count" }
                .Select(k => (decimal)bill[k]));
            Assert.True((long)bill["diag_HD_Code"] > 0);
            // A second bill for the same patient on the same date lands on the same visit, so both
            // bills carry one diag_HD_Code.
            var again = Bill(api, "B9101", "2024-06-02", new[] { Line("R001", 80, 1) }).Single();
            Assert.Equal((long)bill["diag_HD_Code"], (long)again["diag_HD_Code"]);
        }

        [Fact]
        public void OrderLinesMustBeOrderedAndNotBilledYet()
        {
            // L001 has not been ordered yet. The whole bill is refused with ValidateType 3, and
            // only the offending code is named, followed by " , ".
            var refused = Bill(api, "B9102", "2024-06-02", new[] { Line("S001", 200, 1), Line("L001", 80, 4) });
            Assert.Equal("L001 , ", (string)refused["ServicesByName"]);
            Assert.Equal(3, (int)refused["ValidateType"]);
            // Once ordered, the line bills for its 80. Billing it again the next day is answered
            // with the bare string "2".
            Assert.Contains("OK", Order("B9102", "2024-06-02", "L001"));
            Assert.Equal(80m, (decimal)Bill(api, "B9102", "2024-06-02", new[] { Line("L001", 80, 4) })[0]["bill_Net_Amount"]);
            Assert.Equal("2", (string)Bill(api, "B9102", "2024-06-03", new[] { Line("L001", 80, 4) }));
            // With IsPatientsRemainingAmtBill set, the unordered L002 is billed as one line.
            Assert.Equal(1m, (decimal)Bill(api, "B9102", "2024-06-03", new[] { Line("L002", 40, 4) }, "&IsPatientsRemainingAmtBill=true")[0]["lines_Count"]);
        }

        [Fact]
        public void ServiceWithinItsRepeatPeriodIsRefused()
        {
            // S001 is billed on 06-02. Thirteen days later, on 06-15, the bill is refused and
            // names only S001, not R001. Fourteen days later, on 06-16, S001 bills again for 200.
            Bill(api, "B9103", "2024-06-02", new[] { Line("S001", 200, 1) });
            var refused = Bill(api, "B9103", "2024-06-15", new[] { Line("R001", 80, 1), Line("S001", 200, 1) });
            Assert.Equal("S001 , ", (string)refused["ServicesByName"]);
            Assert.Equal(200m, (decimal)Bill(api, "B9103", "2024-06-16", new[] { Line("S001", 200, 1) })[0]["bill_Net_Amount"]);
        }

        [Fact]
        public void PartialReturnBillsMinusTheReturnedLineOnce()
        {
            // 280 + 15 % VAT = 322, paid in full.
            var bill = Bill(api, "B9104", "2024-06-02", new[] { Line("S001", 200, 1), Line("R001", 80, 1) }, paid: 322).Single();
            // Returning R001 makes a type "5" bill of −(80 + 12 VAT) = −92, paid −92, leaving a
            // balance of 0.
            var back = Bill(api, "B9104", "2024-06-03", new[] { Line("R001", 80, 1) }, "&IsPartialReturnedBill=true", paid: 92, returnOf: (decimal)bill["bill_Code"]).Single();
            Assert.Equal("5", (string)back["bill_Type"]);
            Assert.Equal(new[] { -92m, -92m, 0m }, new[] { "total_Amount", "amount_Paid", "balance_Amount" }.Select(k => (decimal)back[k]));
            // The second return of the same line is posted directly because Bill would assert 200,
            // and this one is expected to fail with 500.
            var again = api.PostJson("api/Doctor/InsertTrnCashBillingHeader?Usr_ID=1&Usr_User_Name=desk&BranchId=1&FK_Org_ID=1&ScreenId=4&IsPartialReturnedBill=true",
                new { Patient_Code = "B9104", Bill_Date = "2024-06-03", Referenced_BillCode = bill["bill_Code"], TrnCashBillingDetailList = new[] { Line("R001", 80, 1) } });
            Assert.Equal(HttpStatusCode.InternalServerError, again.StatusCode);
        }

        [Fact]
        public void FollowUpDetailsWhileTheConsultationsPeriodRuns()
        {
            Bill(api, "B9105", "2024-06-02", new[] { Line("S001", 200, 1) });
            // After S001 on 06-02, an ask on 06-10 finds one follow-up row ending 06-16. An ask on
            // 06-16 itself answers 500 instead of an empty list.
            var row = api.Get("api/Doctor/GetCashPatientFollowupDetails?ClinicCode=C01&Patient_Code=B9105&FK_Branch_ID=1&FK_Org_ID=1&BillDate=2024-06-10&BilICom=")["Data"].Single();
            Assert.Equal("2024-06-16", ((System.DateTime)row["Followup_EndDate"]).ToString("yyyy-MM-dd"));
            var over = api.Client.GetAsync("api/Doctor/GetCashPatientFollowupDetails?ClinicCode=C01&Patient_Code=B9105&FK_Branch_ID=1&FK_Org_ID=1&BillDate=2024-06-16&BilICom=").Result;
            Assert.Equal(HttpStatusCode.InternalServerError, over.StatusCode);
        }

        [Fact]
        public void ConsultationAndFollowUpServicesOfAClinic()
        {
            // An empty InsCompanyCode is passed; clinic C02 has exactly one consultation service
            // and one follow-up service.
            var res = api.Get("api/Doctor/GetCons_FollowServices?BranchId=1&ClinicCode=C02&InsCompanyCode=");
            Assert.Equal("S002", (string)res["cons"].Single()["Service_Code"]);
            Assert.Equal("F002", (string)res["follow"].Single()["Service_Code"]);
        }
    }
}
