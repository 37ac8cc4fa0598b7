/*
 * Exercises the doctor's-desk routes of the doctor controller over HTTP, mostly on a fresh visit.
 * Visit opens that visit by posting AddNewBillByAppoID and returns its Diag_HD_Code. Helpers build
 * the PostDiagnosis and AddServices paths and read back the diagnosis row and the patient's
 * branch-2 balance, so a test can take a baseline, act, and compare. Writes that no route reads
 * back are checked with Db, which queries the SQLite file under ApiFixture.Root through python3
 * and compares the printed tuple list as text. Many tests share patient 70002, so balance checks
 * compare differences rather than absolute amounts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>DoctorController, the doctor's desk: visits, diagnosis, ICD codes, services and approvals, balance, sick leave,
    /// signature. Each test opens its own visit (a mobile bill) of patient 70002 with doctor 7001 unless it says otherwise.</summary>
    [Collection("api")]
    public class DoctorDeskTests
    {
        readonly ApiFixture api;
        /// <summary>
        /// One value shared by every test in the class, used as the entry, visit and statement date
        /// so that all those calls refer to the same day.
        /// </summary>
        static readonly string Today = DoctorTests.Day(0);

        public DoctorDeskTests(ApiFixture api) { this.api = api; }

        JToken Doctor(string path) => api.Get("api/Doctor/" + path);

        /// <summary>
        /// Opens the visit in branch 2, org 1, clinic C03 and reads the header code from the first
        /// Data row. Each call makes a new visit.
        /// </summary>
        long Visit(string patient = "70002", string doctor = "7001") =>
            (long)api.Post("api/Doctor/AddNewBillByAppoID", new { pat_code = patient, BranchId = 2, OrgId = 1, User_Id = "1", ClinicDept_Code = "C03", dr_code = doctor })["Data"][0]["Diag_HD_Code"];

        /// <summary>
        /// Patient 70002 and doctor 7001 are fixed here, so only visits opened with the default
        /// arguments can be read back.
        /// </summary>
        JToken Diagnosis(long visit) =>
            Doctor($"GetPatientDiagnosis?PatientCode=70002&DoctorCode=7001&BranchID=2&EntryDate={Today}&Diag_HD_Code={visit}&VisitType=1&fkCompanyId=1&Fk_Org_ID=1")["PatientDiagnosis"][0];

        /// <summary>
        /// The balance is read for branch 2 up to Today, so services added earlier by other tests
        /// on the same patient are included.
        /// </summary>
        decimal Balance() => (decimal)Doctor($"GetPatientBalanceForDoctor?PatientCode=70002&Fk_Branch_ID=2&DateTo={Today}")["PatientBalance"];

        /// <summary>
        /// Returns only a path; every vital sign travels in the query string and the body is posted
        /// empty. The history is inserted unencoded, so callers pass a single word.
        /// </summary>
        string PostDiagnosis(long visit, string history) =>
            $"api/Doctor/PostDiagnosis?PatientCode=70002&DoctorCode=7001&ClinicCode=C03&EntryDate={Today}&EntryTime=10:00&Temp=37.5&BP=130/85&WT=72&HT=171" +
            $"&Pulse=88&PatientHistory={history}&SignificantSigns=Thirst&UserName=dr.7001&DurationIllness=3d&IsApproved=true&Oxygen=97&Diag_HD_Code={visit}" +
            "&HeadCircumference=&Hemoglobin=13&Sugar=140";

        /// <summary>
        /// Quantity 1 and no discount, so NetAmount equals the amount. The two flags render as
        /// "True" or "False" through interpolation, and the type string becomes ServiceTypeCode.
        /// </summary>
        string AddService(long visit, string code, string type, decimal amount, bool cash, bool notCovered) =>
            $"api/Doctor/AddServices?PatientCode=70002&DoctorCode=7001&ClinicCode=C03&Visit_Date={Today}&VisitTime=10:20&ServiceCode={code}&ServiceAmount={amount}" +
            $"&Quantity=1&DiscountAmount=0&NetAmount={amount}&ServiceTypeCode={type}&BillNo=0&UserName=dr.7001&ER_STATUS=false&IsNotCovered={notCovered}&BranchId=2" +
            $"&IsCash={cash}&Is_Dermatology=false&ServiceModifiedBy=&DiagHeaderCode={visit}&Fk_Pat_ID=2";

        /// <summary>Rows of a query on the stand-in's database (for writes no route reads back).</summary>
        static string Db(string sql)
        {
            // The database path and the SQL are passed to python3 as argv, each wrapped in double
            // quotes. The SQL must therefore use only single-quoted literals.
            var p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-c \"import sqlite3,sys; print(sqlite3.connect(sys.argv[1]).execute(sys.argv[2]).fetchall())\" "
                + "\"" + Path.Combine(ApiFixture.Root, ".run/clinic.db") + "\" \"" + sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // The output is the Python repr of the fetched rows, for example [('L002',),
            // ('S003',)]. It is read to the end before WaitForExit so that a full pipe cannot
            // stall the child process.
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }

        // ------------------------------------------------------------------ waiting list and visits
        [Fact]
        public void ClosedVisitLeavesTheWaitingListAndComesBackWhenReopened()
        {
            // Uses patient 70001 with doctor 7002, so this waiting list is not touched by the
            // tests that use doctor 7001.
            long visit = Visit("70001", "7002");
            // Any non-OK answer, such as a 500 for an empty list, counts as "not waiting".
            bool Waiting()
            {
                var (status, body) = api.Send("api/Doctor/GetPatientWaitingList?DoctorCode=7002&Fk_Org_ID=1&Fk_Branch_ID=2");
                return status == HttpStatusCode.OK && JObject.Parse(body)["DoctorWaitingList"].Any(v => (long)v["Diag_HD_Code"] == visit);
            }
            Assert.True(Waiting());
            // Closing answers "1" and removes the visit from the list. Sending CloseVisit=false
            // for the same day and clinic puts it back.
            Assert.Equal("1", (string)Doctor($"CloseVisit?PatientCode=70001&EntryDate={Today}&ClinicCode=C03&DoctorCode=7002"));
            Assert.False(Waiting());
            Doctor($"CloseVisit?PatientCode=70001&EntryDate={Today}&ClinicCode=C03&DoctorCode=7002&CloseVisit=false");
            Assert.True(Waiting());
        }

        [Fact]
        public void GetAllPatientVisitsFiltersByVisitAndState()
        {
            long visit = Visit();
            // Filtering by the visit code yields exactly that one visit. Adding
            // PAT_FILE_CLOSED=true for this open visit matches nothing and answers 500.
            Assert.Equal(visit, (long)Doctor($"GetAllPatientVisits?Patient_Code=70002&Fk_Branch_ID=2&Fk_Org_ID=1&Diag_Header_Code={visit}")["PatientAllVisit"].Single()["Diag_HD_Code"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send($"api/Doctor/GetAllPatientVisits?Patient_Code=70002&Fk_Branch_ID=2&Fk_Org_ID=1&Diag_Header_Code={visit}&PAT_FILE_CLOSED=true").Item1);
        }

        [Fact]
        public void CheckTrnDiagnosisHeaderFindsTheVisitByCode()
        {
            long visit = Visit();
            // Response is JSON text nested inside Taskresult, so it is parsed again; its field is
            // the camel-cased diag_HD_Code. An unknown code gives "[]".
            var found = JArray.Parse((string)Doctor($"CheckTrnDiagnosisHeader?PatientCode=70002&DoctorCode=7001&EntryDate={Today}&Diag_HD_Code={visit}")["Taskresult"]["Response"]);
            Assert.Equal(visit, (long)found.Single()["diag_HD_Code"]);
            Assert.Equal("[]", (string)Doctor($"CheckTrnDiagnosisHeader?PatientCode=70002&DoctorCode=7001&EntryDate={Today}&Diag_HD_Code=999999")["Taskresult"]["Response"]);
        }

        // ------------------------------------------------------------------ diagnosis and vitals
        [Fact]
        public void PostDiagnosisSavesTheVitalsOfAnExistingVisitOnly()
        {
            long visit = Visit();
            // The saved vitals are read back through GetPatientDiagnosis. A visit code that does
            // not exist is answered with 409.
            Assert.Equal("Ok", (string)api.Post(PostDiagnosis(visit, "Diabetes"), new { })["mes"]);
            var d = Diagnosis(visit);
            Assert.Equal("130/85", (string)d["BP"]);
            Assert.Equal("Diabetes", (string)d["Patient_History"]);
            Assert.Equal(140, (int)d["Sugar"]);
            Assert.Equal(HttpStatusCode.Conflict, api.Send(PostDiagnosis(999999, "x"), new { }).Item1);
        }

        [Fact]
        public void DiseaseHistoryIsKeptByALaterPostDiagnosis()
        {
            long visit = Visit();
            // The route answers with a fixed text. The later PostDiagnosis writes Patient_History,
            // but Disease_History must stay as set here. An unknown visit gives 409.
            Assert.Equal("تم لحفظ بنجاح", (string)api.Post("api/Doctor/UpdateDiseaseHistory", new { Disease_History = "Asthma since 2019", Diag_HD_Code = visit }));
            api.Post(PostDiagnosis(visit, "Cough"), new { });
            Assert.Equal("Asthma since 2019", (string)Diagnosis(visit)["Disease_History"]);
            Assert.Equal(HttpStatusCode.Conflict, api.Send("api/Doctor/UpdateDiseaseHistory", new { Disease_History = "x", Diag_HD_Code = 999999 }).Item1);
        }

        [Fact]
        public void NurseCareIsSavedOnTheVisit()
        {
            long visit = Visit();
            // The nurse id comes back as NurseCareID. A body with the impossible date 2024-02-30
            // and no NurseCareStatus fails with 500.
            Assert.Equal("تم الحفظ بنجاح", (string)api.Post("api/Doctor/Diagnosis_Header_UpdateNurseCare", new { NurseID = 77, NurseCareStatus = true, NurseCareDateTime = Today + "T10:05:00", Diag_HD_Code = visit }));
            Assert.Equal(77, (long)Diagnosis(visit)["NurseCareID"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/Diagnosis_Header_UpdateNurseCare", new { NurseID = 77, NurseCareDateTime = "2024-02-30", Diag_HD_Code = visit }).Item1);
        }

        [Fact]
        public void AddNewTrnIcdAddsACodeOncePerVisit()
        {
            long visit = Visit();
            var icd = new { PatientCode = "70002", DoctorCode = "7001", EntryDate = Today, ICDCode = "J45.9", ICDDesc = "Asthma", Entry_DateREV = Today, Fk_Diag_HD_Code = visit, Fk_Pat_ID = 2 };
            // The same code is posted twice. The second post still reports success, yet ICD10
            // shows the code only once, formatted as "code - description".
            api.Post("api/Doctor/AddNewTrnIcd", icd);
            Assert.Equal("تم الحفظ بنجاح", (string)api.Post("api/Doctor/AddNewTrnIcd", icd));
            Assert.Equal("J45.9 - Asthma", (string)Diagnosis(visit)["ICD10"]);
        }

        [Fact]
        public void InsertDoctorIcdsKeepsAFavouriteOnce()
        {
            var fav = new[] { new { fav_CDCode = "K21.9", fav_CDDesc = "Reflux", fk_doctor_code = "7002" } };
            // Posted twice for doctor 7002; the second answer is "1", and the table still holds a
            // single favourite row.
            api.Post("api/Doctor/InsertDoctorICDs", fav);
            Assert.Equal("1", (string)api.Post("api/Doctor/InsertDoctorICDs", fav));
            Assert.Equal("[('K21.9', 'Reflux')]", Db("SELECT fav_CDCode, fav_CDDesc FROM DoctorICDFav WHERE fk_doctor_code = '7002'"));
        }

        [Fact]
        public void SelectLinkedDiagnosisServiceGivesTheServicesAndMedicinesOfTheCode()
        {
            // E11.9 links to one service row (L002) and to one medicine row, which has a null
            // ServiceCode and carries the item code instead.
            var links = (JArray)Doctor("SelectLinkedDiagnosisService?branchID=1&serviceCode=&itemCode=&icdCode=E11.9")["result"];
            Assert.Equal(new[] { "L002", null }, links.Select(l => (string)l["ServiceCode"]));
            Assert.Equal("MED-METF-500", (string)links[1]["ItemCode"]);
        }

        // ------------------------------------------------------------------ services
        [Fact]
        public void GetAllServiceListsTheBranchServices()
        {
            Assert.Contains((JArray)Doctor("GetAllService?BranchID=1")["Data"], s => (string)s["Service_Code"] == "L001");
        }

        [Fact]
        public void GetAllServiceByClinicDeptCodeListsServices()
        {
            Assert.Contains((JArray)Doctor("GetAllServiceByClinicDept_Code?BranchID=1&ClinicDept_Code=C05")["Data"], s => (string)s["Service_Code"] == "L002");
        }

        [Fact]
        public void GetServicebyCodeGivesThePrice()
        {
            // L001 costs 80 in branch 1. Asked for branch 2, the same code answers 500.
            Assert.Equal(80m, (decimal)Doctor("GetServicebyCode?serviceCode=L001&fkBranchId=1")["Service"][0]["Service_Price"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetServicebyCode?serviceCode=L001&fkBranchId=2").Item1);
        }

        [Fact]
        public void GetDoctorAssginedServicesListsTheDoctorsServices()
        {
            // The list arrives as JSON text with camel-cased keys, in this code order.
            var list = JArray.Parse((string)Doctor("GetDoctorAssginedServices?BranchId=2&DoctorCode=7001&ClinicCode=C03")["DoctorAssginedServices"]);
            Assert.Equal(new[] { "L001", "R001", "S003" }, list.Select(s => (string)s["service_Code"]));
        }

        [Fact]
        public void BalanceOfEachBranchOfTheOrganisation()
        {
            // A 300 cash service on a fresh visit in branch 2 must show up in the all-branches
            // list for branch 2 and agree with Balance().
            api.Post(AddService(Visit(), "S003", "1", 300, true, false), new { });
            var rows = JArray.Parse((string)Doctor("GetPatientBalanceAllBranches?Org_ID=1&PatientCode=70002&DoctorCode=7001&PlanDoctorCode=7001")["data"]);
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r["branch_ID"]));
            Assert.True((decimal)rows[1]["balance"] >= 300);
            Assert.Equal(Balance(), (decimal)rows[1]["balance"]);
        }

        [Fact]
        public void OrdersAndOtherServicesOfAVisitAreListed()
        {
            long visit = Visit();
            // The type 3 line is listed by GetPatientServiceDetails and the type 1 line by
            // GetPatientEmergency, one row each for this fresh visit.
            api.Post(AddService(visit, "L001", "3", 80, true, false), new { });
            api.Post(AddService(visit, "S002", "1", 150, true, false), new { });
            var orders = Doctor($"GetPatientServiceDetails?patientCode=70002&doctorCode=7001&EntryDate={Today}&branchId=2&Fk_Diag_HD_Code={visit}")["PatientServiceDetails"];
            Assert.Equal("L001", (string)orders.Single()["Service_Code"]);
            var others = Doctor($"GetPatientEmergency?BranchID=2&DiagHeaderCode={visit}&FkCompanyId=1")["PatientEmergency"];
            Assert.Equal("S002", (string)others.Single()["Service_Code"]);
        }

        [Fact]
        public void AddServicesSavesOrdersAndOtherServices()
        {
            long visit = Visit();
            decimal before = Balance();
            // The non-cash but not-covered 40 and the cash 150 both count toward the balance: 40 +
            // 150 = 190.
            Assert.Equal("OK", (string)api.Post(AddService(visit, "L002", "3", 40, false, true), new { })["Message"]);
            Assert.Equal("OK", (string)api.Post(AddService(visit, "S002", "1", 150, true, false), new { })["Message"]);
            Assert.Equal(before + 190, Balance());
        }

        [Fact]
        public void AddServicesWithDiagnosisDetailFilesTheApprovalsAndSkipsRepeatedServices()
        {
            long visit = Visit();
            // Amounts and quantity are sent as strings. ServiceCovered is always the opposite of
            // the cash flag.
            object Line(string code, string type, decimal amount, bool cash, bool need) => new { Entry_Date = Today, Entry_Time = "10:10:00", ServiceType_Code = type,
                Patient_Code = "70002", ClinicDept_Code = "C03", ServiceCode = code, ServiceAmount = amount.ToString(), Quantity = "1", DiscountAmount = "0",
                NetAmount = amount.ToString(), IsCash = cash, IsNotCovered = false, Fk_Diag_HD_Code = visit.ToString(), NeedApproval = need, ServiceCovered = !cash, ServiceNameEn = code };
            // Three lines: covered L001 needing no approval, covered R001 needing approval, and
            // cash S001.
            var request = new { DiagHeaderCode = visit, FileType = "2", Usr_ID = 1, DoctorCode = "7001", Usr_User_Name = "dr.7001", FK_BranchID = 2, InsCompanyCode = "INS1", Fk_Pat_ID = 2,
                Services = new[] { Line("L001", "3", 80, false, false), Line("R001", "4", 120, false, true), Line("S001", "1", 200, true, false) } };
            decimal before = Balance();
            Assert.Equal("OK", (string)api.Post("api/Doctor/AddServicesWithDiagnosisDetail", request)["Result"]);
            // The same request is posted twice and both answers are "OK". The balance rises by the
            // 200 cash line only once, because the repeated lines are skipped.
            Assert.Equal("OK", (string)api.Post("api/Doctor/AddServicesWithDiagnosisDetail", request)["Result"]);
            Assert.Equal(before + 200, Balance());                                   // the cash line once; covered lines are not the patient's
            // Only the covered lines file approvals. L001 gets Status 1 and the posting user's
            // name; R001 gets Status 2 and no name.
            Assert.Equal("[('L001', 1, 'dr.7001'), ('R001', 2, None)]", Db("SELECT a.ServiceCode, a.Status, a.Approval_UserName FROM InternalApproval_Detail a " +
                $"JOIN TrnDiagnosis_Detail d ON d.Diag_Det_ID = a.Fk_Ref_ID WHERE d.Fk_Diag_HD_Code = {visit} ORDER BY a.ServiceCode"));
            // A request with no service lines is answered with 400.
            Assert.Equal(HttpStatusCode.BadRequest, api.Send("api/Doctor/AddServicesWithDiagnosisDetail", new { DiagHeaderCode = visit }).Item1);
        }

        // ------------------------------------------------------------------ results and settings
        [Fact]
        public void GetRadiologyInfoGivesThePatientsReports()
        {
            // Patient 70001 has an R001 report. Patient 70002 has none, which answers 500.
            Assert.Equal("R001", (string)Doctor("GetRadiologyInfo?patientCode=70001")["RadiologyInfo"][0]["Service_Code"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetRadiologyInfo?patientCode=70002").Item1);
        }

        [Fact]
        public void GetTestAnalysisFiltersByVisitDate()
        {
            // Two analyses exist on 2024-05-10; the next day has none and answers 500.
            Assert.Equal(2, ((JArray)Doctor("GetTestAnalysis?patientCode=70001&branchId=2&VisitDate=2024-05-10")["TestAnalysisInfo"]).Count);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/GetTestAnalysis?patientCode=70001&branchId=2&VisitDate=2024-05-11").Item1);
        }

        [Fact]
        public void GetIntegrationGivesTheBranchSettings()
        {
            Assert.Equal(new[] { "LIS", "PACS" }, ((JArray)Doctor("GetIntegration?FK_Branch_ID=1")["result"]).Select(i => (string)i["Integration_Name"]));
        }

        // ------------------------------------------------------------------ balance and statement
        [Fact]
        public void LabTestsOrderedOnAVisitAreCountedInTheStatistics()
        {
            // Reads the value of the first property of the first result row, whatever its column
            // is named.
            int Count() => (int)api.Get($"api/Account/getCountOfLabTests?Branch_ID=2&Org_ID=1&DateFrom={Today}&DateTo={Today}&ClinicCode=&DoctorCode=7001")["result"][0].First.First;
            int before = Count();
            // One type 3 lab line on a fresh visit of doctor 7001 today raises the count by one.
            api.Post(AddService(Visit(), "L002", "3", 40, true, false), new { });
            Assert.Equal(before + 1, Count());
        }

        [Fact]
        public void ABillPaysTheServicesOrderedOnTheVisit()
        {
            long visit = Visit();
            decimal before = Balance();
            // The cash service raises the balance by 300. The cash bill then pays 300 + 15 % VAT =
            // 345 in branch 2 and brings the balance back to the baseline.
            api.Post(AddService(visit, "S003", "1", 300, true, false), new { });
            Assert.Equal(before + 300, Balance());
            BillingTests.Bill(api, "70002", Today, new[] { BillingTests.Line("S003", 300, 1) }, branch: 2, doctor: "7001", clinic: "C03", paid: 345);
            Assert.Equal(before, Balance());
        }

        [Fact]
        public void ASkippedRepeatedServiceFilesNoApproval()
        {
            long visit = Visit();
            // Covered 50 lines that need no approval, all on one fresh visit.
            object Line(string code, string type) => new { Entry_Date = Today, Entry_Time = "10:10:00", ServiceType_Code = type, Patient_Code = "70002",
                ClinicDept_Code = "C03", ServiceCode = code, ServiceAmount = "50", Quantity = "1", DiscountAmount = "0", NetAmount = "50", IsCash = false,
                IsNotCovered = false, Fk_Diag_HD_Code = visit.ToString(), NeedApproval = false, ServiceCovered = true, ServiceNameEn = code };
            object Request(params object[] lines) => new { DiagHeaderCode = visit, FileType = "2", Usr_ID = 1, DoctorCode = "7001", Usr_User_Name = "dr.7001",
                FK_BranchID = 2, InsCompanyCode = "INS1", Fk_Pat_ID = 2, Services = lines };
            // S003 is sent alone, then again together with L002. The approval list holds each code
            // once, so the skipped repeat of S003 filed nothing.
            api.Post("api/Doctor/AddServicesWithDiagnosisDetail", Request(Line("S003", "1")));
            api.Post("api/Doctor/AddServicesWithDiagnosisDetail", Request(Line("L002", "3"), Line("S003", "1")));
            Assert.Equal("[('L002',), ('S003',)]", Db("SELECT a.ServiceCode FROM InternalApproval_Detail a JOIN InternalApproval_Header h ON h.IAH_ID = a.Fk_IAH_ID " +
                $"WHERE h.Fk_Diag_HD_Code = {visit} ORDER BY a.ServiceCode"));
        }

        [Fact]
        public void BalanceCountsCashAndNotCoveredServicesOnly()
        {
            long visit = Visit();
            decimal before = Balance();
            // A covered line leaves the balance unchanged. A non-cash line marked not covered adds
            // its full 300.
            api.Post(AddService(visit, "R001", "4", 120, false, false), new { });
            Assert.Equal(before, Balance());
            api.Post(AddService(visit, "S003", "1", 300, false, true), new { });
            Assert.Equal(before + 300, Balance());
        }

        [Fact]
        public void GetPatientAccountStatementReportListsTheServiceLines()
        {
            long visit = Visit();
            // The cash service appears in the statement as a debit of its full 220.
            api.Post(AddService(visit, "S004", "1", 220, true, false), new { });
            var lines = (JArray)Doctor($"GetPatientAccountStatementReport?Patient_Code=70002&Fk_Branch_ID=2&Fk_Org_ID=1&FromDate={Today}&ToDate={Today}&DoctorCode=7001&AddTreatmentPlan=false")["PatientAccountStatement"];
            Assert.Contains(lines, l => (string)l["Service_Code"] == "S004" && (decimal)l["Debit"] == 220);
        }

        // ------------------------------------------------------------------ sick leave and signature
        [Fact]
        public void AddNewSickLeaveDoctorGivesANewNumberAndNeedsThePatient()
        {
            // The patient code is the only field varied; the Hijri and Gregorian dates are sent as
            // given.
            object Leave(string patient) => new { PatientCode = patient, EntryDate = Today, DoctorCode = "7001", FK_BranchID = 2, DateHijri = "1448/06/24", SickLeaveDaysNumber = 3,
                EndDateHijri = "1448/06/27", BranchName = "Riyadh", Usr_User_Name = "dr.7001", StartGeoDate = Today, EndGeoDate = Today, Usr_ID = 1, Fk_Pat_ID = 2 };
            // Data holds the new number as a string. Each insert must return a larger number than
            // the one before.
            long first = long.Parse((string)api.Post("api/Doctor/AddNewSickLeaveDoctor", Leave("70002"))["Data"]);
            long second = long.Parse((string)api.Post("api/Doctor/AddNewSickLeaveDoctor", Leave("70002"))["Data"]);
            Assert.True(second > first);
            // A null PatientCode fails with 500.
            Assert.Equal(HttpStatusCode.InternalServerError, api.Send("api/Doctor/AddNewSickLeaveDoctor", Leave(null)).Item1);
        }

        [Fact]
        public void UploadDoctorSignatureSavesTheImage()
        {
            // A four-byte file named sign.png is sent in the "file" field of a multipart form.
            var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2, 3, 4 }), "file", "sign.png" } };
            var saved = JObject.Parse(api.Client.PostAsync("api/Doctor/uploadDoctorSignature", form).Result.Content.ReadAsStringAsync().Result);
            // The answer names the stored file. That name still ends in .png, and the bytes under
            // src/Uploaded_Files/DoctorSignature match what was sent.
            Assert.EndsWith(".png", (string)saved["fileName"]);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(ApiFixture.Root, "src/Uploaded_Files/DoctorSignature", (string)saved["fileName"])));
            // A form without a file is answered with 409.
            Assert.Equal(HttpStatusCode.Conflict, api.Client.PostAsync("api/Doctor/uploadDoctorSignature", new MultipartFormDataContent()).Result.StatusCode);
        }
    }
}
