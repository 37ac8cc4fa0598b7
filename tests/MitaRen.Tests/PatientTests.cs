/*
 * Covers the patient side of the API, starting from patients created by SignUp. SignUp builds a
 * unique user name, ID number and email from its argument and returns the patient code from the
 * answer, so each test works on its own patient. The tests cover family links, job names, closing
 * a day's visit, cancelling an appointment, receipts and some read-only lists. They check both the
 * success answers and the 409 or 500 the API returns for refused or empty requests. SignUp is
 * internal and static so other test classes can create patients the same way.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    [Collection("api")]
    public class PatientTests
    {
        readonly ApiFixture api;

        public PatientTests(ApiFixture api) { this.api = api; }

        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// These fields are shared by every sign-up and follower sign-up. Callers append the user
        /// name, ID number, email and organisation for each patient.
        /// </summary>
        const string Form = "Patient_FirstName_Ar=a&Patient_FatherName_Ar=b&Patient_MiddleName_Ar=c&Patient_LastName_Ar=d&Patient_Name_Ar=abcd"
            + "&Patient_FirstName_En=Sami&Patient_FatherName_En=B&Patient_MiddleName_En=C&Patient_LastName_En=D&Patient_Name_En=Sami%20D&Sex=M"
            + "&Patient_BirthDate=1990-05-01&Patient_Phone=0112223333&CountryCode=003&Patient_Mobile=0500000009&Password=secret1";

        /// <summary>Signs up patient pat_{user} in the organisation through api/Account (with the device id when given); returns his code.</summary>
        internal static string SignUp(ApiFixture api, string user, string device = null, long org = 1)
        {
            // The code is read from the first entry of the answer's org array. When a device is
            // given, it is then stored for the patient so pushes can reach it.
            var code = (string)api.Get($"api/Account/SignUp?{Form}&User_Name=pat_{user}&ID_Number=pat_{user}&Email=pat_{user}@example.com&org={org}")["org"][0]["Patient_Code"];
            if (device != null) api.Get($"api/Account/UpdateDeviceID?Patient_Code={code}&DeviceID={device}");
            return code;
        }

        [Fact]
        public void FamilyMembersSignedUpAreListedAndRemovedByEitherDeleteForm()
        {
            var main = SignUp(api, "fam_m");
            // Both followers are linked to the main patient with relation 3 in organisation 1.
            foreach (var f in new[] { "fam_f1", "fam_f2" })
                api.Get($"api/Account/SignUpFollower?{Form}&User_Name=pat_{f}&ID_Number=pat_{f}&Email=pat_{f}@example.com&org=1&PatientCodeMember={main}&Relation=3");
            var family = api.Get("api/Patient/GetPatientFamilly/" + main);
            Assert.Equal(new[] { "3", "3" }, family.Select(f => (string)f["Relation"]));
            // The codes are taken in the order the family list returns them.
            string f1 = (string)family[0]["Patient_Code_F"], f2 = (string)family[1]["Patient_Code_F"];
            var query = $"api/Patient/DeleteFamilyPatient?Patient_Code_F={f1}&Patient_Code_M={main}&Fk_Branch_Id=1&Fk_Company_ID=1";
            // Deleting by query string answers an Arabic success string, and repeating the same
            // request fails with 409 because the link is already gone.
            Assert.Equal("تم الحذف بنجاح", (string)JToken.Parse(api.Client.PostAsync(query, null).Result.Content.ReadAsStringAsync().Result));
            Assert.Equal(409, (int)api.Client.PostAsync(query, null).Result.StatusCode);
            var body = new { Patient_Code_F = f2, Patient_Code_M = main, Fk_Branch_Id = 1, Fk_Company_ID = 2 };
            // A JSON body works as well as the query string, but with organisation 2 the
            // organisation 1 link is not found.
            Assert.Equal(System.Net.HttpStatusCode.Conflict, api.Send("api/Patient/DeleteFamilyPatient", body).Item1);   // another organisation's link
            // With the right organisation the deleted link comes back as the answer, after which
            // the family list is empty.
            Assert.Equal(f2, (string)api.Post("api/Patient/DeleteFamilyPatient", new { Patient_Code_F = f2, Patient_Code_M = main, Fk_Branch_Id = 1, Fk_Company_ID = 1 })["Patient_Code_F"]);
            Assert.Empty(api.Get("api/Patient/GetPatientFamilly/" + main));
        }

        [Fact]
        public void UpdatePatientJobNameSavesForThePatientOfThatOrganisationOnly()
        {
            var code = SignUp(api, "job");
            // Send returns the status and the raw body together, so the tuple also checks the
            // quoted Arabic JSON string of a successful save.
            Assert.Equal((System.Net.HttpStatusCode.OK, "\"تم لحفظ بنجاح\""), api.Send("api/Patient/UpdatePatientJobName", new { Patient_Code = code, FK_OrgID = 1, Job_Name = "Engineer" }));
            Assert.Equal("Engineer", (string)api.Get($"api/Account/GetUserDetail?Patient_Code={code}&Fk_Company_ID=1")[0]["Job_Name"]);
            // The same patient under organisation 2 is refused with 409, so the job name is saved
            // only where the patient belongs.
            Assert.Equal(System.Net.HttpStatusCode.Conflict, api.Send("api/Patient/UpdatePatientJobName", new { Patient_Code = code, FK_OrgID = 2, Job_Name = "Pilot" }).Item1);
        }

        [Fact]
        public void JobNameUpdateAndFamilyDeleteWithoutABodyAreFailures()
        {
            // An empty body makes both actions fail with 500 rather than the 409 used for
            // refusals.
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, api.Send("api/Patient/UpdatePatientJobName", "").Item1);
            Assert.Equal(System.Net.HttpStatusCode.InternalServerError, api.Send("api/Patient/DeleteFamilyPatient", "").Item1);
        }

        [Fact]
        public void ClosePatientFileClosesAndReopensTheDaysVisit()
        {
            // The patient is in organisation 2 because the visit, the waiting list and the close
            // calls all use branch 3, clinic C04 and doctor 7003 there.
            var code = SignUp(api, "close", org: 2);
            // Opening a bill by appointment creates today's visit, and its Diag_HD_Code is how the
            // waiting list is searched.
            long visit = (long)api.Post("api/Doctor/AddNewBillByAppoID", new { pat_code = code, BranchId = 3, OrgId = 2, User_Id = "1", ClinicDept_Code = "C04", dr_code = "7003" })["Data"][0]["Diag_HD_Code"];
            // Returns true only when the list answers 200 and contains this visit, so a failed
            // call counts as not waiting.
            bool Waiting()
            {
                var (status, text) = api.Send("api/Doctor/GetPatientWaitingList?DoctorCode=7003&Fk_Org_ID=2&Fk_Branch_ID=3");
                return status == System.Net.HttpStatusCode.OK && JObject.Parse(text)["DoctorWaitingList"].Any(v => (long)v["Diag_HD_Code"] == visit);
            }
            // Builds the request for a given day, where PatientFileClose set to false reopens the
            // file.
            object Close(string day, bool close) => new { Patient_Code = code, ApptDate_STR = day, ClinicDept_Code = "C04", DoctorCode = "7003", UserName = "nurse1", PatientFileClose = close, BranchId = 3 };
            Assert.True(Waiting());
            Assert.Equal(System.Net.HttpStatusCode.OK, api.Send("api/Patient/ClosePatientFile", Close(Today, true)).Item1);
            Assert.False(Waiting());
            // Reopening sends today as dd/MM/yyyy, so the endpoint accepts both date forms.
            Assert.Equal(System.Net.HttpStatusCode.OK, api.Send("api/Patient/ClosePatientFile", Close(DateTime.Today.ToString("dd/MM/yyyy"), false)).Item1);
            Assert.True(Waiting());
            // A day without a visit for this patient is refused with 409.
            Assert.Equal(System.Net.HttpStatusCode.Conflict, api.Send("api/Patient/ClosePatientFile", Close("2020-01-01", true)).Item1);
        }

        [Fact]
        public void CloseAndDeleteAppClosesTheVisitAndCancelsTheAppointment()
        {
            var code = SignUp(api, "cancel", org: 2);
            var day = DateTime.Today.AddDays(62).ToString("yyyy-MM-dd");
            // createapp takes the day as app_id and the slot as text, and answers with the new
            // appointment's Id.
            long id = (long)api.Post("api/Doctor/createapp", new { app_id = day, slot_id = "10:00-10:30", pat_code = code, pat_nameAr = "سامي", identity_no = "1090000009",
                mobile_no = "0500000009", pat_age = "30", dr_code = "7003", BranchId = 3, dr_codeText = "د. منى", codeText_dr = "Dr. Mona", app_idText = day, slot_idText = "10:00-10:30" })["Id"];
            // createZeroApp opens a visit for that appointment, which closeAnddeleteApp then
            // closes.
            api.Post("api/Doctor/createZeroApp", new { pat_code = code, BranchId = 3, OrgId = 2, app_id = id.ToString(), User_Id = "1", ClinicDept_Code = "C04" });
            var closed = api.Post("api/Patient/closeAnddeleteApp", new { UserName = "nurse1", app_id = id }).Single();
            Assert.True((bool)closed["PAT_FILE_CLOSED"]);
            // A second call for the same appointment does not fail; it answers a plain string that
            // ends with a space.
            Assert.Equal("appointmentId does not exist ", (string)api.Post("api/Patient/closeAnddeleteApp", new { UserName = "nurse1", app_id = id }));
            // An appointment ID that was never created answers 409, unlike the repeat above.
            Assert.Equal(System.Net.HttpStatusCode.Conflict, api.Send("api/Patient/closeAnddeleteApp", new { UserName = "nurse1", app_id = 999999 }).Item1);
        }

        [Fact]
        public void ReceiptIsSavedAndShowsInTheStatementOfItsPeriod()
        {
            // A total of 300, with 200 paid by ATM and 100 left as balance. PostJson returns the
            // raw response so the body can be parsed by hand.
            var res = api.PostJson("api/Patient/AddNewReceiptVoucherHeader", new
            {
                BillDate = "2031-03-05", PatientCode = "RCPT01", PatientType = 1, ClinicCode = "C01", DoctorCode = "6001", TotalAmount = 300,
                AmountPaid = 200, BalanceAmount = 100, BillType = "1", MobTransactionType_ID = 1, PaymentType = 2, ATM1 = 200, BranchID = 1, Org_ID = 1, Usr_ID = 5
            });
            // The body is a JSON string that holds a JSON array, so it is parsed twice, and it
            // must contain exactly one saved row.
            var saved = JArray.Parse((string)JToken.Parse(res.Content.ReadAsStringAsync().Result)).Single();
            Assert.True((int)saved["bill_code"] > 0);
            // The statement for March 2031 holds this receipt, with the same bill code, the 200
            // paid and the bill payment transaction type.
            var statement = api.Get("api/Patient/GetPatientStatementReportForBradazo?Patient_Code=RCPT01&FromDate=2031-03-01&ToDate=2031-03-31&FK_Branch_Id=1&ClinicDept_Code=C01")["PatientStatement"].Single();
            Assert.Equal((int)saved["bill_code"], (int)statement["Bill_Code"]);
            Assert.Equal(200m, (decimal)statement["Amount_Paid"]);
            Assert.Equal("Bill payment", (string)statement["MobTransactionType_Name_En"]);
            // April has no receipt, so the endpoint answers 500 with an Arabic no-data message
            // instead of an empty list.
            var outside = api.Client.GetAsync("api/Patient/GetPatientStatementReportForBradazo?Patient_Code=RCPT01&FromDate=2031-04-01&ToDate=2031-04-30&FK_Branch_Id=1&ClinicDept_Code=").Result;
            Assert.Equal(500, (int)outside.StatusCode);
            Assert.Contains("لا توجد بيانات متاحه", outside.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void MobTransactionTypesAndVaccinations()
        {
            // There are exactly three transaction types, with IDs 1 to 3 in that order.
            Assert.Equal(new[] { 1, 2, 3 }, api.Get("api/Patient/GetMobTransactionType")["MobTransactionType"].Select(r => (int)r["MobTransactionType_ID"]));
            var vaccines = api.Get("api/Patient/GetPatientVaccination/90001");
            // Patient 90001's vaccinations are compared in the order returned, by dose number.
            Assert.Equal(new[] { 1, 2, 1 }, vaccines.Select(r => (int)r["Dose_No"]));
            // An unknown patient gets an empty array, not an error.
            Assert.Empty(api.Get("api/Patient/GetPatientVaccination/00000"));
        }
    }
}
