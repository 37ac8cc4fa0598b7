/*
 * Checks the organisation, clinic, doctor and complaint routes against seeded sample data through
 * the shared ApiFixture, mostly by comparing one column of the returned rows in their returned
 * order. Several routes answer 500 instead of an empty list when nothing matches. Tests that
 * expect that read the raw status through api.Client or api.Send, because api.Get is used only on
 * successful answers. Two tests create data with the helpers PatientTests.SignUp and
 * DoctorTests.Book, then check that a count moves by exactly one.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>Organisation data, the clinic and doctor directory and complaints (sample data of stubs/SqlServer/data/clinic.sql).</summary>
    [Collection("api")]
    public class ClinicDirectoryTests
    {
        readonly ApiFixture api;

        public ClinicDirectoryTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Casts each row's column to string, so numeric ids compare as text ("1", "2"). Row order
        /// is kept, so each assertion also fixes the order the route returns.
        /// </summary>
        static string[] Values(JToken rows, string column)
        {
            return rows.Select(r => (string)r[column]).ToArray();
        }

        [Fact]
        public void Organizations()
        {
            Assert.Equal(new[] { "1", "2" }, Values(api.Get("api/Organization/GetOrganizations"), "Org_ID"));
        }

        [Fact]
        public void BranchesOfOneOrganisationOnlyAndActiveOnly()
        {
            // Branches are filtered by organisation: org 1 gives branches 1 and 2, org 2 only
            // branch 3.
            Assert.Equal(new[] { "1", "2" }, Values(api.Get("api/Organization/GetBranchs?org_ID=1"), "Branch_ID"));
            Assert.Equal(new[] { "3" }, Values(api.Get("api/Organization/GetBranchs?org_ID=2"), "Branch_ID"));
        }

        [Fact]
        public void CountriesAndSaudiArabiaFirstInTheSmartList()
        {
            Assert.Equal(new[] { "001", "002", "003", "004" }, Values(api.Get("api/Organization/GetCountries"), "CountryCode"));
            // Same four countries, with 003 moved to the front and the rest in their usual order.
            Assert.Equal(new[] { "003", "001", "002", "004" }, Values(api.Get("api/Organization/GetCountriesSmart"), "CountryCode"));
        }

        [Fact]
        public void BranchLogo()
        {
            Assert.Equal("/Uploaded_Files/Logos/branch2.png", (string)api.Get("api/Organization/GetBranchLogo/2")[0]["Branch_Logo"]);
        }

        [Fact]
        public void ClinicsWithDoctorsCarryTheServerUuid()
        {
            // BranchId is left empty, and the three clinics come from more than one branch. Every
            // row carries ServerUUID "50".
            var rows = api.Get("api/Clinic/GetAllExistsSpecialityWithoutDoctorsWorkDays?OrgId=1&BranchId=");
            Assert.Equal(new[] { "C01", "C02", "C03" }, Values(rows, "ClinicDept_Code"));
            Assert.All(rows, r => Assert.Equal("50", (string)r["ServerUUID"]));
        }

        [Fact]
        public void ClinicsWhoseDoctorsHaveWorkDaysThroughTheConventionalRoute()
        {
            // Only C01 qualifies in branch 1, and its row also carries ServerUUID "50".
            var rows = api.Get("api/Clinic/GetClinics?OrgId=1&BranchId=1");
            Assert.Equal(new[] { "C01" }, Values(rows, "ClinicDept_Code"));
            Assert.Equal("50", (string)rows[0]["ServerUUID"]);
        }

        [Fact]
        public void AllClinicsOfABranch()
        {
            // OrgId is left empty; branch 1 alone has these four clinics.
            Assert.Equal(new[] { "C01", "C02", "C05", "C06" }, Values(api.Get("api/Clinic/GetAllClinics?OrgId=&BranchId=1"), "ClinicDept_Code"));
        }

        [Fact]
        public void ClinicsByBranchId()
        {
            Assert.Equal(new[] { "C03" }, Values(api.Get("api/Clinic/GetClinicsByBranchId/2"), "ClinicDept_Code"));
            // Branch id 0 is not a branch, and it returns all six clinics.
            Assert.Equal(6, api.Get("api/Clinic/GetClinicsByBranchId/0").Count());
        }

        [Fact]
        public void ClinicsByBranchAnswersDataOr500WhenNone()
        {
            // These routes wrap their rows in "Data", unlike the plain arrays of the routes above.
            Assert.Equal(new[] { "C03" }, Values(api.Get("api/Clinic/GetClinicsByBranch?branchCode=2")["Data"], "ClinicDept_Code"));
            Assert.Equal(new[] { "C03" }, Values(api.Get("api/Clinic/GetClinicsByBranchAndOrg?branchCode=2&orgID=1")["Data"], "ClinicDept_Code"));
            // branch 3 has a doctor, but no work days
            var none = api.Client.GetAsync("api/Clinic/GetClinicsByBranchAndOrg?branchCode=3&orgID=2").Result;
            Assert.Equal(HttpStatusCode.InternalServerError, none.StatusCode);
            // Send returns the status first. A branchCode that is not a number fails with 500, not
            // 400.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Clinic/GetClinicsByBranch?branchCode=x").Item1);   // no number
        }

        [Fact]
        public void SpecialitiesOfABranch()
        {
            Assert.Equal(new[] { "1", "2", "4", "5" }, Values(api.Get("api/Clinic/GetAllSpecislities?branch=1&org=1")["Data"], "Speciality_ID"));
        }

        [Fact]
        public void DoctorsOfAClinicActiveOnlineAndNotActive()
        {
            // Only one active doctor in C01 is counted. The online list for C02 is empty, and that
            // comes back as 500.
            var active = api.Get("api/Clinic/GetDoctorsByClinicCodeDDl_ByOrg?branchID=1&orgID=1&ClinicDept_Code=C01");
            Assert.Equal(1, (int)active["Count"]);
            Assert.Equal("6001", (string)active["Data"][0]["DoctorCode"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Client.GetAsync("api/Clinic/GetDoctorsByBranchAndOrg?branchID=1&orgID=1&ClinicDept_Code=C02&isOnline=true").Result.StatusCode);
            var inactive = api.Get("api/Clinic/GetNotActiveDoctorsByClinicCodeDDl_ByOrg?branchID=1&orgID=1&ClinicDept_Code=C01");
            Assert.Equal("6005", (string)inactive["Data"][0]["DoctorCode"]);
        }

        [Fact]
        public void ServicesOfABranchForAutoComplete()
        {
            // Branch 2 offers only S003, and Count agrees with the single Data row.
            var res = api.Get("api/Clinic/GetServiceDetailsByService_CodeAutoComplete?branchID=2");
            Assert.Equal(1, (int)res["Count"]);
            Assert.Equal("S003", (string)res["Data"][0]["Service_Code"]);
        }

        [Fact]
        public void PatientsCountOfAnOrganisationFollowsSignUps()
        {
            // Org 77 starts with no patients, which answers 500 rather than a count of 0. One
            // sign-up then makes the count 1. This relies on no other test signing up for org 77
            // first.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Client.GetAsync("api/Clinic/GetPatientsCount?orgID=77").Result.StatusCode);
            PatientTests.SignUp(api, "cli_count", org: 77);
            Assert.Equal(1, (int)api.Get("api/Clinic/GetPatientsCount?orgID=77")["Count"]);
        }

        [Fact]
        public void AppointmentsOfABranchAndPatientsOfADoctorFollowBookings()
        {
            // A failed route (500 when nothing matches) counts as 0. On success the route is
            // called a second time to read Count.
            int Count(string path) => api.Client.GetAsync(path).Result.IsSuccessStatusCode ? (int)api.Get(path)["Count"] : 0;
            // Baseline visits of patient 70001 with doctor 7001, or 0 when the route has no rows
            // yet.
            int visits = Count("api/Clinic/GetDoctorCountOfPatients?orgID=1&DoctorCode=7001") == 0 ? 0
                : (int)api.Get("api/Clinic/GetDoctorCountOfPatients?orgID=1&DoctorCode=7001")["Data"].Single(r => (string)r["Patient_Code"] == "70001")["Visits"];
            int booked = Count("api/Clinic/Appointment_Search?branchID=2");
            // One booking must raise both the branch-2 appointment count and that patient's visits
            // by exactly one, compared with the baselines above.
            Assert.NotEqual(0, DoctorTests.Book(api, 70, "08:00-08:30"));
            Assert.Equal(booked + 1, Count("api/Clinic/Appointment_Search?branchID=2"));
            Assert.Equal(visits + 1, (int)api.Get("api/Clinic/GetDoctorCountOfPatients?orgID=1&DoctorCode=7001")["Data"].Single(r => (string)r["Patient_Code"] == "70001")["Visits"]);
        }

        [Fact]
        public void ComplaintIsInsertedAndListedAndAnEmptyOneRefused()
        {
            // Fk_Branch_ID and Fk_Org_ID are sent here but left out of the refused complaint
            // below.
            var complaint = new { ClientID = "CMP1", Request_Date = "2026-12-01", Request_Subject = "Waiting", Request_body = "Too long", Fk_RequestType_ID = 1, Fk_Branch_ID = 1, Fk_Org_ID = 1 };
            Assert.Equal(HttpStatusCode.OK, api.PostJson("api/Complain/Insert", complaint).StatusCode);
            var rows = api.Get("api/Complain/GetComplains?type=1&code=CMP1");
            Assert.Equal("Too long", (string)rows.Single()["Request_body"]);
            // The same code asked under type=2 lists nothing.
            Assert.Empty(api.Get("api/Complain/GetComplains?type=2&code=CMP1"));

            // An empty subject is answered with 409, and the listing afterwards shows no second
            // row.
            var empty = api.PostJson("api/Complain/Insert", new { ClientID = "CMP1", Request_Date = "2026-12-01", Request_Subject = "", Request_body = "x", Fk_RequestType_ID = 1 });
            Assert.Equal(HttpStatusCode.Conflict, empty.StatusCode);
            Assert.Single(api.Get("api/Complain/GetComplains?type=1&code=CMP1"));
        }

        [Fact]
        public void DoctorComplaintIsInsertedAndListed()
        {
            // The same body shape is used with DoctorCode in place of ClientID, read back through
            // GeDoctortComplains under type=2.
            var complaint = new { DoctorCode = "6003", Request_Date = "2026-12-02", Request_Subject = "Room", Request_body = "No light", Fk_RequestType_ID = 2 };
            Assert.Equal(HttpStatusCode.OK, api.PostJson("api/Complain/InsertDoctorComplain", complaint).StatusCode);
            Assert.Equal("No light", (string)api.Get("api/Complain/GeDoctortComplains?type=2&code=6003").Single()["Request_body"]);
        }

        [Fact]
        public void ComplaintsWithAnUnreadableDateOrNoBodyAreFailures()
        {
            // "tomorrow" cannot be read as a date; both insert routes answer 500.
            var bad = new { ClientID = "CMP2", DoctorCode = "6003", Request_Date = "tomorrow", Request_Subject = "s", Request_body = "b", Fk_RequestType_ID = 1 };
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Complain/Insert", bad).Item1);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Complain/InsertDoctorComplain", bad).Item1);
            // An empty body also fails with 500, and the error text must not include a stack
            // trace.
            var (status, text) = api.Send("api/Complain/Insert", "");
            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.DoesNotContain("StackTrace", text);
        }
    }
}
