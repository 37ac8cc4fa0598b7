/*
 * Drives the doctor routes of a running API end to end through a shared fixture: each test sends
 * HTTP requests, parses the JSON answers and asserts on values seeded in the sample data or
 * created within the test. WorkDay and Book are the setup helpers. WorkDay opens a one-day work
 * period and attaches a 09:00-12:00 schedule to it, and Book places an appointment, so slot,
 * availability and bill tests call them first. Day turns a day offset into the date string every
 * route expects. Refusals are checked as status codes or message text from Send, and successes are
 * checked as JSON read back from Get or Post.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>DoctorController: doctors, ratings, doctor users, schedules, slots, booking and appointment bills.
    /// Sample doctors 7001-7003 and patients 70001-70002 (data/doctor.sql); each test books on its own future day.</summary>
    [Collection("api")]
    public class DoctorTests
    {
        /// <summary>
        /// The fixture instance comes in through the constructor, and every test routes its calls
        /// through it.
        /// </summary>
        readonly ApiFixture api;

        /// <summary>
        /// xUnit builds this class once per test and hands in the fixture of the "api" collection.
        /// Classes in one xUnit collection do not run in parallel, so the shared database sees one
        /// test at a time from them.
        /// </summary>
        public DoctorTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Offsets from today keep every date in the future whenever the suite runs. The result has
        /// the yyyy-MM-dd form, so offset 31 on the first of a 30-day month gives the first of the
        /// month after next. It is internal static, so other classes in the test assembly can call
        /// it without an instance.
        /// </summary>
        internal static string Day(int offset) => DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");

        /// <summary>
        /// Prefixes the doctor controller route so tests pass only the action and query string.
        /// </summary>
        JToken Doctor(string path) => api.Get("api/Doctor/" + path);

        /// <summary>A one-day work period of doctor 7001 on Day(offset), 09:00-12:00; returns its DWD_ID.</summary>
        long WorkDay(int offset)
        {
            // The same DateTime feeds both the date strings and the weekday codes. Its DayOfWeek
            // cast runs from 0 for Sunday to 6 for Saturday.
            var day = DateTime.Today.AddDays(offset);
            // StartDate equals EndDate and WorkDays holds only that date's weekday, so the period
            // covers a single day and rows[0] is its row. The other fields place it in branch 2,
            // clinic C03.
            var rows = api.Post("api/Doctor/InsertDoctorWorkDays", new { StartDate = Day(offset), EndDate = Day(offset), WorkDays = ((int)day.DayOfWeek).ToString(),
                FK_Doctor_ID = "7001", DoctorName = "Dr. Fahd", ClinicCode = "C03", ClinicName = "Dental", BranchId = 2, IsException = false })["Data"];
            long id = (long)rows[0]["DWD_ID"];
            // WDCode must be the weekday of the period's day; a weekday outside the period is
            // answered with Conflict. A 09:00-12:00 shift with 30-minute slots gives six slots, as
            // the slot-list test checks.
            var saved = api.PostJson("api/Doctor/InsertDoctorSchedule", new { WDCode = (int)day.DayOfWeek, FirstShiftTimeFrom = "09:00", FirstShiftTimeTo = "12:00",
                ShiftDuration = 30, DoctorWDId = id, Fk_Branch_ID = 2, OverBooking = false, MaxBookingUse = 1 });
            // Failing here stops a test before it reads slots or shifts from a schedule that was
            // never saved.
            Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
            return id;
        }

        /// <summary>Books doctor 7001 for patient 70001 on Day(offset) at slot "HH:mm-HH:mm" through the chat-bot route; returns the new id (0: refused).</summary>
        internal static long Book(ApiFixture api, int offset, string slot, string doctor = "7001", int branch = 2)
        {
            // The date goes in app_id and the "HH:mm-HH:mm" period in slot_id, and the Text fields
            // repeat them as display values. The Id field of the answer is cast to long, so a
            // refused booking comes back as 0 rather than an exception.
            return (long)api.Post("api/Doctor/createapp", new { app_id = Day(offset), slot_id = slot, pat_code = "70001", pat_nameAr = "سالم", identity_no = "1070000001",
                mobile_no = "0557000001", pat_age = "30", dr_code = doctor, BranchId = branch, dr_codeText = "د. فهد", codeText_dr = " Dr. Fahd", app_idText = Day(offset), slot_idText = slot })["Id"];
        }

        /// <summary>
        /// The availability route takes times in the 12-hour "yyyy/MM/dd hh:mm:ss tt" form.
        /// Invariant culture keeps the AM/PM designator the same on any machine locale. For
        /// example, "10:15" becomes a date followed by "10:15:00 AM", and URL encoding turns its
        /// slashes, spaces and colons into escapes so the query string stays intact.
        /// </summary>
        static string AmPm(int offset, string time) =>
            WebUtility.UrlEncode(DateTime.Parse(Day(offset) + " " + time, CultureInfo.InvariantCulture).ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture));

        // ------------------------------------------------------------------ doctor discovery
        [Fact]
        public void GetDoctorsFiltersByCodeAndPages()
        {
            // Filtering by code must give exactly one row, and it must be the doctor asked for.
            var one = (JArray)Doctor("GetDoctors?Doctor_Code=7003");
            Assert.Equal("7003", (string)Assert.Single(one)["DoctorCode"]);
            // With PageSize=1 and CurrentPage=1, the first page of branch 1 holds exactly one
            // doctor.
            Assert.Single((JArray)Doctor("GetDoctors?Branch_ID=1&PageSize=1&CurrentPage=1"));
        }

        [Fact]
        public void GetDoctorsWithUseLocationKeepsOnlyTheDoctorsWithinTheDistance()
        {
            // With UseLocation=true, doctors beyond DistanceKilos of the given point are dropped.
            var near = ((JArray)Doctor("GetDoctors?Branch_ID=2&Lat=21.50&Long=39.20&DistanceKilos=10&UseLocation=true")).Select(d => (string)d["DoctorCode"]).ToList();
            Assert.Contains("7001", near);
            Assert.DoesNotContain("7002", near);                      // about 22 km away
            // The same query without UseLocation keeps the farther doctor too, yet still sorts by
            // distance from the point.
            var all = ((JArray)Doctor("GetDoctors?Branch_ID=2&Lat=21.50&Long=39.20&DistanceKilos=10")).Select(d => (string)d["DoctorCode"]).ToList();
            Assert.Contains("7002", all);
            Assert.Equal("7001", all[0]);                               // nearest first
        }

        [Fact]
        public void GetDoctorsBySpecListsTheDoctorsOfTheSpeciality()
        {
            // This route wraps its rows in a "result" property, unlike GetDoctors, which answers a
            // bare array.
            var rows = (JArray)Doctor("GetDoctorsBySpec?DoctorSpeciality=3")["result"];
            Assert.Contains(rows, d => (string)d["DoctorCode"] == "7001");
            // DoctorCategory comes back as text, so it is compared with the string "3".
            Assert.All(rows, d => Assert.Equal("3", (string)d["DoctorCategory"]));
        }

        [Fact]
        public void GetDoctorsByPriceHighFirst()
        {
            // An empty string and the literal "null" are both sent as no filter. HighPrice=true
            // asks for the most expensive first.
            var prices = ((JArray)Doctor("GetDoctorsByPrice?DoctorSpeciality=&ClinicDept_Code=null&Branch_ID=2&Org_ID=1&Doctor_Code=&HighPrice=true"))
                .Select(d => (decimal)d["Doctor_Price"]).ToList();
            // At least two rows are required, so the order check below cannot pass on an empty or
            // single-row list.
            Assert.True(prices.Count > 1);
            Assert.Equal(prices.OrderByDescending(p => p), prices);
        }

        [Fact]
        public void GetDoctorsByRateLowFirst()
        {
            // HighRate=false reverses the order, giving ascending rates; Org_ID=0 is passed as no
            // organisation filter.
            var rates = ((JArray)Doctor("GetDoctorsByRate?DoctorSpeciality=&ClinicDept_Code=&Branch_ID=2&Org_ID=0&Doctor_Code=&HighRate=false"))
                .Select(d => (decimal)d["Doctor_Rate"]).ToList();
            Assert.True(rates.Count > 1);
            Assert.Equal(rates.OrderBy(p => p), rates);
        }

        [Fact]
        public void DoctorLocationUpdateKeepsTheCoordinateNotSent()
        {
            // A zero longitude is sent together with a real latitude; the route treats the zero as
            // not sent.
            var (status, _) = api.Send("api/Doctor/Doctor_Location_Update", new { DoctorCode = "7003", Long = 0, Lat = 26.5, IsAvialable = true });
            Assert.Equal(HttpStatusCode.OK, status);
            var loc = Doctor("GetDoctorsLocation?DoctorCode=7003")["result"][0];
            Assert.Equal(26.5m, (decimal)loc["Lat"]);
            // The longitude keeps its stored value, while the latitude takes the new 26.5.
            Assert.Equal(50.09m, (decimal)loc["Long"]);
            // An unknown doctor code makes the update fail with a server error instead of silently
            // doing nothing.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/Doctor_Location_Update", new { DoctorCode = "0000", Long = 1, Lat = 1, IsAvialable = true }).Item1);
        }

        [Fact]
        public void GetDoctorDetailGivesTheProfileAndRefusesCodeZero()
        {
            Assert.Equal("Dr. Fahd Nasser", (string)Doctor("GetDoctorDetail/7001")["Table"][0]["DoctorNameEn"]);
            // Codes are gathered from three listing routes, one of them on the clinic controller,
            // and Distinct removes repeats. Each listed code must then open a detail whose
            // DoctorCode matches it.
            var listed = ((JArray)Doctor("GetDoctors")).Concat(Doctor("GetDoctorsBySpec?DoctorSpeciality=1")["result"])
                .Concat(api.Get("api/Clinic/GetDoctorsByClinicCodeDDl_ByOrg?branchID=1&orgID=1&ClinicDept_Code=C01")["Data"]).Select(d => (string)d["DoctorCode"]).Distinct();
            Assert.All(listed, code => Assert.Equal(code, (string)Doctor("GetDoctorDetail/" + code)["Table"][0]["DoctorCode"]));
            // Code 0 and an unknown code are both refused with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetDoctorDetail/0").Item1);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetDoctorDetail/9999").Item1);
        }

        [Fact]
        public void GetDoctorDetailsByPhoneFindsTheDoctorByEitherNumber()
        {
            // MobileNumber and DoctorCode are left empty, so only the phone number drives the
            // match.
            Assert.Equal("7002", (string)Doctor("GetDoctorDetailsByPhone?MobileNumber=&phone=0507000002&DoctorCode=")["data"][0]["DoctorCode"]);
            // With all three lookup values empty there is nothing to match, and the route answers
            // with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetDoctorDetailsByPhone?MobileNumber=&phone=&DoctorCode=").Item1);
        }

        [Fact]
        public void GetDoctorDetailsByCodeReadsTheAlternativeCodeWhenAsked()
        {
            // With UseDoctorAlternativeCode=true, the given code is matched against the
            // alternative code, and the answer carries the regular code.
            Assert.Equal("7001", (string)Doctor("GetDoctorDetailsByCode?DoctorCode=A7001&BranchId=2&UseDoctorAlternativeCode=true")["data"][0]["DoctorCode"]);
            // Without the flag, a doctor asked for in a branch other than its own is not found.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetDoctorDetailsByCode?DoctorCode=7003&BranchId=1").Item1);   // other branch
        }

        // ------------------------------------------------------------------ ratings
        [Fact]
        public void RatingsAreListedAndAveragedAndOutOfRangeOnesRefused()
        {
            // The value 9 lies outside the accepted range, yet the route still answers true, so
            // the effect shows only in the listing below.
            foreach (var rate in new[] { 2, 4, 9 })
                Assert.True((bool)api.Post($"api/Doctor/InsertDoctorEval?Doctor_Code=7003&Evalauation={rate}&EvalComment=r{rate}&Patient_Code=70002", new { }));
            var list = (JArray)Doctor("GetDoctorEvaluation/7003");
            // Only the accepted ratings remain, and they come back as 4 then 2.
            Assert.Equal(new[] { 4, 2 }, list.Select(e => (int)e["Eval_Rate"]));
            // The rating is the mean of the accepted ones: (2 + 4) / 2 = 3, so the refused 9 does
            // not raise it.
            Assert.Equal(3m, (decimal)Doctor("GetDoctorsByRate?DoctorSpeciality=&ClinicDept_Code=&Branch_ID=0&Org_ID=0&Doctor_Code=7003&HighRate=true")[0]["Doctor_Rate"]);
        }

        [Fact]
        public void AddPatientEvalRatesTheAppointment()
        {
            // Offset 31 gives this booking its own day, so it cannot clash with another test's
            // slot.
            long id = Book(api, 31, "08:00-08:30");
            // The route answers a fixed success text, compared verbatim.
            Assert.Equal("تم الحفظ بنجاح", (string)Doctor($"AddPatientEval?Appo_ID={id}&PatientAppo_Eval=5"));
            // Search answers nest rows under Taskresult.Response. Single also proves that the new
            // id appears exactly once for the patient.
            var appo = ((JArray)Doctor("AppointmentSearch?PatientCode=70001")["Taskresult"]["Response"]).Single(a => (long)a["Appo_ID"] == id);
            Assert.Equal(5, (int)appo["PatientAppo_Eval"]);
        }

        // ------------------------------------------------------------------ doctor users
        [Fact]
        public void SavedUserLogsInAndWrongPasswordOrNameCaseIsRefused()
        {
            // The same anonymous object is reused for the duplicate save below.
            var user = new { ClinicCode = "C01", branchID = 1, password = "Pass#7001", userName = "test.doctor7", fullName = "Test Doctor", discount = 0, email = "t@x", mobile = "05", userRoleID = 5 };
            var saved = api.Post("api/Doctor/SaveUser", user);
            Assert.Equal("test.doctor7", (string)saved["data"][0]["Usr_User_Name"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/SaveUser", user).Item1);     // name taken
            // In the query, %23 encodes "#"; a raw "#" would start the URL fragment and cut the
            // password off.
            var login = Doctor("DoctorLogin?UserName=test.doctor7&Password=Pass%237001");
            Assert.Equal((long)saved["data"][0]["Usr_ID"], (long)login["DoctorLoginData"][0]["Usr_ID"]);
            // Send gives a status and the body text, so the refusal message can be checked.
            var (wrong, message) = api.Send("api/Doctor/DoctorLogin?UserName=test.doctor7&Password=Pass%237002");
            Assert.Equal(HttpStatusCode.InternalServerError, wrong);
            Assert.Contains("كلمة المرور", message);
            // The user name is matched case-sensitively: the upper-cased name is refused.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/DoctorLogin?UserName=TEST.doctor7&Password=Pass%237001").Item1);
            // An unknown user is refused with a distinct message from the wrong-password one.
            Assert.Contains("ليس طبيب", api.Send("api/Doctor/DoctorLogin?UserName=nobody.here&Password=x").Item2);
        }

        [Fact]
        public void SavedUserWithoutARoleGetsTheRoleTheBranchSetsForItsClinic()
        {
            // No userRoleID is sent; the role then comes from the branch's setting for clinic C05,
            // which is 7.
            api.Post("api/Doctor/SaveUser", new { ClinicCode = "C05", branchID = 1, password = "Lab#1", userName = "test.lab1", fullName = "Lab Doctor", email = "l@x", mobile = "05" });
            Assert.Equal(7, (int)Doctor("DoctorLogin?UserName=test.lab1&Password=Lab%231")["DoctorLoginData"][0]["Fk_Role_ID"]);
        }

        [Fact]
        public void SavedUserGetsTheBranchRoleNotTheOneAsked()
        {
            // Role 1 is asked for, but clinic C01 in branch 1 assigns role 5, and that wins.
            var saved = api.Post("api/Doctor/SaveUser", new { ClinicCode = "C01", branchID = 1, password = "Pass#1", userName = "test.role1", fullName = "Role Doctor", email = "r@x", mobile = "05", userRoleID = 1 });
            Assert.Equal(5, (int)saved["data"][0]["Fk_Role_ID"]);
        }

        [Fact]
        public void DoctorLoginGivesTheDoctorOfTheUser()
        {
            // The login answer carries the doctor record linked to the user as well as the user
            // row.
            Assert.Equal("7001", (string)Doctor("DoctorLogin?UserName=dr.7001&Password=Doctor@123")["DoctorData"][0]["DoctorCode"]);
        }

        [Fact]
        public void DoctorLoginAnswersNoPasswordHashOrSalt()
        {
            var user = (JObject)Doctor("DoctorLogin?UserName=dr.7001&Password=Doctor@123")["DoctorLoginData"][0];
            Assert.Equal("dr.7001", (string)user["Usr_User_Name"]);
            // The user row must leave out both the password and the salt columns.
            Assert.False(user.ContainsKey("Usr_Password") || user.ContainsKey("Usr_Salt"));
        }

        [Fact]
        public void CheckIsDoctorNeedsAnApplicationOfTheUser()
        {
            // User 1 is linked to application 6. A user with no application is answered with the
            // not-a-doctor message.
            Assert.Equal(6, (int)Doctor("CheckIsDoctor?UserID=1")[0]["App_ID"]);
            Assert.Contains("ليس طبيب", api.Send("api/Doctor/CheckIsDoctor?UserID=999").Item2);
        }

        [Fact]
        public void GetBranchByUserFiltersByStatusAndOrganisation()
        {
            // With status=true, user 1 in organisation 1 gets branches 1 and 2 in that order.
            // Organisation 2 yields a server error.
            Assert.Equal(new[] { 1, 2 }, ((JArray)Doctor("GetBranchByUser?Usr_ID=1&Org_ID=1&status=true")["data"]).Select(b => (int)b["Branch_ID"]));
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetBranchByUser?Usr_ID=1&Org_ID=2").Item1);
        }

        [Fact]
        public void GetUserBranchesListsTheUsersBranches()
        {
            Assert.Equal(2, ((JArray)Doctor("GetUserBranches?Usr_ID=1&Org_ID=1")["data"]).Count);
        }

        [Fact]
        public void GetUserActiveActionsLeavesOutInactiveOnes()
        {
            var actions = ((JArray)Doctor("GetUserActiveActions?Usr_ID=1&Org_ID=1")["data"]).Select(a => (int)a["Action_ID"]).ToList();
            // Only the active actions 1 through 4 remain, in ascending order.
            Assert.Equal(new[] { 1, 2, 3, 4 }, actions);
        }

        // ------------------------------------------------------------------ schedule
        [Fact]
        public void InsertDoctorWorkDaysMakesOneRowPerDayAndRefusesAReversedPeriod()
        {
            // The 31-day span from Day(200) to Day(230) contains several Mondays and Wednesdays.
            var rows = (JArray)api.Post("api/Doctor/InsertDoctorWorkDays", new { StartDate = Day(200), EndDate = Day(230), WorkDays = "1,3", FK_Doctor_ID = "7001", BranchId = 2, ClinicCode = "C03" })["Data"];
            // Even so, only two rows come back, one per weekday code listed, not one per calendar
            // date.
            Assert.Equal(new[] { 1, 3 }, rows.Select(r => (int)r["Day_No"]));
            // An end date before the start date is refused with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/InsertDoctorWorkDays", new { StartDate = Day(230), EndDate = Day(200), WorkDays = "1", FK_Doctor_ID = "7001" }).Item1);
        }

        [Fact]
        public void InsertDoctorScheduleRefusesAShiftEndingBeforeItStarts()
        {
            long id = WorkDay(33);
            int day = (int)DateTime.Today.AddDays(33).DayOfWeek;
            // A shift whose end time is before its start time is refused with Conflict.
            var (status, _) = api.Send("api/Doctor/InsertDoctorSchedule", new { WDCode = day, FirstShiftTimeFrom = "12:00", FirstShiftTimeTo = "09:00", DoctorWDId = id, Fk_Branch_ID = 2 });
            Assert.Equal(HttpStatusCode.Conflict, status);
            // (day + 1) % 7 picks the next weekday, wrapping Saturday (6) to Sunday (0). That
            // weekday is not in the one-day period, so it is also refused.
            Assert.Equal(HttpStatusCode.Conflict, api.Send("api/Doctor/InsertDoctorSchedule", new { WDCode = (day + 1) % 7, FirstShiftTimeFrom = "09:00", FirstShiftTimeTo = "10:00", DoctorWDId = id }).Item1);
        }

        [Fact]
        public void GetDoctorAvailbleWorkDaysLeavesOutDaysOff()
        {
            WorkDay(34);
            // The range is the single day created above, so exactly that date must come back.
            var dates = ((JArray)Doctor($"GetDoctorAvailbleWorkDays?DoctorCode=7001&FromDate={Day(34)}&ToDate={Day(34)}")["DoctorAvailbleWorkDays"]).Select(d => (DateTime)d["Work_Date"]);
            Assert.Equal(new[] { DateTime.Today.AddDays(34) }, dates);
            // IsException=true marks the same day as a day off.
            api.Post("api/Doctor/InsertDoctorWorkDays", new { StartDate = Day(34), EndDate = Day(34), WorkDays = ((int)DateTime.Today.AddDays(34).DayOfWeek).ToString(), FK_Doctor_ID = "7001", BranchId = 2, IsException = true });
            // Once the only day in range is a day off, the route answers with a server error
            // rather than an empty list.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send($"api/Doctor/GetDoctorAvailbleWorkDays?DoctorCode=7001&FromDate={Day(34)}&ToDate={Day(34)}").Item1);
        }

        [Fact]
        public void GetDoctorShiftsByClinicDateGivesTheShiftOfTheDay()
        {
            WorkDay(35);
            var shift = Doctor($"GetDoctorShiftsBy_Clinic_Date?Day={(int)DateTime.Today.AddDays(35).DayOfWeek}&Date={Day(35)}&branchID=2&Doctor_ID=7001&ClinicDept_Code=C03")["Shifts"][0];
            // Shift times come back as "HH:mm:ss" strings of the 09:00-12:00 schedule.
            Assert.Equal("09:00:00", (string)shift["DS_FirstShift_TimeFrom"]);
            Assert.Equal("12:00:00", (string)shift["DS_FirstShift_TimeTo"]);
        }

        [Fact]
        public void GetDoctorShiftsByClinicDateRefusesAWrongDate()
        {
            // A calendar day that cannot exist makes the route fail with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetDoctorShiftsBy_Clinic_Date?Day=1&Date=2024-02-30&branchID=2&Doctor_ID=7001&ClinicDept_Code=C03").Item1);
        }

        // ------------------------------------------------------------------ slots and booking
        [Fact]
        public void GetDoctorAppointmentsListsTheShiftSlotsWithTheBookedOneTaken()
        {
            WorkDay(40);
            // The helper's 0 means refused, so a non-zero id proves the booking went in before
            // slots are read.
            Assert.NotEqual(0, Book(api, 40, "09:30-10:00"));
            var days = (JArray)Doctor($"GetDoctorAppointments?StartDate={Day(40)}&DoctorCode=7001&Fk_Branch_ID=2")["result"];
            var day = days.Single(d => (string)d["Date"] == Day(40));
            var slots = day["DoctorAppointments"];
            // The 09:00-12:00 shift in 30-minute steps gives exactly these six periods.
            Assert.Equal(new[] { "09:00-09:30", "09:30-10:00", "10:00-10:30", "10:30-11:00", "11:00-11:30", "11:30-12:00" }, slots.Select(s => (string)s["Appo_Period"]));
            Assert.Equal(new[] { "09:30-10:00" }, slots.Where(s => (bool)s["IsBooked"]).Select(s => (string)s["Appo_Period"]));
        }

        [Fact]
        public void BindAppointmentsGivesTheWholeGridWithTheShiftMarked()
        {
            WorkDay(41);
            // The start carries a 08:00 time while the end is a bare date. With 60-minute steps,
            // the grid runs to the end of the day: 16 entries.
            var grid = (JArray)Doctor($"BindAppointments?SatrtTime={Day(41)}T08:00:00&EndTime={Day(41)}&Duration=60&DoctorCode=7001&BranchId=2&Date={Day(41)}&orgId=1")["Taskresult"]["Response"];
            Assert.Equal(16, grid.Count);                                             // 08:00 .. 23:00
            // Only the hours inside the 09:00-12:00 shift are flagged as shift slots.
            Assert.Equal(new[] { "09:00-10:00", "10:00-11:00", "11:00-12:00" }, grid.Where(s => (bool)s["ISDr_Shift"]).Select(s => (string)s["Appo_Period"]));
        }

        [Fact]
        public void CheckIfAppointmentAvailableAnswersOneForAnOverlap()
        {
            long id = Book(api, 50, "10:00-10:30");
            // The answer is the value of the first property of the first row. An AppoId other than
            // 0 leaves that appointment out of the overlap check.
            string Check(string from, string to, long appo) =>
                Doctor($"CheckIfAppointmentAvailable?AppoStart={AmPm(50, from)}&AppoEnd={AmPm(50, to)}&BrnachId=2&AppoId={appo}&DoctorCode=7001&ClinicCode=C03")["Taskresult"]["Response"][0].First.First.ToString();
            // 10:15-10:45 overlaps the booked 10:00-10:30, so the answer is 1.
            Assert.Equal("1", Check("10:15", "10:45", 0));
            Assert.Equal("0", Check("10:30", "11:00", 0));                             // touching, not overlapping
            Assert.Equal("0", Check("10:00", "10:30", id));                            // the appointment itself
        }

        [Fact]
        public void CreateappBooksOnceForATakenSlot()
        {
            long id = Book(api, 51, "11:00-11:30");
            Assert.NotEqual(0, id);
            // 11:15-11:45 overlaps the 11:00-11:30 booking, so the second booking is refused and
            // gets id 0.
            Assert.Equal(0, Book(api, 51, "11:15-11:45"));
            var mine = ((JArray)Doctor("AppointmentSearchByDoctor?DoctorCode=7001&Branch_ID=2")["Taskresult"]["Response"])
                .Where(a => ((DateTime)a["Appo_Start"]).Date == DateTime.Today.AddDays(51)).ToList();
            Assert.Equal(id, (long)Assert.Single(mine)["Appo_ID"]);
            // The stored start is the booked day plus the slot's start time, 11:00.
            Assert.Equal(DateTime.Today.AddDays(51).AddHours(11), (DateTime)mine[0]["Appo_Start"]);
        }

        [Fact]
        public void CreateappAnswersATakenSlotAsNotBooked()
        {
            Book(api, 53, "11:00-11:30");
            var (status, body) = api.Send("api/Doctor/createapp", new { app_id = Day(53), slot_id = "11:00-11:30", pat_code = "70002", pat_nameAr = "سالم", identity_no = "1070000002",
                mobile_no = "0557000002", pat_age = "30", dr_code = "7001", BranchId = 2, dr_codeText = "د. فهد", codeText_dr = " Dr. Fahd", app_idText = Day(53), slot_idText = "11:00-11:30" });
            // Through Send, a taken slot shows up as a server error. Its body still carries JSON,
            // with Status 2.
            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Equal(2, (int)JObject.Parse(body)["Status"]);
        }

        [Fact]
        public void AppointmentSearchFindsThePatientsAppointments()
        {
            long id = Book(api, 52, "08:00-08:30");
            var appo = ((JArray)Doctor("AppointmentSearch?PatientCode=70001")["Taskresult"]["Response"]).Single(a => (long)a["Appo_ID"] == id);
            Assert.Equal("7001", (string)appo["DoctorCode"]);
            // A patient code with no appointments is answered with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/AppointmentSearch?PatientCode=00000").Item1);
        }

        // ------------------------------------------------------------------ appointment bills
        [Fact]
        public void CreateZeroAppBillsAnAppointmentOnceAndOpensItsVisit()
        {
            // Doctor 7003 is booked in branch 3, the branch whose organisation 2 is used for the
            // bill.
            long id = Book(api, 60, "09:00-09:30", "7003", 3);
            var ok = api.Post("api/Doctor/createZeroApp", new { pat_code = "70001", BranchId = 3, OrgId = 2, app_id = id.ToString(), User_Id = "1", ClinicDept_Code = "C04" });
            Assert.Equal("The bill has been successfully booked", (string)ok["Message"]);
            // Billing the same appointment a second time must not open a second visit.
            api.Post("api/Doctor/createZeroApp", new { pat_code = "70001", BranchId = 3, OrgId = 2, app_id = id.ToString(), User_Id = "1", ClinicDept_Code = "C04" });
            // The cast to long? lets waiting-list rows without an appointment id compare as not
            // equal instead of throwing.
            var visits = ((JArray)Doctor("GetPatientWaitingList?DoctorCode=7003&Fk_Org_ID=2&Fk_Branch_ID=3")["DoctorWaitingList"]).Where(v => (long?)v["Fk_Appo_ID"] == id);
            Assert.Single(visits);
            // An unknown appointment id gets the failure message in the answer body.
            Assert.Equal("failed to book bill", (string)api.Post("api/Doctor/createZeroApp", new { pat_code = "70001", BranchId = 3, OrgId = 2, app_id = "999999", User_Id = "1" })["Message"]);
        }

        [Fact]
        public void AddNewBillByAppoIdBillsAKnownPatientOnly()
        {
            // No appointment id is given; the bill is built from the patient, branch and doctor.
            var bill = api.Post("api/Doctor/AddNewBillByAppoID", new { pat_code = "70002", BranchId = 3, OrgId = 2, User_Id = "1", ClinicDept_Code = "C04", dr_code = "7003" });
            Assert.Equal("70002", (string)bill["Data"][0]["Patient_Code"]);
            // A positive Diag_HD_Code shows that a bill header was created.
            Assert.True((decimal)bill["Data"][0]["Diag_HD_Code"] > 0);
            // An empty patient code gets the same failure message as an unknown appointment.
            Assert.Equal("failed to book bill", (string)api.Post("api/Doctor/AddNewBillByAppoID", new { pat_code = "", BranchId = 3, OrgId = 2, User_Id = "1", dr_code = "7003" })["Message"]);
        }

        [Fact]
        public void CreateFullCycleOfCloseAppClosesTheVisitAndCancelsTheAppointment()
        {
            long id = Book(api, 61, "09:00-09:30", "7003", 3);
            var body = new { pat_code = "70001", BranchId = 3, OrgId = 2, app_id = id.ToString(), User_Id = "1", ClinicDept_Code = "C04", UserName = "dr.7001" };
            // One call bills the appointment, closes the patient's file and cancels the
            // appointment.
            var closed = (JArray)api.Post("api/Doctor/createFullCycleOfCloseApp", body);
            Assert.True((bool)closed[0]["PAT_FILE_CLOSED"]);
            // The cancelled appointment no longer appears in the patient's search.
            Assert.DoesNotContain((JArray)Doctor("AppointmentSearch?PatientCode=70001")["Taskresult"]["Response"], a => (long)a["Appo_ID"] == id);
            // Repeating the call on the already closed appointment answers with a fixed error
            // message instead of billing again.
            Assert.Equal("حدث خطا عند عمل فاتوره صفريه", (string)api.Post("api/Doctor/createFullCycleOfCloseApp", body)["Message"]);
        }
    }
}
