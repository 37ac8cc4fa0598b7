/*
 * Runs the Reports API's FTP upload and download endpoints end to end. Each test posts a fixed
 * byte payload as multipart form data, then checks three things: the copy in the FTP server's
 * folder, the row the patient file list returns, and what the download endpoints hand back once
 * the local copy is deleted. The helpers build on each other: Upload sends the form, UploadOk also
 * requires a 200 and parses the JSON body, and OnFtp and Local map a stored file name to the
 * server folder and the API's own folder. The tests share the fixture through the "api"
 * collection, so one test's uploads stay in the listings the others read.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    // Files go to the FTP server start.sh runs (root .run/ftp) at the address of [Mob].[usp_FTP_Branch_Select]'s sample rows.
    [Collection("api")]
    public class FtpTests
    {
        readonly ApiFixture api;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test uploads different bytes. The
        /// payload is a fresh 16-byte Guid followed by 5000 bytes counting 0 to 255 and wrapping,
        /// since the byte cast keeps only the low 8 bits. Byte-for-byte comparisons therefore tell
        /// this upload from earlier ones.
        /// </summary>
        readonly byte[] content = Guid.NewGuid().ToByteArray().Concat(Enumerable.Range(0, 5000).Select(i => (byte)i)).ToArray();

        public FtpTests(ApiFixture api) { this.api = api; }

        HttpResponseMessage Upload(string path, byte[] bytes, string name)
        {
            var form = new MultipartFormDataContent();
            // With null bytes the form has no parts at all, which is how the no-file test reaches
            // each endpoint's empty-upload answer. The name is only used when bytes are given.
            if (bytes != null) form.Add(new ByteArrayContent(bytes), "file", name);
            // Blocks on the POST and returns the response whatever its status, so the error
            // answers can be checked by the caller.
            return api.Client.PostAsync("api/Reports/" + path, form).Result;
        }

        JObject UploadOk(string path, string name = "scan.png")
        {
            var res = Upload(path, content, name);
            // Any status other than 200 fails the test here, before parsing, so callers can index
            // fields such as FileName straight away.
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            return JObject.Parse(res.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// For example, folder "Patient" and name "x.png" give
        /// Root/.run/ftp/Uploaded_Files/Patient/x.png.
        /// </summary>
        static string OnFtp(string folder, string name) { return Path.Combine(ApiFixture.Root, ".run/ftp/Uploaded_Files", folder, name); }

        /// <summary>
        /// This is the API's local copy of the same file. Tests delete it to make the download
        /// endpoints fetch from the FTP server again.
        /// </summary>
        static string Local(string folder, string name) { return Path.Combine(ApiFixture.Root, "src/Uploaded_Files", folder, name); }

        /// <summary>
        /// Empty query values such as PatientFileType= are passed through as given, and only the
        /// "data" array of the answer is returned.
        /// </summary>
        JArray Files(string query) { return (JArray)api.Get("api/Reports/GetPatientFile_select?" + query)["data"]; }

        [Fact]
        public void PatientUploadLandsOnTheFtpServerAndIsListed()
        {
            // The patient endpoint answers with only the stored file name, which is then read back
            // from the server's Patient folder.
            var name = (string)UploadOk("uploadFilePatientFtp?PatientCode=R0003&PatientFileType=4&LabRadReqNo=8001&Fk_Pat_ID=&ServiceCode=R001&Fk_Ref_Code=")["FileName"];
            Assert.Equal(content, File.ReadAllBytes(OnFtp("Patient", name)));
            // Single fails if the upload is listed twice or not at all. The row's FilePath ends
            // with the stored name, while FileName keeps the name sent in the form.
            var row = Files("PatientCode=R0003&PatientFileType=&Fk_Branch_ID=&Org_ID=").Single(f => ((string)f["FilePath"]).EndsWith(name));
            Assert.Equal("scan.png", (string)row["FileName"]);
            Assert.Equal("R001", (string)row["ServiceCode"]);
        }

        [Fact]
        public void LabUploadIsRecordedWithItsLab()
        {
            // Unlike the patient endpoint, the lab endpoint answers with a path. Its last segment
            // is the name on the server, and the whole value must equal the listed FilePath.
            var path = (string)UploadOk("uploadFileFtp?PatientCode=R0003&PatientFileType=3&Lab_ID=101", "cbc.pdf")["FileName"];
            Assert.Equal(content, File.ReadAllBytes(OnFtp("Patient", Path.GetFileName(path))));
            var row = Files("PatientCode=R0003&PatientFileType=3&Fk_Branch_ID=1&Org_ID=1").Single(f => (string)f["FilePath"] == path);
            Assert.Equal(101, (int)row["Lab_ID"]);
        }

        [Fact]
        public void FileListFiltersByTypeBranchAndOrganisation()
        {
            // Both files go to patient R0002 as types 1 and 2. A type 2 filter keeps the report
            // and drops the photo, and a filter on branch 2 or on organisation 2 returns nothing
            // for this patient.
            var photo = (string)UploadOk("uploadFilePatientFtp?PatientCode=R0002&PatientFileType=1&LabRadReqNo=&Fk_Pat_ID=&ServiceCode=&Fk_Ref_Code=")["FileName"];
            var report = (string)UploadOk("uploadFilePatientFtp?PatientCode=R0002&PatientFileType=2&LabRadReqNo=&Fk_Pat_ID=&ServiceCode=&Fk_Ref_Code=")["FileName"];
            var ofType2 = Files("PatientCode=R0002&PatientFileType=2&Fk_Branch_ID=&Org_ID=").Select(f => (string)f["FilePath"]).ToList();
            Assert.Contains(ofType2, p => p.EndsWith(report));
            Assert.DoesNotContain(ofType2, p => p.EndsWith(photo));
            Assert.Empty(Files("PatientCode=R0002&PatientFileType=&Fk_Branch_ID=2&Org_ID="));
            Assert.Empty(Files("PatientCode=R0002&PatientFileType=1&Fk_Branch_ID=&Org_ID=2"));
        }

        [Fact]
        public void PatientFileComesBackFromTheFtpServerWhenTheLocalCopyIsGone()
        {
            var name = (string)UploadOk("uploadFilePatientFtp?PatientCode=R0003&PatientFileType=1&LabRadReqNo=&Fk_Pat_ID=&ServiceCode=&Fk_Ref_Code=")["FileName"];
            // Removing the local copy forces the download to come from the FTP server.
            File.Delete(Local("Patient", name));
            // The answer carries a local path the API wrote to and a URL it serves, and both must
            // hold the original bytes.
            var res = api.Get("api/Reports/downloadFilePatientFtp?filePath=" + name);
            Assert.Equal(content, File.ReadAllBytes((string)res["PatientPath"]));
            Assert.Equal(content, api.Client.GetByteArrayAsync((string)res["PatientUrl"]).Result);
        }

        [Fact]
        public void GetFilePathFetchesThePatientFileIntoMobileReports()
        {
            var name = (string)UploadOk("uploadFilePatientFtp?PatientCode=R0003&PatientFileType=4&LabRadReqNo=&Fk_Pat_ID=&ServiceCode=&Fk_Ref_Code=", "xray.jpg")["FileName"];
            var res = api.Get("api/Reports/GetFilePath?filePath=" + name);
            // GetFilePath copies the file into src/MobileReports under the same name and answers
            // with that path and a URL to it.
            Assert.Equal(Path.Combine(ApiFixture.Root, "src/MobileReports", name), (string)res["MobileReportsPath"]);
            Assert.Equal(content, api.Client.GetByteArrayAsync((string)res["MobileReportsUrl"]).Result);
        }

        [Fact]
        public void DoctorFileGoesToTheFtpServerAndComesBack()
        {
            var upload = UploadOk("uploadFileDoctorFtp", "license.jpg");
            // The doctor endpoint reports its FTP outcome in the FTP field as the string "1".
            Assert.Equal("1", (string)upload["FTP"]);
            var name = (string)upload["FileName"];
            Assert.Equal(content, File.ReadAllBytes(OnFtp("Doctor", name)));
            File.Delete(Local("Doctor", name));
            var res = api.Get("api/Reports/downloadFileDoctorFtp?filePath=" + name);
            Assert.Equal(content, File.ReadAllBytes((string)res["DoctorPath"]));
        }

        [Fact]
        public void UploadsWithoutAFileGetTheCodesAnswer()
        {
            // The three endpoints answer an empty form in different ways. The lab one returns 409
            // with a JSON string, hence the leading quote, starting with an Arabic message. The
            // patient one returns 409, and the doctor one returns a JSON object whose error field
            // says so.
            var lab = Upload("uploadFileFtp?PatientCode=R0003&PatientFileType=3&Lab_ID=101", null, null);
            Assert.Equal(HttpStatusCode.Conflict, lab.StatusCode);
            Assert.StartsWith("\"عفوا .. حدث خطأ أثناء الحفظ", lab.Content.ReadAsStringAsync().Result);
            Assert.Equal(HttpStatusCode.Conflict, Upload("uploadFilePatientFtp?PatientCode=R0003&PatientFileType=1&LabRadReqNo=&Fk_Pat_ID=&ServiceCode=&Fk_Ref_Code=", null, null).StatusCode);
            Assert.Equal("No file uploaded or file is empty", (string)JObject.Parse(Upload("uploadFileDoctorFtp", null, null).Content.ReadAsStringAsync().Result)["error"]);
        }

        [Fact]
        public void DownloadsOfMissingOrOutsideFilesAnswerAMessage()
        {
            // A missing file comes back as 500, with the FTP reply code 550 (file unavailable) in
            // the body.
            var (status, body) = api.Send("api/Reports/downloadFilePatientFtp?filePath=no-such-file.png");
            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Contains("550", body);
            // A path that climbs out of the upload folder is refused with a msg field instead of
            // being served.
            Assert.Equal("Invalid file path", (string)api.Get("api/Reports/downloadFileDoctorFtp?filePath=../../Web.config")["msg"]);
        }
    }
}
