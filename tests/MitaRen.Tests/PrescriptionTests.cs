/*
 * Each test creates a visit with Visit, which bills one service through BillingTests.Bill at the
 * doctor and clinic of the branch's Desk row and returns the visit code. It then sends medicines
 * built by Med through Prescribe or AddMedecines and reads the result back through the Doctor GET
 * endpoints. Many answers carry JSON text inside a JSON string, so Json parses that second level,
 * and Prescribe does so for both Result and its data. Items turns rows into one string column in
 * API order, which lets a single assertion check both the codes and their order.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>DoctorController, medicines and prescriptions: the catalogue (data/billing.sql: branch 1 shows everything, branch 3
    /// hides zero stock, keeps dosages per doctor and names medicines by scientific name; branch 2 files internal approvals),
    /// prescription lines of a visit. Each test opens the visits of its own patient (B92xx) with a cash bill.</summary>
    [Collection("api")]
    public class PrescriptionTests
    {
        readonly ApiFixture api;

        public PrescriptionTests(ApiFixture api) { this.api = api; }

        /// <summary>
        /// Prefixes api/Doctor/ and returns the parsed answer of a GET.
        /// </summary>
        JToken Doctor(string path) => api.Get("api/Doctor/" + path);

        /// <summary>
        /// Used for values the API sends as a JSON string holding an array; the string cast fails
        /// if the value is anything else.
        /// </summary>
        static JArray Json(JToken value) => JArray.Parse((string)value);

        // the doctor, clinic and a service of each branch's visits
        static readonly string[][] Desk = { null, new[] { "6001", "C01", "R001" }, new[] { "7001", "C03", "S003" }, new[] { "7003", "C04", "S004" } };

        /// <summary>
        /// Desk is indexed by branch, and its row 0 is unused. For example, branch 2 bills service
        /// S003 at 100 for quantity 1 with doctor 7001 and clinic C03. The method returns the first
        /// row's diag_HD_Code.
        /// </summary>
        long Visit(string patient, string date = "2024-06-02", int branch = 1) => (long)BillingTests.Bill(api, patient, date,
            new[] { BillingTests.Line(Desk[branch][2], 100, 1) }, branch: branch, doctor: Desk[branch][0], clinic: Desk[branch][1])[0]["diag_HD_Code"];

        /// <summary>
        /// Every line has quantity 2 and, by default, a period from 2024-06-02 to 2024-06-30. An
        /// empty id with a name, strength and form describes a medicine by scientific name, and
        /// when no name is given the id is used as the name.
        /// </summary>
        static object Med(string id, decimal price, string start = "2024-06-02", string end = "2024-06-30", bool? needApproval = false, bool cash = false,
            string dosage = null, string name = null, string strength = null, string form = null, string doctor = "6001") =>
            new { Medicine_Id = id, Medicine_NameEn = name ?? id, Price = price, Quantity = 2, Doctor_Code = doctor, PrescriptionStartDate = start, PrescriptionEndDate = end,
                NeedApproval = needApproval, IsCash = cash, Medicine_Prescription = dosage, StrengthValue = strength, DosageForm = form };

        /// <summary>AddDoctorPrescription's answer (the Result string parsed, its data too).</summary>
        JObject Prescribe(string patient, long visit, object[] meds, int branch = 1, string samePeriod = "1", string file = "1", string company = null)
        {
            // The doctor and clinic come from the branch's Desk row. samePeriod "1" refuses a
            // medicine already prescribed in an overlapping period, and "0" lets it through. The
            // tests pass file "2" with a company code for insurance lines.
            var res = api.Post($"api/Doctor/AddDoctorPrescription?BranchId={branch}&FK_Org_ID=1&Usr_User_Name=dr.7001&Usr_ID=1", new { PatientCode = patient,
                DoctorCode = Desk[branch][0], ClinicCode = Desk[branch][1], EntryDate = "2024-06-02", EntryTime = "10:30", Fk_Diag_HD_Code = visit, Fk_Pat_ID = 0, FileType = file,
                InsCompanyCode = company, NotAddTheSameMedecineInPrescriptionPeriod = samePeriod, Medecines = meds });
            // Result is a JSON string, and its data field is another JSON string that is replaced
            // in place by the parsed array.
            var result = JObject.Parse((string)res["Result"]);
            result["data"] = Json(result["data"]);
            return result;
        }

        /// <summary>
        /// The key defaults to ItemCode, but the endpoints spell the column differently, such as
        /// itemCode, Medicine_Id or strengthValue.
        /// </summary>
        string[] Items(JToken rows, string key = "ItemCode") => rows.Select(r => (string)r[key]).ToArray();

        // ------------------------------------------------------------------ catalogue
        [Fact]
        public void GetAllMedecinesSearchesTheNames()
        {
            // The search text matches both strengths. A search with no match answers 500 instead
            // of an empty list.
            Assert.Equal(new[] { "MED-METF-500", "MED-METF-850" }, Items(Doctor("GetAllMedecines?branchId=1&Org_ID=1&DoctorCode=6001&searchText=Glucophage")["data"], "Medicine_Id"));
            Assert.Equal(HttpStatusCode.InternalServerError, api.Client.GetAsync("api/Doctor/GetAllMedecines?branchId=1&Org_ID=1&DoctorCode=6001&searchText=zzz").Result.StatusCode);
        }

        [Fact]
        public void GetMedecineByIdFindsTheItemOfTheCode()
        {
            // The item is found by its exact code with no insurance company, while an unknown code
            // answers 500.
            Assert.Equal(6m, (decimal)Doctor("GetMedecineById?medecineId=MED-PARA-500&branchId=1&InsCompanyCode=")["data"].Single()["Price"]);
            Assert.Equal(HttpStatusCode.InternalServerError, api.Client.GetAsync("api/Doctor/GetMedecineById?medecineId=NONE&branchId=1&InsCompanyCode=").Result.StatusCode);
        }

        [Fact]
        public void GetMedecineByIdApiFindsByIdOrByScientificName()
        {
            // The shared query uses branch 1 with an empty insurance company, and each call
            // appends its own lookup fields.
            string Api(string q) => $"GetMedecineByIdApi?branchId=1&InsCompanyCode=&{q}";
            Assert.Equal(300m, (decimal)Json(Doctor(Api("MedecineId=MED-PARA-500&UseScientificName=false&ScientificName="))["Medecine"]).Single()["stockQty"]);
            // By scientific name every strength matches. Adding StrengthValue, where 500%20mg is
            // "500 mg" URL-encoded, narrows the result to one item.
            Assert.Equal(new[] { "MED-AMOX-250S", "MED-AMOX-500" }, Items(Json(Doctor(Api("MedecineId=&UseScientificName=true&ScientificName=Amoxicillin"))["Medecine"]), "medicine_Id"));
            Assert.Equal("MED-AMOX-500", (string)Json(Doctor(Api("MedecineId=&UseScientificName=true&ScientificName=Amoxicillin&StrengthValue=500%20mg"))["Medecine"]).Single()["medicine_Id"]);
        }

        [Fact]
        public void ZeroStockIsHiddenWhereTheBranchSaysSo()
        {
            // MED-OMEP-20 has no stock. Branch 3 returns nothing for it and leaves MED-AMOX-500
            // out of the Amoxicillin search, while branch 1 still lists MED-OMEP-20 with stockQty
            // 0.
            Assert.Empty(Json(Doctor("GetMedecineByIdApi?branchId=3&MedecineId=MED-OMEP-20&InsCompanyCode=&UseScientificName=false&ScientificName=")["Medecine"]));
            Assert.Equal(new[] { "MED-AMOX-250S" }, Items(Json(Doctor("GetMedecineByIdApi?branchId=3&MedecineId=&InsCompanyCode=&UseScientificName=true&ScientificName=Amoxicillin")["Medecine"]), "medicine_Id"));
            Assert.Equal(0m, (decimal)Json(Doctor("GetMedecineByIdApi?branchId=1&MedecineId=MED-OMEP-20&InsCompanyCode=&UseScientificName=false&ScientificName=")["Medecine"]).Single()["stockQty"]);
        }

        [Fact]
        public void StrengthValuesAndDosageFormsOfAScientificName()
        {
            // Both strengths of Amoxicillin come back in this order, and choosing 500 mg leaves
            // only the Capsule dosage form.
            Assert.Equal(new[] { "250 mg/5 ml", "500 mg" }, Items(Json(Doctor("GetStrengthValueApi?ScientificName=Amoxicillin")["Result"]), "strengthValue"));
            Assert.Equal(new[] { "Capsule" }, Items(Json(Doctor("GetDosageFormApi?ScientificName=Amoxicillin&StrengthValue=500%20mg")["Result"]), "dosageForm"));
        }

        // ------------------------------------------------------------------ prescriptions
        [Fact]
        public void PrescriptionOfTwoMedicinesIsListedByTheVisitAndThePatient()
        {
            long visit = Visit("B9201");
            // Two lines are prescribed on one visit. The answer's data, the visit's lines and the
            // patient's pharmacy list all keep this order, and no medicine is excluded.
            var res = Prescribe("B9201", visit, new[] { Med("MED-METF-500", 12.5m), Med("MED-AMOX-500", 18.75m) });
            Assert.False((bool)res["IsExcludedMedSev"]);
            Assert.Equal(new[] { "MED-METF-500", "MED-AMOX-500" }, Items(res["data"], "itemCode"));
            var lines = Doctor($"GetPatientMedicine?BranchID=1&DiagHeaderCode={visit}")["PatientMedicine"];
            Assert.Equal(new[] { "MED-METF-500", "MED-AMOX-500" }, Items(lines));
            // NetAmount 25 is the price 12.5 times the quantity 2 that Med sets.
            Assert.Equal(25m, (decimal)lines[0]["NetAmount"]);
            // Empty EntryDate and Diag_HD_Code leave those filters open, so every line of the
            // patient at this doctor and clinic is listed.
            var all = Json(Doctor("GetAllPatientPharmacy?PatientCode=B9201&DoctorCode=6001&ClinicCode=C01&EntryDate=&Diag_HD_Code=&FK_BranchID=1")["Pharmacy"]);
            Assert.Equal(new[] { "MED-METF-500", "MED-AMOX-500" }, Items(all, "itemCode"));
            // Exactly one line of MED-AMOX-500 is counted on the visit.
            Assert.Equal(1, (int)Doctor($"CheckPharmacyExist?Fk_Diag_HD_Code={visit}&ItemNum=MED-AMOX-500&BranchId=1")["data"][0]["TotalRecords"]);
        }

        [Fact]
        public void GetAllPatientPharmacyListsTheLinesUpToTheEntryDate()
        {
            Prescribe("B9207", Visit("B9207"), new[] { Med("MED-PARA-500", 6) });
            string Up(string day) => (string)Doctor($"GetAllPatientPharmacy?PatientCode=B9207&DoctorCode=6001&ClinicCode=C01&EntryDate={day}&Diag_HD_Code=&FK_BranchID=1")["Pharmacy"];
            // The line is entered on 2024-06-02, so an entry date of 2024-06-01 lists nothing and
            // the same day lists it.
            Assert.Empty(Json(Up("2024-06-01")));
            Assert.Equal(new[] { "MED-PARA-500" }, Items(Json(Up("2024-06-02")), "itemCode"));
        }

        [Fact]
        public void SameMedicineInThePeriodIsRefusedWithTheExcludedList()
        {
            long visit = Visit("B9202");
            // The first visit gets MED-PARA-500 and an Amoxicillin 250 mg/5 ml suspension given by
            // name, both running to 2024-06-30 by default.
            Prescribe("B9202", visit, new[] { Med("MED-PARA-500", 6), Med("", 14, name: "Amoxicillin", strength: "250 mg/5 ml", form: "Suspension") });
            long next = Visit("B9202", "2024-06-20");
            // The visit on 2024-06-20 repeats two lines whose periods overlap the first ones, and
            // both are refused. The 500 mg capsule is a different strength, and the second
            // MED-PARA-500 starts on 2024-07-01 after the first period ends, so both are kept.
            var res = Prescribe("B9202", next, new[] { Med("MED-PARA-500", 6, "2024-06-20", "2024-06-25"), Med("", 14, "2024-06-20", name: "Amoxicillin", strength: "250 mg/5 ml", form: "Suspension"),
                Med("", 18.75m, "2024-06-20", name: "Amoxicillin", strength: "500 mg", form: "Capsule"), Med("MED-PARA-500", 6, "2024-07-01", "2024-07-05") });
            Assert.True((bool)res["IsExcludedMedSev"]);
            // Excluded items appear by id, or as name, strength and form joined by " - " when
            // given by name, each followed by a comma.
            Assert.Equal("MED-PARA-500,Amoxicillin - 250 mg/5 ml - Suspension,", (string)res["ExcludedMedSevList"]);
            // Each kept line shows its itemCode when it has one, and otherwise its scientific name
            // and strength.
            Assert.Equal(new[] { "Amoxicillin 500 mg", "MED-PARA-500" }, res["data"].Select(r => (string)r["itemCode"] ?? r["scientific_Name"] + " " + r["strengthValue"]));
            // With samePeriod "0" the overlapping MED-PARA-500 is accepted, and the answer's data
            // then holds three lines with a single MED-PARA-500 among them.
            var without = Prescribe("B9202", next, new[] { Med("MED-PARA-500", 6, "2024-06-20", "2024-06-25"), Med("MED-METF-500", 12.5m) }, samePeriod: "0");
            Assert.Equal(new[] { "MED-PARA-500" }, Items(without["data"], "itemCode").Where(c => c == "MED-PARA-500"));
            Assert.Equal(3, without["data"].Count());
        }

        [Fact]
        public void InsuranceMedicinesGetInternalApprovalsAsTheBranchSays()
        {
            long visit = Visit("B9203", branch: 2);
            // On branch 2's insurance file the item needing approval gets status 2, the other
            // covered item gets 1 and the cash item none. AutoAddPendingApproval counts the two
            // lines given a status.
            var res = Prescribe("B9203", visit, new[] { Med("MED-INSG-100", 95, needApproval: true), Med("MED-ATOR-20", 45), Med("MED-PARA-500", 6, cash: true) },
                branch: 2, file: "2", company: "INS1");
            Assert.Equal(2, (int)res["AutoAddPendingApproval"]);
            Assert.Equal(new int?[] { 2, 1, null }, res["data"].Select(r => (int?)r["internalApproveStatus"]));
            long other = Visit("B9203");
            // The same medicine on a branch 1 visit gets no status, and the count is 0.
            var none = Prescribe("B9203", other, new[] { Med("MED-INSG-100", 95, needApproval: true) }, file: "2", company: "INS1");
            Assert.Equal(0, (int)none["AutoAddPendingApproval"]);
            Assert.Null((int?)none["data"][0]["internalApproveStatus"]);
        }

        [Fact]
        public void DosageIsKeptForEveryoneOrForTheDoctorAsTheBranchSays()
        {
            // At branch 1 the dosage is kept on the item for everyone, so GetMedecineById then
            // returns it.
            Prescribe("B9204", Visit("B9204"), new[] { Med("MED-ATOR-20", 45, dosage: "One tablet after dinner") });
            Assert.Equal("One tablet after dinner", (string)Doctor("GetMedecineById?medecineId=MED-ATOR-20&branchId=1&InsCompanyCode=")["data"][0]["Medicine_Prescription"]);
            // At branch 3 the dosage is kept per doctor: 7003 sees the new text while 7002 keeps
            // the dosage the item already had.
            Prescribe("B9204", Visit("B9204", branch: 3), new[] { Med("MED-METF-850", 16, dosage: "Half a tablet", doctor: "7003") }, branch: 3);
            string Dosage(string doctor) => (string)Doctor($"GetAllMedecines?branchId=3&Org_ID=2&DoctorCode={doctor}&searchText=Glucophage%20850")["data"][0]["Medicine_Prescription"];
            Assert.Equal("Half a tablet", Dosage("7003"));
            Assert.Equal("One tablet twice daily after meals", Dosage("7002"));
            // Branch 3 names the line by scientific name, strength and form instead of by the
            // item's own name.
            var names = Json(Doctor("GetAllPatientPharmacy?PatientCode=B9204&DoctorCode=7003&ClinicCode=C04&EntryDate=&Diag_HD_Code=&FK_BranchID=3")["Pharmacy"]);
            Assert.Equal("Metformin 850 mg Tablet", (string)names.Single()["itemNameEn"]);
        }

        [Fact]
        public void AddMedecinesAddsNewLinesWithPendingApprovals()
        {
            long visit = Visit("B9205");
            Prescribe("B9205", visit, new[] { Med("MED-PARA-500", 6) });
            // The visit already holds MED-PARA-500, so only MED-OMEP-20 is added, with pending
            // status 2, while the first line keeps no status.
            var res = api.PostJson("api/Doctor/AddMedecines", new { PatientCode = "B9205", DoctorCode = "6001", ClinicCode = "C01", EntryDate = "2024-06-02", EntryTime = "11:00",
                Fk_Diag_HD_Code = visit, Fk_Pat_ID = 0, Usr_ID = 1, Usr_User_Name = "dr.7001", FK_BranchID = 1, Medecines = new[] { Med("MED-PARA-500", 6), Med("MED-OMEP-20", 30) } });
            Assert.Equal("OK", (string)JObject.Parse(res.Content.ReadAsStringAsync().Result)["msg"]);
            var lines = Doctor($"GetPatientMedicine?BranchID=1&DiagHeaderCode={visit}")["PatientMedicine"];
            Assert.Equal(new[] { "MED-PARA-500", "MED-OMEP-20" }, Items(lines));
            Assert.Equal(new int?[] { null, 2 }, lines.Select(r => (int?)r["InternalApproveStatus"]));
            // A body with an empty Medecines list is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, api.PostJson("api/Doctor/AddMedecines", new { PatientCode = "B9205", Medecines = new object[0] }).StatusCode);
        }

        [Fact]
        public void AddMedecinesByQueryRefusesAnItemAlreadyOnTheVisit()
        {
            long visit = Visit("B9206");
            // This is the query-string form of AddMedecines for one item, and the same path is
            // posted twice.
            string path = "api/Doctor/AddMedecines?PatientCode=B9206&DoctorCode=6001&ClinicCode=C01&EntryDate=2024-06-02&EntryTime=11:00&ItemId=MED-ATOR-20&ItemNameAr=ليبيتور" +
                "&ItemNameEn=Lipitor&Price=45&Quantity=1&DiscountAmount=0&NetAmount=45&UserName=desk&Covered=true&RequestNo=0&Prescription=night&Status=false&BranchId=1" +
                $"&ItemCode=P1008&IsCash=true&Entry_Date=2024-06-02&UserId=1&PrecsriptionStartDate=2024-06-02&PrecsriptionEndDate=2024-06-12&Fk_Diag_HD_Code={visit}" +
                "&VisitBill_code=&Fk_Pat_ID=0&Prescription_Ar=ليلا";
            Assert.Equal("OK", (string)api.Post(path, "")["msg"]);
            // PostJson keeps the raw response, so the refusal can be read: a 500 whose body is an
            // Arabic JSON string.
            var again = api.PostJson(path, "");
            Assert.Equal(HttpStatusCode.InternalServerError, again.StatusCode);
            Assert.Equal("هذا الدواء موجود باالفعل", JToken.Parse(again.Content.ReadAsStringAsync().Result));
            // Only one line of the item stays on the visit, at the net amount of 45 sent.
            Assert.Equal(45m, (decimal)Doctor($"GetPatientMedicine?BranchID=1&DiagHeaderCode={visit}")["PatientMedicine"].Single()["NetAmount"]);
        }
    }
}
