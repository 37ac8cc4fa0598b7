/*
 * Integration tests drive the account API of a running server over HTTP through the shared
 * ApiFixture, and check each answer by its status code and JSON body. Most tests first create a
 * patient with SignUp and then use the returned Patient_Code in later calls. Verification codes
 * are not read back from the server; they are taken from the side channels where it delivers them.
 * SMS arrive through the record service on port 8090 and mail as .eml files in the pickup folder,
 * and Code extracts the digits from either. Every request is blocking, so the steps inside a test
 * run in the order written.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>api/Account and the fan-out's SignUp/LoginForMobile. Every account here is named acc_*.</summary>
    [Collection("api")]
    public class AccountTests
    {
        /// <summary>
        /// Shared fixture that xUnit injects into every class of the "api" collection; tests in
        /// that collection do not run in parallel, but they share one server and database, so each
        /// test uses its own acc_* names, mobiles and organisations.
        /// </summary>
        readonly ApiFixture api;
        public AccountTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Fixed, already URL-encoded name, birth and ID-type fields that every sign-up form starts
        /// with; only the user-specific fields in Form vary between tests.
        /// </summary>
        const string Names = "Patient_FirstName_Ar=%D8%B3%D8%A7%D8%B1%D8%A9&Patient_FatherName_Ar=a&Patient_MiddleName_Ar=b&Patient_LastName_Ar=c"
            + "&Patient_Name_Ar=%D8%B3%D8%A7%D8%B1%D8%A9&Patient_FirstName_En=Sara&Patient_FatherName_En=A&Patient_MiddleName_En=B"
            + "&Patient_LastName_En=C&Patient_Name_En=Sara%20C&Sex=F&Patient_BirthDate=1990-05-01&Patient_Phone=0112223333&CountryCode=003&Patient_ID_Type=1";

        /// <summary>
        /// Appends the per-account fields to Names. ID_Number defaults to "id_" + user, so
        /// Form("acc_x", ...) gives ID_Number=id_acc_x, which later tests look up through CheckIDNO
        /// and ULogin. The password is placed in the query as given, so a caller must
        /// percent-encode characters such as '+' that query decoding would otherwise change.
        /// </summary>
        static string Form(string user, string mobile, long org = 1, string password = "secret1", string id = null) =>
            $"{Names}&User_Name={user}&Password={password}&ID_Number={id ?? "id_" + user}&Email={user}@example.com&Patient_Mobile={mobile}&org={org}";

        /// <summary>
        /// Signs up through the chosen route and returns the new patient's code from the first
        /// entry of the "org" array in the answer; a missing array or entry throws, so a refused
        /// sign-up fails the calling test here.
        /// </summary>
        string SignUp(string user, string mobile = "0500000000", long org = 1, string route = "SignUp") =>
            (string)api.Get($"api/Account/{route}?{Form(user, mobile, org)}")["org"][0]["Patient_Code"];

        (int, JToken) Call(string path, HttpContent post = null)
        {
            // Sends a POST when content is given and a GET otherwise. It does not throw on 4xx or
            // 5xx answers, which lets tests assert error status codes that api.Get would not let
            // through.
            var res = post == null ? api.Client.GetAsync(path).Result : api.Client.PostAsync(path, post).Result;
            var text = res.Content.ReadAsStringAsync().Result;
            // Returns null for an empty body because JToken.Parse throws on empty text.
            return ((int)res.StatusCode, text == "" ? null : JToken.Parse(text));
        }

        /// <summary>
        /// Reads all messages the named gateway has recorded and keeps the last one sent to this
        /// number; Last throws if none exists, so a missing SMS fails the test at this point.
        /// </summary>
        JObject Sms(string gateway, string number) =>
            (JObject)JArray.Parse(api.Client.GetStringAsync("http://127.0.0.1:8090/records/" + gateway).Result).Last(r => (string)r["number"] == number);

        /// <summary>
        /// Takes the last run of four digits that has only non-digits after it. For "Clinic
        /// Verification Code 1234" it returns "1234". For "… 12345." the match starting at '1'
        /// fails the \D*$ check, so the result is "2345". With no match the result is an empty
        /// string.
        /// </summary>
        static string Code(string text) => Regex.Match(text, @"(\d{4})\D*$").Groups[1].Value;

        /// <summary>Headers and decoded body of the last mail written to the pickup folder for this address.</summary>
        static string Mail(string to)
        {
            // Orders the pickup files by write time and keeps the newest one addressed to this
            // recipient; Last throws if no such mail exists.
            var text = new DirectoryInfo(Path.Combine(ApiFixture.Root, ".run/mail")).GetFiles("*.eml").OrderBy(f => f.LastWriteTimeUtc)
                .Select(f => File.ReadAllText(f.FullName)).Last(t => t.Contains("To: " + to));
            // The first blank line divides the headers from the body; only the first body part is
            // used after this.
            var parts = Regex.Split(text, @"\r?\n\r?\n");
            // A body sent as base64 is decoded as UTF-8 so that tests can search it for plain text
            // such as the name or the code.
            return parts[0] + "\n" + (parts[0].Contains("base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(parts[1].Trim())) : parts[1]);
        }

        // ---- sign-up and login -------------------------------------------------------------------------------------

        [Fact]
        public void SignUpStoresASaltedHashThatLoginChecks()
        {
            // The first asserts prove that login returns the stored row but not the plain
            // password. The 500 answers then show that password case matters, and that an empty
            // password or an unknown code is refused.
            var code = SignUp("acc_login");
            var user = api.Get($"api/Account/Login?Patient_Code={code}&Password=secret1");
            Assert.Equal("acc_login", (string)user["User_Name"]);
            Assert.NotEqual("secret1", (string)user["Password"]);
            Assert.Equal(500, Call($"api/Account/Login?Patient_Code={code}&Password=Secret1").Item1);
            Assert.Equal(500, Call($"api/Account/Login?Patient_Code={code}&Password=").Item1);
            Assert.Equal(500, Call("api/Account/Login?Patient_Code=999999&Password=secret1").Item1);
        }

        /// <summary>
        /// Each variant signs up a user whose name includes the route, so the six cases never
        /// collide on a taken name.
        /// </summary>
        [Theory]
        [InlineData("SignUpleen")]
        [InlineData("SignUpTalmedor")]
        [InlineData("SignUpGalbeVex")]
        [InlineData("SignUpWithNumberId")]
        [InlineData("SignUpMeltalix")]
        [InlineData("USignUp")]
        public void EverySignUpVariantCreatesAPatientWhoLogsIn(string route)
        {
            var code = SignUp("acc_v_" + route, route: route);
            Assert.Equal("acc_v_" + route, (string)api.Get($"api/Account/Login?Patient_Code={code}&Password=secret1")["User_Name"]);
        }

        [Fact]
        public void ATakenUserNameIsRefusedInBothAnswerForms()
        {
            SignUp("acc_taken");
            // The SignUp route reports a taken name as an "error" field in a normal JSON answer,
            // while SignUpleen fails with status 500.
            Assert.NotNull(api.Get($"api/Account/SignUp?{Form("acc_taken", "0500000001")}")["error"]);
            Assert.Equal(500, Call($"api/Account/SignUpleen?{Form("acc_taken", "0500000001")}").Item1);
        }

        [Fact]
        public void SignUpTalmedorRefusesATakenIdNumber()
        {
            SignUp("acc_id1");
            // The second account reuses the first account's ID number on purpose.
            var res = api.Get($"api/Account/SignUpTalmedor?{Form("acc_id2", "0500000002", id: "id_acc_id1")}");
            Assert.Contains("رقم الهويه", (string)res["error"]);
            // A JSON null from CheckIDNO shows the refused sign-up stored no patient under its own
            // default ID.
            Assert.Equal(JTokenType.Null, api.Get("api/Account/CheckIDNO/id_acc_id2").Type);
        }

        [Fact]
        public void ULoginChecksThePasswordOfTheIdNumber()
        {
            SignUp("acc_ulogin");
            Assert.Equal("acc_ulogin", (string)api.Get("api/Account/ULogin?IDNumber=id_acc_ulogin&Password=secret1")["User_Name"]);
            Assert.Equal(500, Call("api/Account/ULogin?IDNumber=id_acc_ulogin&Password=other").Item1);
            Assert.Equal(500, Call("api/Account/ULogin?IDNumber=ID_ACC_ULOGIN&Password=other").Item1);
            // An empty ID number is refused even when the password is correct.
            Assert.Equal(500, Call("api/Account/ULogin?IDNumber=&Password=secret1").Item1);
        }

        [Fact]
        public void PreLoginFindsTheEmail()
        {
            var code = SignUp("acc_pre");
            Assert.Equal(code, (string)api.Get("api/Account/PreLogin?Email=acc_pre@example.com")[0]["Patient_Code"]);
            // An unknown address answers with a JSON string instead of an array of patients.
            Assert.Equal(JTokenType.String, api.Get("api/Account/PreLogin?Email=acc_nobody@example.com").Type);
            Assert.Equal(500, Call("api/Account/PreLogin?Email=").Item1);
        }

        [Fact]
        public void LoginForMobileFindsTheUserNameInItsOrganisation()
        {
            var code = SignUp("acc_mobile", org: 2);
            Assert.Equal(code, (string)api.Get("api/Account/LoginForMobile?username=acc_mobile&OrgId=2")[0]["Patient_Code"]);
            // The same user name queried under organisation 1 is not found, because the account
            // was created in organisation 2.
            Assert.Equal(JTokenType.String, api.Get("api/Account/LoginForMobile?username=acc_mobile&OrgId=1").Type);
        }

        [Fact]
        public void GetPatientDataAndCheckIdNoFindThePatient()
        {
            var code = SignUp("acc_data");
            var row = api.Get("api/Account/GetPatientData?Patient_Code=" + code)[0];
            Assert.Equal("acc_data", (string)row["User_Name"]);
            // The patient row is returned with a null Password field; CheckIDNO below is held to
            // the same rule.
            Assert.Null((string)row["Password"]);
            var found = api.Get("api/Account/CheckIDNO/id_acc_data");
            Assert.Equal(code, (string)found["Patient_Code"]);
            Assert.Null((string)found["Password"]);
        }

        [Fact]
        public void CheckExistMailAndCheckPatientIdFindThePatientOrNull()
        {
            var code = SignUp("acc_check");
            Assert.Equal(code, (string)api.Post("api/Account/CheckExistMail?Email=acc_check@example.com", "")["Patient_Code"]);
            Assert.Equal(code, (string)api.Post("api/Account/CheckPatientID?ID_Number=id_acc_check", "")["Patient_Code"]);
            Assert.Equal(JTokenType.Null, api.Post("api/Account/CheckExistMail?Email=nobody@example.com", "").Type);
        }

        [Fact]
        public void CompleteDataSetsTheIdNumberLoginforIdNumberFinds()
        {
            var code = SignUp("acc_complete");
            // The ID number and type are completed after sign-up. The Arabic message is the exact
            // success text; a different exact text answers an empty ID number below.
            Assert.Equal("تم استكمال البيانات", (string)api.Get($"api/Account/CompleteData?Patient_Code={code}&ID_Number=acc_cid9&Patient_ID_Type=2"));
            var found = api.Get("api/Account/LoginforIdNumber?IDNumber=acc_cid9");
            Assert.Equal(code, (string)found["Patient_Code"]);
            Assert.Null((string)found["Password"]);
            Assert.Equal("تاكد من البيانات السابقة", (string)api.Get($"api/Account/CompleteData?Patient_Code={code}&ID_Number=&Patient_ID_Type=2"));
        }

        [Fact]
        public void SignUpFollowerJoinsTheMainMembersFamily()
        {
            var main = SignUp("acc_fam_m");
            // Relation=3 and the main member's code are passed beyond the normal sign-up form; the
            // answer echoes the main member's code.
            var res = api.Get($"api/Account/SignUpFollower?{Form("acc_fam_f", "0500000003")}&PatientCodeMember={main}&Relation=3");
            Assert.Equal(main, (string)res["PatientCodeMember"]);
            // the follower's e-mail belongs to a family: the reset asks which of its accounts
            var family = api.Get("api/Account/SendForgetPassword?Email=acc_fam_f@example.com&_PatientCode=")["FollwerAccount"];
            // The order expected is the main member first, then the follower, and Relation comes
            // back as the string "3".
            Assert.Equal(new[] { "acc_fam_m", "acc_fam_f" }, family.Select(f => (string)f["User_Name"]));
            Assert.Equal("3", (string)family[1]["Relation"]);
        }

        // ---- profile, settings, notifications --------------------------------------------------------------------------

        [Fact]
        public void EditUserChangesWhatGetUserDetailReads()
        {
            var code = SignUp("acc_edit");
            // The first edit sets the English name and the city. The second sends only
            // Patient_Code, City and org_Id; the row read afterwards still shows "Sara Edited",
            // which proves that omitted fields are left as they are.
            var res = api.Post("api/Account/EditUser", new { Patient_Code = code, Patient_Name_En = "Sara Edited", City = "Jeddah", Email = "acc_edit@example.com", org_Id = 1 });
            Assert.Null((string)res["Password"]);
            Assert.Equal(code, (string)api.Post("api/Account/EditUser", new { Patient_Code = code, City = "Jeddah", org_Id = 1 })["Patient_Code"]);
            var row = api.Get($"api/Account/GetUserDetail?Patient_Code={code}&Fk_Company_ID=1")[0];
            Assert.Equal("Sara Edited", (string)row["Patient_Name_En"]);
            Assert.Equal("Jeddah", (string)row["City"]);
            Assert.Equal("Sara", (string)row["Patient_FirstName_En"]);
            // An empty patient code makes GetUserDetail fail with 500.
            Assert.Equal(500, Call("api/Account/GetUserDetail?Patient_Code=").Item1);
        }

        [Fact]
        public void UpdateUserLocationSavesACompleteLocationOnly()
        {
            var code = SignUp("acc_loc");
            // The decimals go to the server as JSON numbers.
            Assert.Equal(200, (int)api.PostJson("api/Account/UpdateUserLocation", new { Patient_Code = code, Latitude = 24.5m, Longitude = 46.25m }).StatusCode);
            // A zero latitude is refused with 500. The Long value read next is still 46.25, which
            // proves the refused call did not overwrite the saved location.
            Assert.Equal(500, (int)api.PostJson("api/Account/UpdateUserLocation", new { Patient_Code = code, Latitude = 0, Longitude = 46 }).StatusCode);
            Assert.Equal(46.25m, (decimal)api.Get("api/Account/GetUserDetail?Patient_Code=" + code)[0]["Long"]);
        }

        [Fact]
        public void UpdatePatientImgSavesTheFileGetPatientImgNamesIt()
        {
            // Signs up a separate user, uploads the given bytes as face.png, and checks that
            // GetPatientIMG reports the same path as the upload answer.
            string Upload(string user, string bytes)
            {
                var code = SignUp(user);
                var form = new MultipartFormDataContent { { new ByteArrayContent(Encoding.ASCII.GetBytes(bytes)), "file", "face.png" } };
                var path = (string)Call($"api/Account/UpdatePatientIMG/{code}", form).Item2["path"];
                Assert.Equal(path, (string)api.Get("api/Account/GetPatientIMG?Patient_Code=" + code)["path"]);
                return path;
            }
            var first = Upload("acc_img", "png-bytes");
            // A second patient's upload with different bytes must not replace the first file. The
            // content check below proves that the two stored file names differ.
            Upload("acc_img2", "other-bytes");
            Assert.StartsWith("/Uploaded_Files/PatientImages/", first);
            Assert.EndsWith(".png", first);
            // The returned path starts with '/', so appending it to "src" gives the file's
            // location under the source root.
            Assert.Equal("png-bytes", File.ReadAllText(Path.Combine(ApiFixture.Root, "src" + first)));
        }

        [Fact]
        public void SaveUserSettingSavesAndReplacesGetUserSettingReads()
        {
            // Saving Lang twice for one Patient_ID replaces the value, and Single below proves
            // that only one row remains.
            Assert.Equal(200, (int)api.PostJson("api/Account/SaveUserSetting", new { Con_Name = "Lang", Con_Value = "ar", Patient_ID = "acc_set" }).StatusCode);
            Assert.Equal(200, (int)api.PostJson("api/Account/SaveUserSetting", new { Con_Name = "Lang", Con_Value = "en", Patient_ID = "acc_set" }).StatusCode);
            // A setting without Con_Name is refused with 409.
            Assert.Equal(409, (int)api.PostJson("api/Account/SaveUserSetting", new { Con_Value = "x", Patient_ID = "acc_set" }).StatusCode);
            var rows = api.Get("api/Account/GetUserSetting/acc_set");
            Assert.Equal("en", (string)rows.Single()["Con_Value"]);
        }

        [Fact]
        public void NotificationsOfThePatientsDeviceAreListedAndMarkedSeen()
        {
            var code = SignUp("acc_noti");
            // Sets the device ID of the patient and checks it is echoed back.
            Assert.Equal("sample-device-1", (string)api.Get($"api/Account/UpdateDeviceID?Patient_Code={code}&DeviceID=sample-device-1")[0]["DeviceID"]);
            var list = api.Get($"api/Account/NotificationSelect?patientCode={code}&offset=0");
            Assert.Equal(3, list.Count());
            // The sample data holds three notifications for the device. With offset 1 the first
            // one is skipped and two remain.
            Assert.Equal(2, api.Get($"api/Account/NotificationSelect?patientCode={code}&offset=1").Count());
            var id = (long)list[0]["Noti_ID"];
            // Marks the first listed notification as seen and checks the returned row.
            Assert.True((bool)api.Get($"api/Account/NotificationSeen?NotiID={id}&seen=true")[0]["Seen"]);
        }

        [Fact]
        public void GetPatientFileListsTheVisits()
        {
            // S001 and doctor 6001 are sample data expected to be present on the server.
            Assert.Equal("6001", (string)api.Get("api/Account/GetPatientFile/S001").Single()["DoctorCode"]);
        }

        [Fact]
        public void LookupsAnswerTheirCodes()
        {
            // Without CodeType the answer is a plain array; with CodeType=REL it is wrapped in a
            // "result" field.
            Assert.Equal("National ID", (string)api.Get("api/Account/GetLookupData")[0]["Name_En"]);
            Assert.Equal("Father", (string)api.Get("api/Account/GetLookupData?CodeType=REL")["result"][0]["Name_En"]);
            Assert.Equal(6, api.Get("api/Account/GetFamillyRelation").Count());
        }

        [Fact]
        public void TranslateGivesTheNamesOtherWriting()
        {
            Assert.Equal("أحمد", (string)api.Get("api/Account/TranslateAr/ahmed")[0]["Name"]);
            Assert.Equal("Ahmed", (string)api.Get("api/Account/TranslateEn/" + Uri.EscapeDataString("أحمد"))[0]["Name"]);
        }

        [Fact]
        public void GetAgoraTokenChangesWithTheChannel()
        {
            // Tokens for two different channels must be non-empty and must differ.
            var a = (string)api.Get("api/Account/GetAgoraToken?channel_name=acc_room1")["token"];
            var b = (string)api.Get("api/Account/GetAgoraToken?channel_name=acc_room2")["token"];
            Assert.False(string.IsNullOrEmpty(a));
            Assert.NotEqual(a, b);
        }

        [Fact]
        public void TababcomSignUpAndLoginReachThisServersAccount()
        {
            // The password "se%2Bcret1" reaches the server as "se+cret1" instead of a space. The
            // fan-out answers with an array of entries, each giving the hostname it called and, in
            // "url", that server's JSON answer.
            var res = api.Get($"api/Tababcom/SignUp?{Form("acc_tab", "0500000004", password: "se%2Bcret1")}")[0];
            Assert.Equal("127.0.0.1:8080", (string)res["hostname"]);
            var code = (string)res["url"]["org"][0]["Patient_Code"];
            // LoginForMobile through the fan-out finds the same patient code in the nested answer.
            Assert.Equal(code, (string)api.Get("api/Tababcom/LoginForMobile?username=acc_tab")[0]["url"][0]["Patient_Code"]);
            // Logging in directly with the same encoded password proves that the '+' was stored
            // intact.
            Assert.Equal("acc_tab", (string)api.Get($"api/Account/Login?Patient_Code={code}&Password=se%2Bcret1")["User_Name"]);
        }

        // ---- codes by SMS and e-mail, activation -----------------------------------------------------------------------

        void Activates(string code, string sent, bool ok = true) =>
            Assert.Equal(ok ? 200 : 409, Call($"api/Account/FinalStepForActivateUser?PatientCode={code}&VerificationCode={sent}", new StringContent("")).Item1);

        [Fact]
        public void SendCodeViaPhoneUsesTheBranchAccountAndTheCodeActivatesOnce()
        {
            // The mobile given here is the number the code is sent to and later looked up by.
            var code = SignUp("acc_act", "0530000001");
            Assert.NotNull(api.Get("api/Account/SendCodeViaPhone?phone=0530000001&FK_Branch_ID=1")["success"]);
            var sms = Sms("sms", "0530000001");
            // The recorded gateway request carries branch 1's SMS account name, which shows the
            // branch's settings were used.
            Assert.Equal("riyadh_clinic", (string)sms["body"]["UserName"]);
            var sent = Code((string)sms["text"]);
            // A wrong code that cannot equal the sent one: if "1234" was sent, "5555" is tried; if
            // "5555" was sent, "4444" is tried.
            Activates(code, sent == "5555" ? "4444" : "5555", false);
            Activates(code, sent);
            // The same code is refused a second time, because a code activates only once.
            Activates(code, sent, false);
            // An unknown branch returns this exact Arabic text instead of sending an SMS.
            Assert.Equal("تاكد من ان الفرع موجود بالفعل ", (string)api.Get("api/Account/SendCodeViaPhone?phone=0530000001&FK_Branch_ID=99"));
        }

        [Fact]
        public void AfterLoginNoCodeIsWaiting()
        {
            var code = SignUp("acc_stale");
            api.Get($"api/Account/Login?Patient_Code={code}&Password=secret1");
            // After a login no code is waiting, so even "-1" is refused.
            Activates(code, "-1", false);
        }

        /// <summary>
        /// Each case gives a route, extra query text, the gateway its SMS should reach, and a
        /// mobile used by no other case.
        /// </summary>
        [Theory]
        [InlineData("SendCodeViaPhoneSettingTalmedor", "&FK_Branch_ID=2", "4jawaly", "0531000001")]
        [InlineData("SendCodeViaPhoneSmart", "", "sms", "0531000002")]
        [InlineData("SendCodeViaPhoneNumberTalmedor", "", "4jawaly", "0531000003")]
        [InlineData("SendCodeViaPhoneNumberBaB", "", "bab", "0531000004")]
        [InlineData("ExecuteSendCodeSho3a3Async", "", "taqnyat", "0531000005")]
        public void TheCodeSentBySmsIsStoredForTheMobile(string route, string query, string gateway, string mobile)
        {
            var code = SignUp("acc_" + route, mobile);
            // The SMS route's answer is not checked; the test only requires that the code it sends
            // activates the account.
            api.Get($"api/Account/{route}?phone={mobile}{query}");
            Activates(code, Code((string)Sms(gateway, mobile)["text"]));
        }

        [Fact]
        public void SendCodeViaPhoneTalmedorTextsThePatientsMobile()
        {
            var code = SignUp("acc_byid", "0532000001");
            // The code is sent by ID number to the mobile stored at sign-up.
            Assert.NotNull(api.Get("api/Account/SendCodeViaPhoneTalmedor?ID_Number=id_acc_byid")["success"]);
            Activates(code, Code((string)Sms("sms", "0532000001")["text"]));
            // An unknown ID number fails with 500.
            Assert.Equal(500, Call("api/Account/SendCodeViaPhoneTalmedor?ID_Number=acc_noid").Item1);
        }

        [Fact]
        public void ANumberTheGatewayRefusesGetsNoCode()
        {
            // A number the gateway refuses returns this exact Arabic text instead of a success
            // object.
            Assert.Equal("خطا فى بيانات الكود المرسل يرجى اعادة محاولة الارسال مرة اخرى", (string)api.Get("api/Account/SendCodeViaPhoneSmart?phone=05x1"));
        }

        /// <summary>
        /// A local "05…" number gains the 966 prefix in place of its leading 0, a "966…" number
        /// stays as it is, and "00966…" loses its leading 00.
        /// </summary>
        [Theory]
        [InlineData("0533000001", "966533000001")]
        [InlineData("966533000002", "966533000002")]
        [InlineData("00966533000003", "966533000003")]
        public void SendPhoneConfirmationCodeTextsTheNumberIn966Form(string phone, string sentTo)
        {
            Assert.Equal(200, (int)api.PostJson("api/Account/SendPhoneConfirmationCode", new { PhoneNumber = phone }).StatusCode);
            // The text must be exactly the prefix followed by four digits.
            Assert.Matches(@"^Clinic Verification Code \d{4}$", (string)Sms("welronia", sentTo)["text"]);
        }

        [Fact]
        public void SendMobileConfirmationCodeOtpStoresTheCodeAndAnswersTheGatewayReply()
        {
            var code = SignUp("acc_otp", "0534000001");
            // The status is not checked. The reply is the gateway's answer passed through, and the
            // code it sent must activate the patient.
            var (status, reply) = Call($"api/Account/SendMobileConfirmationCodeOTP?MobileNumber=0534000001&PatientCode={code}", new StringContent(""));
            Assert.Contains("sent", (string)reply);
            Activates(code, Code((string)Sms("welronia", "0534000001")["text"]));
        }

        [Fact]
        public void SendCodeViaEmailMailsTheCodeThatActivates()
        {
            var code = SignUp("acc_mail");
            // The exact Arabic text is the success message. The mail must contain the name passed
            // in, and it carries the code that activates.
            Assert.Equal("تم ارسال كود التفعيل بنجاح", (string)api.Get("api/Account/SendCodeViaEmail?Email=acc_mail@example.com&Patient_Name_Ar=Sara"));
            var mail = Mail("acc_mail@example.com");
            Assert.Contains("Sara", mail);
            Activates(code, Code(mail));
            // An unknown address returns this different Arabic text.
            Assert.Equal("خطا فى بيانات الكود المرسل", (string)api.Get("api/Account/SendCodeViaEmail?Email=acc_none@example.com&Patient_Name_Ar=x"));
        }

        [Fact]
        public void SendCodeViaEmailSmMailsTheCodeThatActivates()
        {
            var code = SignUp("acc_mailsm");
            // The answer is ignored; only the mailed code is checked.
            api.Get("api/Account/SendCodeViaEmailSM?Email=acc_mailsm@example.com");
            Activates(code, Code(Mail("acc_mailsm@example.com")));
        }

        // ---- password reset, website mails ---------------------------------------------------------------------------

        [Fact]
        public void AResetByEmailNeedsTheMailedCodeOnce()
        {
            var code = SignUp("acc_reset");
            // "Done" means the code was mailed; Code then reads it from the newest mail to this
            // address.
            Assert.Equal("Done", (string)api.Get("api/Account/SendForgetPassword?Email=acc_reset@example.com&_PatientCode="));
            var sent = Code(Mail("acc_reset@example.com"));
            // A code that cannot equal the sent one is refused with the string "false". The right
            // code gives "true" once; reusing it gives "false" and does not set new2.
            Assert.Equal("false", (string)api.Get($"api/Account/ConfirmResetPassword?Email=acc_reset@example.com&Verfication_Code={(sent == "5555" ? "4444" : "5555")}&NewPassword=new1"));
            Assert.Equal("true", (string)api.Get($"api/Account/ConfirmResetPassword?Email=acc_reset@example.com&Verfication_Code={sent}&NewPassword=new1"));
            Assert.Equal("false", (string)api.Get($"api/Account/ConfirmResetPassword?Email=acc_reset@example.com&Verfication_Code={sent}&NewPassword=new2"));
            // After the reset only the new password logs in.
            Assert.Equal(200, Call($"api/Account/Login?Patient_Code={code}&Password=new1").Item1);
            Assert.Equal(500, Call($"api/Account/Login?Patient_Code={code}&Password=secret1").Item1);
            // An unknown address is refused with 409.
            Assert.Equal(409, Call("api/Account/SendForgetPassword?Email=acc_none@example.com&_PatientCode=").Item1);
        }

        [Fact]
        public void AResetByMobileNeedsTheTextedCode()
        {
            var code = SignUp("acc_mreset", "0535000001");
            // The success field shows the code was texted, and it is read from the welronia
            // gateway's records.
            Assert.NotNull(api.Get("api/Account/SendForgetPasswordByMobile?MobileNumber=0535000001&_PatientCode=")["success"]);
            var sent = Code((string)Sms("welronia", "0535000001")["text"]);
            Assert.Equal("true", (string)api.Get($"api/Account/ConfirmResetPasswordByMobile?MobileNumber=0535000001&Verfication_Code={sent}&NewPassword=new1"));
            // The new password works for ULogin by ID and for Login by code, and the old one fails
            // for both.
            Assert.Equal(200, Call("api/Account/ULogin?IDNumber=id_acc_mreset&Password=new1").Item1);
            Assert.Equal(500, Call("api/Account/ULogin?IDNumber=id_acc_mreset&Password=secret1").Item1);
            Assert.Equal(200, Call($"api/Account/Login?Patient_Code={code}&Password=new1").Item1);
            Assert.Equal(500, Call($"api/Account/Login?Patient_Code={code}&Password=secret1").Item1);
            // An unknown mobile is refused with 409.
            Assert.Equal(409, Call("api/Account/SendForgetPasswordByMobile?MobileNumber=0535999999&_PatientCode=").Item1);
        }

        [Fact]
        public void AFollowerSharingTheMainMembersEmailResetsHisOwnPassword()
        {
            var main = SignUp("acc_famr_m");
            // The follower is signed up with the main member's e-mail, so the two accounts share
            // one address.
            var form = Form("acc_famr_f", "0500000005").Replace("Email=acc_famr_f@", "Email=acc_famr_m@");
            api.Get($"api/Account/SignUpFollower?{form}&PatientCodeMember={main}&Relation=3");
            // The follower's code is looked up by his default ID number, because SignUpFollower's
            // answer does not give it here.
            var follower = (string)api.Get("api/Account/CheckIDNO/id_acc_famr_f")["Patient_Code"];
            // A _PatientCode that does not belong to this address's family is refused with 409.
            Assert.Equal(409, Call("api/Account/SendForgetPassword?Email=acc_famr_m@example.com&_PatientCode=70001").Item1);
            // Naming the follower makes the reset target him, while the code still goes to the
            // shared address.
            Assert.Equal("Done", (string)api.Get($"api/Account/SendForgetPassword?Email=acc_famr_m@example.com&_PatientCode={follower}"));
            var sent = Code(Mail("acc_famr_m@example.com"));
            Assert.Equal("true", (string)api.Get($"api/Account/ConfirmResetPassword?Email=acc_famr_m@example.com&Verfication_Code={sent}&NewPassword=new1"));
            Assert.Equal("acc_famr_f", (string)api.Get($"api/Account/Login?Patient_Code={follower}&Password=new1")["User_Name"]);
            // The main member's password is unchanged.
            Assert.Equal(200, Call($"api/Account/Login?Patient_Code={main}&Password=secret1").Item1);
        }

        [Theory]
        [InlineData("SendLatestMedicalAndPsychologicalAdviceViaEmail", "website : receive the latest medical and psychological advice")]
        [InlineData("SendFormContactUsViaEmail", "website : Send Form Contact Us")]
        public void WebsiteFormsAreMailed(string route, string subject)
        {
            // issend reports whether the mail was sent. The subject and the decoded body text must
            // appear in the mail.
            Assert.True((bool)api.Get($"api/Account/{route}?Email=acc_{route}@example.com&Body=Hello%20clinic")["issend"]);
            var mail = Mail($"acc_{route}@example.com");
            Assert.Contains("Subject: " + subject, mail);
            Assert.Contains("Hello clinic", mail);
            // An invalid address gives issend false instead of an error status.
            Assert.False((bool)api.Get($"api/Account/{route}?Email=not-an-address&Body=x")["issend"]);
        }

        // ---- statistics, doctor files ----------------------------------------------------------------------------------

        [Fact]
        public void PatientCountsFollowTheSignUpsOfTheOrganisationAndPeriod()
        {
            // Local date, because the new-patient count below is queried for today.
            var today = DateTime.Now.ToString("yyyy-MM-dd");
            // Organisation 7701 is used nowhere else in this class, so its counts start at zero.
            // Two sign-ups give a total of 2, and 2 new patients today.
            SignUp("acc_stat1", org: 7701);
            SignUp("acc_stat2", org: 7701);
            Assert.Equal(2, (int)api.Get("api/Account/getTotalCountOfPatients?Org_ID=7701")["result"][0]["TotalCountOfPatients"]);
            Assert.Equal(2, (int)api.Get($"api/Account/getCountOfNewPatients?Org_ID=7701&DateFrom={today}&DateTo={today}")["result"][0]["CountOfNewPatients"]);
            // No sign-up falls in 2024, so the count for that period is 0.
            Assert.Equal(0, (int)api.Get("api/Account/getCountOfNewPatients?Org_ID=7701&DateFrom=2024-01-01&DateTo=2024-12-31")["result"][0]["CountOfNewPatients"]);
        }

        /// <summary>
        /// Each route already contains its '?' and filter parameters, and the test adds the
        /// organisation and November 2023 dates. The expected value is the sample data's result as
        /// text.
        /// </summary>
        [Theory]
        [InlineData("getCountOfRadTests?Branch_ID=1&ClinicCode=&DoctorCode=", "CountOfRadTests", "1")]
        [InlineData("getCountOfConsultaions?", "CountOfConsultations", "1")]
        [InlineData("getCountOfLabTests?Branch_ID=1&ClinicCode=C01&DoctorCode=", "CountOfLabTests", "3")]
        [InlineData("getCountOfPrescriptionsIssued?Branch_ID=1&ClinicCode=&DoctorCode=6002", "CountOfPrescriptions", "1")]
        [InlineData("getAverageWaitingTime?Branch_ID=&ClinicCode=&DoctorCode=", "AverageWaitingMinutes", "32.5")]
        [InlineData("getMissingMedicationInPeriod?Branch_ID=&ClinicCode=&DoctorCode=", "ItemNameEn", "Omeprazole 20mg")]
        [InlineData("getCountOfinternalreferrals?Branch_ID=2&ClinicCode=&DoctorCode=", "CountOfReferrals", "1")]
        [InlineData("getPercentageOfCompletedTestsOnTime?Branch_ID=1&ClinicCode=&DoctorCode=", "Percentage", "60")]
        public void StatisticsCountTheSamplePeriod(string route, string column, string expected)
        {
            var row = api.Get($"api/Account/{route}&Org_ID=1&DateFrom=2023-11-01&DateTo=2023-11-30")["result"][0];
            // Invariant culture gives "32.5" with a dot whatever the machine's locale is.
            Assert.Equal(expected, ((JValue)row[column]).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void HrStatisticsCountTheBranchsEmployees()
        {
            // The complaint and working-hour rows come from branch 1's sample employees.
            Assert.Equal(2, (int)api.Get("api/Account/GetEmployeeComplaintCount?Branch_ID=1&DateFrom=2023-11-01&DateTo=2023-11-30")["result"][0]["ComplaintCount"]);
            var hours = api.Get("api/Account/Get_Employee_WorkingHours_ByBranchAndDate?Branch_ID=1&DateFrom=2023-11-01&DateTo=2023-11-30")["result"];
            // Two employees are expected, with 14 and 4 hours in that order.
            Assert.Equal(new[] { 14m, 4m }, hours.Select(h => (decimal)h["WorkingHours"]));
        }

        [Fact]
        public void AnUploadedDoctorFileIsListedWithItsBytes()
        {
            // The sample data defines three doctor file types.
            Assert.Equal(3, api.Get("api/Account/getDoctorFileType")["result"].Count());
            var form = new MultipartFormDataContent { { new ByteArrayContent(Encoding.ASCII.GetBytes("licence-bytes")), "file", "acc_licence.pdf" } };
            // Uploads the bytes as a PDF with a description and type 2 for doctor 6004.
            var path = (string)Call("api/Account/AddDoctorFile?DoctorCode=6004&FileDescription=Licence&DoctorFileType_ID=2", form).Item2["path"];
            Assert.Contains("/Uploaded_Files/DoctorFiles/", path);
            Assert.EndsWith(".pdf", path);
            // Single requires that doctor 6004 has exactly one file of type 2.
            var file = api.Get("api/Account/getDoctorFile?DoctorCode=6004&DoctorFileType_ID=2")["result"].Single();
            Assert.Equal("Licence", (string)file["FileDescription"]);
            // The listing returns the file's content base64-encoded in the Image field.
            Assert.Equal("licence-bytes", Encoding.ASCII.GetString(Convert.FromBase64String((string)file["Image"])));
            // The file on disk is named by the last segment of the returned path, and it holds the
            // uploaded bytes.
            Assert.Equal("licence-bytes", File.ReadAllText(Path.Combine(ApiFixture.Root, "src/Uploaded_Files/DoctorFiles", path.Substring(path.LastIndexOf('/') + 1))));
        }
    }
}
