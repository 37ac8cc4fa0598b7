/*
 * Checks the OfferAndBackage API against seeded offers, packages and services. The tests call its
 * endpoints through the shared fixture and compare the IDs, codes or prices in each answer with an
 * expected list, in the order the API returns them. Today is fixed once as yyyy-MM-dd, and the
 * date-filter tests depend on which seeded periods include that day. The package test signs up
 * patients with device ids through PatientTests.SignUp, then reads back the push records and
 * notifications that listing packages produces. The booking test looks in the mail folder for its
 * confirmation.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    [Collection("api")]
    public class OfferTests
    {
        readonly ApiFixture api;
        /// <summary>
        /// This is the day the offer and package date filters are checked against. Offers 1, 2 and
        /// 5 run on it, offer 3 ended before it and offer 4 starts after it.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        public OfferTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Keeps the API's row order, so Assert.Equal on the result checks the order as well as the
        /// members.
        /// </summary>
        static int[] Ids(JToken rows, string column = "ID") => rows.Select(r => (int)r[column]).ToArray();

        [Fact]
        public void GetOffersFiltersByEachDateGiven()
        {
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Ids(api.Get("api/OfferAndBackage/GetOffers")["OffersHeader"]));
            // With no date all five offers come back. DateFrom=today drops 3, whose period is
            // over; DateTo=today drops 4, which has not started. Both together keep only 1, 2 and
            // 5.
            Assert.Equal(new[] { 1, 2, 4, 5 }, Ids(api.Get("api/OfferAndBackage/GetOffers?DateFrom=" + Today)["OffersHeader"]));
            Assert.Equal(new[] { 1, 2, 3, 5 }, Ids(api.Get("api/OfferAndBackage/GetOffers?DateTo=" + Today)["OffersHeader"]));
            Assert.Equal(new[] { 1, 2, 5 }, Ids(api.Get("api/OfferAndBackage/GetOffers?DateFrom=" + Today + "&DateTo=" + Today)["OffersHeader"]));
        }

        [Fact]
        public void OffersByClinicBranchOrganisationAndToday()
        {
            Assert.Equal(new[] { 2 }, Ids(api.Get("api/OfferAndBackage/GetOffersByClinicCode?ClinicDept_Code=C03")));
            Assert.Equal(new[] { 1 }, Ids(api.Get("api/OfferAndBackage/GetOffersByBranch?Branch_ID=1")));
            // Organisation 2 together with branch 3 narrows the result to offer 5.
            Assert.Equal(new[] { 5 }, Ids(api.Get("api/OfferAndBackage/GetOffersByORG?Org_ID=2&Branch_ID=3")));
            // without a branch only the end of the period is sent: offers already over stay in
            Assert.Contains(3, Ids(api.Get("api/OfferAndBackage/GetOffersByORG?Org_ID=1")));
            // Current offers across all branches match the today-bounded GetOffers: 1, 2 and 5.
            Assert.Equal(new[] { 1, 2, 5 }, Ids(api.Get("api/OfferAndBackage/GetCurrentOffersForAllBranches")));
        }

        [Fact]
        public void GetOfferByIdListsItsServices()
        {
            var rows = api.Get("api/OfferAndBackage/GetOfferById/3");
            // Offer 3 has two service lines, and the offer price is read from the first.
            Assert.Equal(new[] { "L001", "L002" }, rows.Select(r => (string)r["Service_Code"]));
            Assert.Equal(50m, (decimal)rows[0]["Offer_Price"]);
        }

        [Fact]
        public void ServiceAndClinicLists()
        {
            var byType = api.Get("api/OfferAndBackage/GetServiceByServiceType?BranchId=1&ClinicDeptCode=C05")["result"];
            Assert.Equal(new[] { "L001", "L002" }, byType.Select(r => (string)r["Service_Code"]).Take(2));
            var clinics = api.Get("api/OfferAndBackage/GetClinicsListByBranch?BranchId=1&ClinicDeptCode=&CompanyID=1")["result"];
            // Assert.Subset takes the superset first, so the returned clinics must include all
            // four codes, and C03 must be absent.
            Assert.Subset(clinics.Select(r => (string)r["ClinicDept_Code"]).ToHashSet(), new[] { "C01", "C02", "C05", "C06" }.ToHashSet());
            Assert.DoesNotContain("C03", clinics.Select(r => (string)r["ClinicDept_Code"]));
            // the cash list is answered as JSON text inside a JSON string
            var cash = JArray.Parse((string)api.Get("api/OfferAndBackage/GetCashListServices?ClinicCode=C01&OrgId=1"));
            // Without AllServices the list holds exactly one service, S001. The keys in this
            // answer are camel-cased, such as service_Code.
            Assert.Equal("S001", (string)cash.Single()["service_Code"]);
            // AllServices=true widens the list to include S003, while S004 stays out.
            var all = JArray.Parse((string)api.Get("api/OfferAndBackage/GetCashListServices?ClinicCode=C01&OrgId=1&AllServices=true"));
            Assert.Contains("S003", all.Select(r => (string)r["service_Code"]));
            Assert.DoesNotContain("S004", all.Select(r => (string)r["service_Code"]));
        }

        [Fact]
        public void GetBackagesPagesFiltersAndPushesToEveryDeviceOfTheOrganisation()
        {
            // Unique device ids keep push records from other runs or tests from matching these
            // devices.
            var devices = new[] { "offer-device-a-" + Guid.NewGuid().ToString("N"), "offer-device-b-" + Guid.NewGuid().ToString("N") };
            // Each device belongs to a new patient of organisation 1, the organisation the
            // packages are then listed for.
            var patients = devices.Select((d, i) => PatientTests.SignUp(api, "offerpush" + i, d)).ToArray();
            // Listing the packages that start from today returns 1 and 2 and, as a side effect,
            // sends each package as a push to every device of the organisation.
            Assert.Equal(new[] { 1, 2 }, Ids(api.Get("api/OfferAndBackage/GetBackages?Org_ID=1&DateFrom=" + Today + "&PageSize=10")));
            // Each recorded push body names its target device in "to" and the package in
            // data.PackageID.
            var pushes = ((JArray)JToken.Parse(api.Client.GetStringAsync("http://127.0.0.1:8090/records/push").Result)).Select(r => r["body"]).ToList();
            for (int i = 0; i < 2; i++)
            {
                // Each device receives one push per package, in package order, and each patient
                // gets two notifications with the same Arabic title.
                Assert.Equal(new[] { 1, 2 }, pushes.Where(b => (string)b["to"] == devices[i]).Select(b => (int)b["data"]["PackageID"]));
                Assert.Equal(new[] { "باقات جديدة", "باقات جديدة" }, api.Get($"api/Account/NotificationSelect?patientCode={patients[i]}&offset=0").Select(n => (string)n["Title"]));
            }
            // Without DateFrom package 3 is listed as well. Page 1 with size 1 is the second row,
            // package 2, so CurrentPage counts from zero.
            Assert.Equal(new[] { 1, 2, 3 }, Ids(api.Get("api/OfferAndBackage/GetBackages?Org_ID=1&CurrentPage=0&PageSize=10")));
            Assert.Equal(new[] { 2 }, Ids(api.Get("api/OfferAndBackage/GetBackages?Org_ID=1&CurrentPage=1&PageSize=1")));
        }

        [Fact]
        public void PackagesOfABranchAndTheirDetails()
        {
            // Branch 2 of organisation 1 has only package 2.
            Assert.Equal(new[] { 2 }, Ids(api.Get("api/OfferAndBackage/GetBackagesMobile?Branch_ID=2&Org_ID=1&PageSize=10")));
            var details = api.Get("api/OfferAndBackage/GetBackageDetail/1");
            // Package 1's details list its services in the order S001, L001, R001.
            Assert.Equal(new[] { "S001", "L001", "R001" }, details.Select(r => (string)r["Service_Code"]));
        }

        [Fact]
        public void PatientPackagesArePagedAndNeedAPatientCode()
        {
            // Page 0 with size 2 gives patient 90001's packages 2 then 1, and page 1 the remaining
            // 3.
            Assert.Equal(new[] { 2, 1 }, Ids(api.Get("api/OfferAndBackage/GetPatientPackages?PatientCode=90001&CurrentPage=0&PageSize=2"), "PatientPackage_ID"));
            Assert.Equal(new[] { 3 }, Ids(api.Get("api/OfferAndBackage/GetPatientPackages?PatientCode=90001&CurrentPage=1&PageSize=2"), "PatientPackage_ID"));
            // The literal text "undefined" sent as the patient code is refused with 409.
            var res = api.Client.GetAsync("api/OfferAndBackage/GetPatientPackages?PatientCode=undefined&PageSize=2").Result;
            Assert.Equal(409, (int)res.StatusCode);
            var used = api.Get("api/OfferAndBackage/GetPatientPackageDetails/1");
            // These are the remaining quantities per service line of patient package 1: one line
            // has none left.
            Assert.Equal(new[] { 1, 0, 1 }, used.Select(r => (int)r["Remaining_Quantity"]));
        }

        [Fact]
        public void VirtualBookingIsSavedAndTheGalbeVexOneMailsAConfirmation()
        {
            // The same booking query feeds both endpoints, with BookingTile spelled as the API's
            // parameter name.
            var q = "PatientID=1&PatientCode=90001&Booking_Date=2030-05-01&BookingTile=10:30:00&BookingNotes=home&BranchID=1&OrgID=1&lat=24.7&Long=46.6&ServiceCode=S001";
            Assert.Equal("Saved OK", (string)api.Get("api/OfferAndBackage/VirtualBooking_insert?" + q)["msg"]);
            var mail = "booking-" + Guid.NewGuid().ToString("N") + "@example.com";
            var res = api.Get("api/OfferAndBackage/VirtualBooking_insertGalbeVex?" + q + "&email=" + mail + "&serviceName=Consultation&patientName=Sami&date=today&phone=0500000000");
            Assert.Equal("Saved OK", (string)res["msg"]);
            // The unique address makes Single prove that exactly one .eml confirmation was written
            // for this booking.
            Assert.Single(Directory.GetFiles(Path.Combine(ApiFixture.Root, ".run/mail"), "*.eml").Where(f => File.ReadAllText(f).Contains(mail)));
            // with no address the confirmation cannot be sent: a failure, not its exception as data
            Assert.Equal(500, (int)api.Send("api/OfferAndBackage/VirtualBooking_insertGalbeVex?" + q + "&email=&serviceName=C&patientName=S&date=today&phone=05").Item1);
        }
    }
}
