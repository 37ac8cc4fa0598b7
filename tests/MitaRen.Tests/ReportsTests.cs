/*
 * Integration tests for the report endpoints, run against a live API through the shared ApiFixture
 * and checked against the sample data described below. Most tests post a query string to a report
 * route and get back a JSON object holding the report's Url and Path. They then download the PDF
 * at that Url, turn it into text with pdftotext, and assert on label and value pairs in that text.
 * Other tests check the routes that serve files: the same bytes must come back, and any path
 * outside the app folders must be refused. Patient look-up queries are also covered.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    // Sample data (stubs/SqlServer/data/reports.sql): R0001 has lab tests 101 (CBC 13.5) and 102 (sugar 162) of request 7001,
    // a chest X-ray, two medicines and visit 9001; R0002 has lab test 103 (CBC 9.8), one medicine and visit 9002; R0003 has none.
    [Collection("api")]
    public class ReportsTests
    {
        /// <summary>
        /// Fixture shared by every class in the "api" collection; xUnit does not run the tests of
        /// one collection in parallel.
        /// </summary>
        readonly ApiFixture api;

        public ReportsTests(ApiFixture api) { this.api = api; }

        JObject Report(string path, object body = null)
        {
            // A null body is sent as an empty string. The cast throws when a route answers with a
            // plain string instead of an object, so the "No data exists" cases call api.Post
            // directly.
            return (JObject)api.Post("api/Reports/" + path, body ?? "");
        }

        // the text of the PDF at the report's Url, white space folded
        string PdfText(JObject report)
        {
            // GetTempFileName creates an empty file, which the downloaded PDF bytes then
            // overwrite.
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, api.Client.GetByteArrayAsync((string)report["Url"]).Result);
            // The "-" argument makes pdftotext write its text to standard output, so pdftotext
            // must be on the PATH of the test machine.
            var info = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 };
            using (var p = Process.Start(info))
            {
                // The output is read to its end before WaitForExit, so the child never blocks on a
                // full pipe.
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                File.Delete(file);
                // Runs of spaces and line breaks become one space, so an assertion can match a
                // label and its value even when the PDF breaks the line between them.
                return Regex.Replace(text, @"\s+", " ");
            }
        }

        [Fact]
        public void LabResultPrintShowsEveryTestOfThePatientAndNoOther()
        {
            var report = Report("Report_LabResultPrint?Lab_No=&LabPatient=R0001&Labtype=&IS_EngLang=true&branch=1&Diag_Header_Code=&Lab_RequestNo=&Lab_GroupCode=&AllinBill_No=false&ForPrint=");
            // The file name carries the patient code and the date 01-01-0001, which is a default
            // DateTime written day-month-year.
            Assert.EndsWith("/LabResultLayout1_R0001_01-01-0001.pdf", (string)report["Url"]);
            var text = PdfText(report);
            Assert.Contains("Lab_TestName: Complete blood count Lab_TestResult: 13.5", text);
            Assert.Contains("Lab_TestName: Fasting blood sugar Lab_TestResult: 162", text);
            Assert.Contains("LabPatientName: Salem Abdullah", text);
            // 9.8 is the CBC result of R0002, so any leak from another patient would show up here.
            Assert.DoesNotContain("9.8", text);
        }

        [Fact]
        public void LabResultPrintAllLabsMergesOnePagePerLabInTheAskedLanguage()
        {
            var english = PdfText(Report("Report_LabResultPrintAllLabs?LabGroupCode=&LabNo=&LabRequestDate=&PatientCode=R0001&LabType=&BranchId=1&IsArabic=false&RequestNo=7001&PrintAllRequest=true"));
            // R0001's request 7001 has two lab tests, so two pages headed "Lab Result Labtype" are
            // expected in the merged PDF.
            Assert.Equal(2, Regex.Matches(english, "Lab Result Labtype").Count);
            Assert.Contains("Lab_TestName: Complete blood count", english);
            Assert.Contains("Lab_TestName: Fasting blood sugar", english);

            // Without PrintAllRequest and with an empty RequestNo, R0002's one lab is printed with
            // IsArabic=true.
            var arabic = PdfText(Report("Report_LabResultPrintAllLabs?LabGroupCode=&LabNo=&LabRequestDate=&PatientCode=R0002&LabType=&BranchId=1&IsArabic=true&RequestNo="));
            Assert.Contains("صورة دم كاملة", arabic);
            Assert.Contains("Lab_TestResult: 9.8", arabic);
            // In Arabic mode the Arabic text must appear and the English test name must not.
            Assert.DoesNotContain("Complete blood count", arabic);
        }

        [Fact]
        public void ExportLabResultListsTheResultsOfTheDateRange()
        {
            var report = Report("ExportLabResult?FromDate=2024-03-01&ToDate=2024-03-31&Lang=false&PatientCode=R0001&Diag_HD_Code=0&org=1&branch=1");
            // FromDate 2024-03-01 shows up in the name as 01-03-2024, day first.
            Assert.EndsWith("/LabResultAR_R0001_01-03-2024.pdf", (string)report["Url"]);
            var text = PdfText(report);
            Assert.Contains("Lab_TestResult: 13.5", text);
            Assert.Contains("Lab_TestResult: 162", text);

            // No lab result falls in February, so not even the result label is printed.
            var before = PdfText(Report("ExportLabResult?FromDate=2024-02-01&ToDate=2024-02-28&Lang=true&PatientCode=R0001&Diag_HD_Code=0&org=1&branch=1"));
            Assert.DoesNotContain("Lab_TestResult", before);
        }

        [Fact]
        public void ExportRadiologyShowsTheRadiologyResult()
        {
            // 9001 is R0001's visit, which holds the chest X-ray.
            var text = PdfText(Report("ExportRadiology?RFromDate=2024-03-01&RToDate=2024-03-31&RLang=false&RPatientCode=R0001&RDiag_HD_Code=9001&org=1&branch=1"));
            Assert.Contains("Radiology Report", text);
            Assert.Contains("ServiceNameEn: Chest X-ray Rad_Report: Clear lung fields, no active lesion", text);
        }

        [Fact]
        public void PatientVisitNoDetailsReportShowsTheParametersAndTheVisit()
        {
            var text = PdfText(Report("PatientVisitNoDetailsReport?IslangArabic=false&PatientCode=R0001&DoctorCode=6001&EntryDate=2024-03-10&BranchId=1&BranchName=Riyadh%20Branch&OrgId=1&DoctorNotes=Review%20soon&Fk_Diag_HD_Code="));
            // The branch, org, notes and branch name come back from the query string, with
            // Riyadh%20Branch decoded to "Riyadh Branch".
            Assert.Contains("Patient Visit Branch_Id: 1 Org_Id: 1 DocNote: Review soon BranchName: Riyadh Branch", text);
            Assert.Contains("ICD_Desc: Type 2 diabetes mellitus", text);
        }

        [Fact]
        public void VisitReportsOfAPatientWithoutVisitsSayNoDataExists()
        {
            // R0003 has no visits. R0001 has a visit, but none under branch 3 and org 2, so both
            // routes answer with the string instead of a report.
            Assert.Equal("No data exists", (string)api.Post("api/Reports/PatientVisitNoDetailsReport?IslangArabic=true&PatientCode=R0003&DoctorCode=&EntryDate=&BranchId=1&BranchName=x&OrgId=1&DoctorNotes=&Fk_Diag_HD_Code=", ""));
            Assert.Equal("No data exists", (string)api.Post("api/Reports/Report_PatientVisit?IslangArabic=true&PatientCode=R0001&DoctorCode=&EntryDate=&BranchId=3&BranchName=x&OrgId=2&DoctorNotes=&Fk_Diag_HD_Code=", ""));
        }

        [Fact]
        public void ReportPatientVisitShowsOnlyThatPatientsVisit()
        {
            var text = PdfText(Report("Report_PatientVisit?IslangArabic=true&PatientCode=R0002&DoctorCode=&EntryDate=&BranchId=1&BranchName=Riyadh&OrgId=1&DoctorNotes=&Fk_Diag_HD_Code="));
            Assert.Contains("Patient Visit Details", text);
            Assert.Contains("ICD_Desc: Iron deficiency anaemia", text);
            // R0002's report must not mention the other patient's code.
            Assert.DoesNotContain("R0001", text);
        }

        [Fact]
        public void ExportDoctorPrescriptionListsThePatientsMedicines()
        {
            var text = PdfText(Report("ExportDoctorPrescription?PRFromDate=2024-03-01&PRToDate=2024-03-31&PRLang=false&PRPatientCode=R0001&PRDiag_HD_Code=0&org=1&branch=1"));
            Assert.Contains("Doctor Prescription", text);
            Assert.Contains("ItemNameEn: Metformin 500 mg", text);
            Assert.Contains("ItemNameEn: Vitamin D 1000 IU", text);
            Assert.DoesNotContain("Ferrous", text);
        }

        [Fact]
        public void PrescriptionFromJsonIsWrittenAndThenFound()
        {
            // Tick count used as a diagnosis code that exists nowhere yet, so the first look-up
            // must answer Exit false before the report is written.
            var diag = DateTime.Now.Ticks.ToString();
            var exists = "api/Reports/getDoctorPrescriptionJson?branchID=1&PatientCode=R0001&DiagHdCode=" + diag;
            Assert.False((bool)api.Get(exists)["Exit"]);
            // The medicines travel in the JSON body under the key Medecines, spelled as it stands,
            // while the language, branch and code go in the query string.
            var report = Report("ExportDoctorPrescriptionJson?PRLang=false&branch=1&DiagHdCode=" + diag, new
            {
                PatientCode = "R0001", PatientName = "Salem Abdullah",
                Medecines = new[] { new { Medicine_NameEn = "Metformin 500 mg", Quantity = "60" }, new { Medicine_NameEn = "Insulin pen", Quantity = "2" } }
            });
            var text = PdfText(report);
            Assert.Contains("PatientName: Salem Abdullah", text);
            Assert.Contains("Medicine_NameEn: Insulin pen", text);
            var found = api.Get(exists);
            Assert.True((bool)found["Exit"]);
            // After the export, the look-up finds the stored prescription and hands back the same
            // Url that the export returned.
            Assert.Equal((string)report["Url"], (string)found["Url"]);
        }

        [Fact]
        public void GetFileServesOnlyFilesOfTheAppFolders()
        {
            var report = Report("ExportRadiology?RFromDate=2024-03-01&RToDate=2024-03-31&RLang=true&RPatientCode=R0001&RDiag_HD_Code=0&org=1&branch=1");
            var bytes = api.Client.GetByteArrayAsync("api/Reports/GetFile?filePath=" + Uri.EscapeDataString((string)report["Path"])).Result;
            // The test reads the server's own Path from disk, so it assumes the API and the tests
            // share a file system.
            Assert.Equal(File.ReadAllBytes((string)report["Path"]), bytes);
            var outside = api.Client.GetAsync("api/Reports/GetFile?filePath=" + Uri.EscapeDataString(Path.Combine(ApiFixture.Root, "src/Web.config"))).Result;
            // Web.config sits in the app root but outside the report folders, so it must get 404.
            Assert.Equal(HttpStatusCode.NotFound, outside.StatusCode);
        }

        [Fact]
        public void FileRoutesServeTheReportBytes()
        {
            var report = Report("ExportRadiology?RFromDate=2024-03-01&RToDate=2024-03-31&RLang=false&RPatientCode=R0001&RDiag_HD_Code=0&org=1&branch=1");
            var path = (string)report["Path"];
            var name = Path.GetFileName(path);
            var pdf = File.ReadAllBytes(path);
            // The same PDF must come back from four routes: by bare file name, by file URI, by
            // download name, and by posting the Url to Display.
            Assert.Equal(pdf, api.Client.GetByteArrayAsync("api/Reports/Test?_Path=&FileName=" + name).Result);
            Assert.Equal(pdf, api.Client.GetByteArrayAsync("api/Reports/GetBookForHRM?FileName=" + Uri.EscapeDataString(new Uri(path).AbsoluteUri)).Result);
            Assert.Equal(pdf, api.Client.GetByteArrayAsync("api/Reports/DownloadFile?fileName=" + name).Result);
            var display = api.Client.PostAsync("api/Reports/Display?FilePath=" + Uri.EscapeDataString((string)report["Url"]), null).Result;
            Assert.Equal(HttpStatusCode.OK, display.StatusCode);
            Assert.Equal(pdf, display.Content.ReadAsByteArrayAsync().Result);
            // A name climbing out with ../ must get 404 and not the config file.
            Assert.Equal(HttpStatusCode.NotFound, api.Client.GetAsync("api/Reports/Test?_Path=&FileName=../Web.config").Result.StatusCode);
        }

        [Fact]
        public void FileRoutesServeNoFileOutsideTheAppFolders()
        {
            var config = Uri.EscapeDataString(new Uri(Path.Combine(ApiFixture.Root, "src/Web.config")).AbsoluteUri);
            Assert.Equal(HttpStatusCode.NotFound, api.Client.GetAsync("api/Reports/GetBookForHRM?FileName=" + config).Result.StatusCode);
            // For Display, any status other than OK counts as a refusal.
            Assert.NotEqual(HttpStatusCode.OK, api.Client.PostAsync("api/Reports/Display?FilePath=" + config, null).Result.StatusCode);
        }

        [Fact]
        public void GenerateServesLabResultArUnderTheAskedName()
        {
            var res = api.Client.PostAsync("api/Reports/Generate?FileName=Result_R0001.PDF", null).Result;
            // The asked name comes back lowercased, so Result_R0001.PDF becomes result_r0001.pdf.
            Assert.Equal("result_r0001.pdf", res.Content.Headers.ContentDisposition.FileName);
            // The body is always the fixed LabResultAR.pdf from the app folder, whatever name was
            // asked.
            Assert.Equal(File.ReadAllBytes(Path.Combine(ApiFixture.Root, "src/LabResultAR.pdf")), res.Content.ReadAsByteArrayAsync().Result);
        }

        [Fact]
        public void LookUpsAnswerThePatientsRows()
        {
            var diseases = api.Get("api/Reports/patientChronicDisease?Patient_Code=R0001")["data"];
            // The order of the rows is part of the assertion.
            Assert.Equal(new[] { "Type 2 diabetes", "Hypertension" }, diseases.Select(d => (string)d["Disease_Name_En"]));
            var emergency = api.Get("api/Reports/GetEmergency_Detail?BranchId=1&org=1&Patient_Code=R0001&DoctorCode=6001")["data"].Single();
            Assert.Equal("Internal medicine consultation", (string)emergency["ServiceNameEn"]);
            // With org 2, R0001 has no emergency rows.
            Assert.Empty(api.Get("api/Reports/GetEmergency_Detail?BranchId=1&org=2&Patient_Code=R0001&DoctorCode=")["data"]);
            var services = api.Get("api/Reports/GetDiagnosis_Detail?BranchId=1&Patient_Code=R0001&DoctorCode=")["data"];
            Assert.Equal(new[] { "S001", "L001" }, services.Select(s => (string)s["Service_Code"]));
            // services[1] is the L001 row, whose NetAmount is 70.
            Assert.Equal(70m, (decimal)services[1]["NetAmount"]);
        }
    }
}
