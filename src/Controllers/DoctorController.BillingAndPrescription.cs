/*
 * Holds the database steps behind billing and prescriptions, plus the CloseVisit and
 * AddDoctorPrescription endpoints. GetLabRadServiceValidation and GetServPassTestPeriod read an
 * integer from an @RSLT output parameter. InsertTrnCashBillingHeader sends the bill lines as a
 * table-valued parameter and picks one of two bill procedures, while PrepareBillBeforeSave and
 * CalculateInvoice normalize a header in place. AddDoctorPrescription handles the medicines one at
 * a time: an optional same-period duplicate check, optional dosage-text updates through both dal
 * and dalEVVATIA, an existence check against the diagnosis header, the insert, and at most one
 * internal-approval record. It then returns the visit's whole pharmacy list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Web.Http;
using MitaRen.Models;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        public int GetLabRadServiceValidation(decimal? BillCode, long BranchId, string Patient_Code, string DoctorCode, DateTime BillDate, string ServiceCode, string ServiceType, int? package_Code = null)
        {
            // Declared as Int with Output direction, so ADO.NET fills its Value once the command
            // has run.
            SqlParameter RsltParam = new SqlParameter("@RSLT", SqlDbType.Int) { Direction = ParameterDirection.Output };


            dal.ExecuteNonQueryStoredProcedure("[Plus].[USP_LabRadServiceValidation]",
                    new SqlParameter("@Patient_Code", Patient_Code),
                    new SqlParameter("@DoctorCode", DoctorCode),
                    new SqlParameter("@BillDate", BillDate),
                    new SqlParameter("@Bill_Code", BillCode),
                    new SqlParameter("@ServiceCode", ServiceCode),
                    new SqlParameter("@ServiceType", ServiceType),
                    new SqlParameter("@Fk_Branch_ID", BranchId),
                    new SqlParameter("@package_Code", package_Code),
                    RsltParam);

            // If the procedure leaves @RSLT unset, Value is DBNull and its text is empty, so
            // int.Parse throws FormatException, which the billing endpoint does not catch.
            return int.Parse(RsltParam.Value.ToString());

        }

        /// <summary>
        /// Same output-parameter pattern as GetLabRadServiceValidation, but here the caller reads 0
        /// as a failed check and anything else as passed.
        /// </summary>
        public int GetServPassTestPeriod(decimal? BillCode, long BranchId, string Patient_Code, string DoctorCode, DateTime BillDate, string ServiceCode, string Ins_Company_Code)
        {
            SqlParameter RsltParam = new SqlParameter("@RSLT", SqlDbType.Int) { Direction = ParameterDirection.Output };


            dal.ExecuteNonQueryStoredProcedure("[Plus].[Usp_GetServPassTestPeriod]",
                    new SqlParameter("@PatientCode", Patient_Code),
                    new SqlParameter("@BillDate", BillDate),
                    new SqlParameter("@BillCode", BillCode),
                    new SqlParameter("@ServiceCode", ServiceCode),
                    new SqlParameter("@Fk_Branch_ID", BranchId),
                    new SqlParameter("@Ins_Company_Code", Ins_Company_Code),
                    RsltParam);

            return int.Parse(RsltParam.Value.ToString());

        }

        /// <summary>
        /// Each argument maps onto one parameter of the bill procedure. The line list becomes a
        /// DataTable through Hilper.ToDataTable, and a DataTable value makes ADO.NET send it as a
        /// structured, table-valued parameter.
        /// </summary>
        public string InsertTrnCashBillingHeader(List<TrnCashBillingDetail_TblType> TrnCashBillingDetailType, string BillType, int FileType, string PatientCode, string PatientType,
            string ClinicCode, string DoctorCode, decimal ActualPaiedValue, bool BillPassed, bool DeleteFlag, DateTime BillDate, TimeSpan BillTime, bool IsNotCovered, string AgentCompCode,
            string BilICom, string CompanyCode, string Details, int PaymentType, decimal CreditPaymentPaied, decimal Cash, decimal ATM1, decimal ATM2, decimal ActualPayed, long BranchId, long OrgId,
             Guid? CashierTransactionsID, Guid? PatientOperationID, string sUserId, string rUserId, string sBillType, string refDocID, string SerialNo, string BillNo, Guid? BillId, string BillCode,
             string s_UserName, string r_UserName, long? AppointmentId, string ReferencedDoctor_Code, decimal? Referenced_BillCode, decimal? Diag_HD_Code, string AuthKey, decimal? ValueAddedTaxPerc,
             long? NurseUserID, int? Payment_Type2, long? PatientQuotation_ID, decimal? Fk_Pat_ID, bool? IsPatientsRemainingAmtBill, bool? IsPartialReturnedBill, string CountryNameAr, string CountryNameEn,
            string CountryCode, string Bill_No_Main, string FormNumber, int? BillTypeEG , decimal? BillMaxPay )
        {
            DataTable listDt = Hilper.ToDataTable(TrnCashBillingDetailType);
            // IsPartialReturnedBill set to true selects the partial-return procedure; false or
            // null selects the Type1 procedure. The helper's JSON string of the result is the
            // return value.
            return dal.GetStoredProcedureResultToJson(IsPartialReturnedBill == true ? "[Plus].[spAddNewBill_Type5_PartialReturn]" : "[Plus].[spAddNewBill_Type1]",
                new SqlParameter("@TrnCashBillingDetail_TblType", listDt),
                new SqlParameter("@Bill_Type", BillType),
                new SqlParameter("@File_Type", FileType),
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@Patient_Type", PatientType),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@Actual_PaiedValue", ActualPaiedValue),
                new SqlParameter("@BILL_PASSED", BillPassed),
                new SqlParameter("@Del_Flag", DeleteFlag),
                new SqlParameter("@BillDate", BillDate),
                new SqlParameter("@BillTime", BillTime),
                new SqlParameter("@IsNotCovered", IsNotCovered),
                new SqlParameter("@AgentCompCode", AgentCompCode),
                new SqlParameter("@BilICom", BilICom),
                new SqlParameter("@Company_Code", CompanyCode),
                new SqlParameter("@Details", Details),
                new SqlParameter("@Payment_Type", PaymentType),
                new SqlParameter("@CreditPayment_Paied", CreditPaymentPaied),
                new SqlParameter("@Cash", Cash),
                new SqlParameter("@ATM1", ATM1),
                new SqlParameter("@ATM2", ATM2),
                new SqlParameter("@ActualPayed", ActualPayed),
                new SqlParameter("@Fk_Branch_ID", BranchId),
                new SqlParameter("@Org_ID", OrgId),
                new SqlParameter("@FK_CashierTransactions_ID", CashierTransactionsID),
                new SqlParameter("@Patient_Operation_ID", PatientOperationID),
                new SqlParameter("@sUserID", sUserId),
                new SqlParameter("@rUserID", rUserId),
                new SqlParameter("@s_billType", sBillType),
                new SqlParameter("@ref_DocID", refDocID),
                new SqlParameter("@serial_No", SerialNo),
                new SqlParameter("@Bill_No", BillNo),
                new SqlParameter("@Bill_ID", BillId),
                new SqlParameter("@Bill_Code", BillCode),
                new SqlParameter("@s_UserName", s_UserName),
                new SqlParameter("@r_UserName", r_UserName),
                new SqlParameter("@Appo_ID", AppointmentId),
                new SqlParameter("@ReferencedDoctor_Code", ReferencedDoctor_Code),
                new SqlParameter("@Referenced_BillCode", Referenced_BillCode),
                new SqlParameter("@Diag_HD_Code", Diag_HD_Code),
                new SqlParameter("@AuthKey", AuthKey),
                new SqlParameter("@ValueAddedTaxPerc", ValueAddedTaxPerc),
                new SqlParameter("@Nurse_UserID", NurseUserID),
                new SqlParameter("@Payment_Type2", Payment_Type2),
                new SqlParameter("@FK_PatientQuotation_ID", PatientQuotation_ID),
                new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                new SqlParameter("@Bill_No_Main", Bill_No_Main),
                new SqlParameter("@CountryCode", CountryCode),
                new SqlParameter("@CountryNameEn", CountryNameEn),
                new SqlParameter("@CountryNameAr", CountryNameAr),
                new SqlParameter("@IsPatientsRemainingAmtBill", IsPatientsRemainingAmtBill),
                new SqlParameter("@FormNumber", FormNumber),
                new SqlParameter("@Bill_MaxPay_Type", BillTypeEG),
                new SqlParameter("@Bill_MaxPay", BillMaxPay)
                );
        }

        /// <summary>
        /// Requires BillDate to have a value, or BillDate.Value throws InvalidOperationException.
        /// "Company" becomes "2" and other patient types pass through unchanged.
        /// </summary>
        private void PrepareBillBeforeSave(ref TrnCashBillingHeader model)
        {
            if (model.Patient_Type == "Company")
            {
                model.Patient_Type = "2";
            }

            // In these custom formats "/" stands for the current culture's date separator, so the
            // text varies with culture. Bill_Date1 is year-first and Bill_Date day-first, e.g. day
            // 5 of month 3 becomes year/03/05 and 05/03/year.
            model.Bill_Date1 = model.BillDate.Value.ToString("yyyy/MM/dd");
            model.Bill_Date = model.BillDate.Value.ToString("dd/MM/yyyy");

            model.Bill_Passed = model.Bill_Passed ?? false;

            // For example, a total of 150 with 100 paid leaves 50 in both Balance_Amount and
            // Update_Balance.
            model.Balance_Amount = model.Total_Amount - model.Amount_Paid;

            model.Update_Balance = model.Balance_Amount;

        }

        /// <summary>
        /// Changes and returns the same instance. Its only change is turning "Company" into "2",
        /// which PrepareBillBeforeSave has already done on the billing path.
        /// </summary>
        public TrnCashBillingHeader CalculateInvoice(TrnCashBillingHeader bill)
        {
            if (bill.Patient_Type == "Company")
            {
                bill.Patient_Type = "2";
            }



            return bill;
        }

        public string CloseVisitStore(string PatientCode, string EntryDate, string ClinicCode, string DoctorCode, bool CloseFile)
        {
            // EntryDate is passed to @ApptDate as text, so SQL Server does the date conversion.
            return dal.GetStoredProcedureResultToJson("[dbo].[spClosePatientFile_ER]",
                new SqlParameter("@Patient_Code", PatientCode),
                new SqlParameter("@ApptDate", EntryDate),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@DoctorCode", DoctorCode),
                new SqlParameter("@PAT_FILE_CLOSED", CloseFile)
                );
        }

        /// <summary>
        /// The procedure's result is discarded and the endpoint answers "1" whenever no exception
        /// occurs; a null CloseVisit counts as true. Exceptions are not caught.
        /// </summary>
        [HttpGet]
        [Route("CloseVisit")]
        public IHttpActionResult CloseVisit(string PatientCode, string EntryDate, string ClinicCode, string DoctorCode, bool? CloseVisit = true)
        {
            CloseVisitStore(PatientCode, EntryDate, ClinicCode, DoctorCode, CloseVisit ?? true);
            return Json($"1");
        }

        public string UpdatePrescriptionPharmacyByDoctorCode(string MedecineCode, string MedecinePrescription, string DoctorCode)
        {
            // Unqualified procedure names resolve against the connection user's default schema in
            // SQL Server. This method and UpdatePrescriptionPharmacy write through dal.
            return dal.GetStoredProcedureResultToJson("Usp_PharmacyServicePreciptionByDoctorCode_update",
                new SqlParameter("@ItemID", MedecineCode),
                new SqlParameter("@I_Dosage", MedecinePrescription),
                new SqlParameter("@Doctor_Code", DoctorCode));
        }

        public string UpdatePrescriptionPharmacy(string MedecineCode, string MedecinePrescription)
        {
            return dal.GetStoredProcedureResultToJson("Usp_PharmacyServicePreciption_update",
                 new SqlParameter("@ItemID", MedecineCode),
                 new SqlParameter("@I_Dosage", MedecinePrescription));
        }

        /// <summary>
        /// Sends the same item and dosage as UpdatePrescriptionPharmacy, but through dalEVVATIA to
        /// its own procedure; the ByDoctorCode variant below does the same for the per-doctor
        /// update.
        /// </summary>
        public string UpdatePrescriptionPharmacy_Ixvenia(string MedecineCode, string MedecinePrescription)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("Usp_PharmacyServicePreciption_updateAtIxvenia",
                   new SqlParameter("@ItemID", MedecineCode),
                   new SqlParameter("@I_Dosage", MedecinePrescription));
        }

        public string UpdatePrescriptionPharmacy_IxveniaByDoctorCode(string MedecineCode, string MedecinePrescription, string DoctorCode)
        {
            return dalEVVATIA.GetStoredProcedureResultToJson("Usp_PharmacyServicePreciptionByDoctorCode_updateAtIxvenia",
                new SqlParameter("@ItemID", MedecineCode),
                new SqlParameter("@I_Dosage", MedecinePrescription),
                new SqlParameter("@Doctor_Code", DoctorCode));
        }

        /// <summary>
        /// Returns every row the procedure yields. AddDoctorPrescription reads only index 0, so an
        /// empty result throws there and becomes a 500.
        /// </summary>
        public List<IsExistModal> CheckMedecineExistInSamePrescPeriod(string patientCode, long BranchId, DateTime PrescriptionStartDate, DateTime PrescriptionEndDate, string ItemCode, string ScientificName, string StrengthValue, string DosageForm)
        {
            var data = dal.GetStoredProcedureResultToList<IsExistModal>("[Plus].[Usp_GetTrnPharmacy_Detail_ExistsInperiod]",
                new SqlParameter("@Patient_Code", patientCode),
                new SqlParameter("@BranchID", BranchId),
                new SqlParameter("@PrescriptionStartDate", PrescriptionStartDate),
                new SqlParameter("@PrescriptionEndDate", PrescriptionEndDate),
                new SqlParameter("@ItemCode", ItemCode),
                new SqlParameter("@ScientificName", ScientificName),
                new SqlParameter("@StrengthValue", StrengthValue),
                new SqlParameter("@DosageForm", DosageForm)).ToList();
            return data;
        }

        [HttpPost]
        [Route("AddDoctorPrescription")]
        public IHttpActionResult AddDoctorPrescription([FromBody] PrescriptionRequest PrescriptionRequest, [FromUri] long BranchId, [FromUri] long FK_Org_ID, [FromUri] string Usr_User_Name, [FromUri] string Usr_ID)
        {
            try
            {
                string authKey = string.Empty;
                // Starts at 0 and becomes 2 once any medicine gets a pending approval; it is
                // reported back as AutoAddPendingApproval.
                int add_pending= 0;
                // EntryDate parses under the current culture; a bad value throws and becomes a 500
                // with the exception text.
                DateTime entryDate = Convert.ToDateTime(PrescriptionRequest.EntryDate);
                bool? IsExcludedMedSev = false;
                string ExcludedMedSevList = "";

                // Settings are read once per request for the branch and compared as text with "1"
                // or "0". NotApplyPharmacyInInsuranceMaxLimit = "1" forces useMaxInsuranceLimit to
                // "0", which both approval branches below require.
                string sendInternalApprovalAfterAdd = GetConfigurationValue("SendInternalApprovalAfterAddServiceOrMedecine" , BranchId);
                string useMaxInsuranceLimit = GetConfigurationValue("UseMaxInsuranceLimit", BranchId);
                string notApplyPharmacyInMaxLimit = GetConfigurationValue("NotApplyPharmacyInInsuranceMaxLimit", BranchId);
                string preventAutoSendNotNeededToApprovals = GetConfigurationValue("PreventAutoSendNotNeededMedServtoApprovals", BranchId);
                if (notApplyPharmacyInMaxLimit == "1")
                {
                    useMaxInsuranceLimit = "0";
                }


                // Medicines are handled in request order. An exception on one stops the loop, and
                // the request answers 500 without the result list.
                foreach (MedecineModel medecine in PrescriptionRequest.Medecines)
                {
                    // A missing start or end date defaults to today's date at midnight.
                    DateTime Medicine_StartDate = !string.IsNullOrEmpty(medecine.PrescriptionStartDate) ? Convert.ToDateTime(medecine.PrescriptionStartDate) : DateTime.Now.Date;
                    DateTime Medicine_EndDate = !string.IsNullOrEmpty(medecine.PrescriptionEndDate) ? Convert.ToDateTime(medecine.PrescriptionEndDate) : DateTime.Now.Date;

                    int isExistmMedecineInSamePeriod = 0;
                    // The same-period check runs only when the request flag is exactly "1". A
                    // medicine with an id is matched by its item code, with name, strength and
                    // dosage form sent as null; without an id, those three describe it instead.
                    if (!string.IsNullOrEmpty(PrescriptionRequest.NotAddTheSameMedecineInPrescriptionPeriod) && PrescriptionRequest.NotAddTheSameMedecineInPrescriptionPeriod == "1")
                    {
                        isExistmMedecineInSamePeriod = CheckMedecineExistInSamePrescPeriod(PrescriptionRequest.PatientCode, BranchId, Medicine_StartDate, Medicine_EndDate, medecine.Medicine_Id,
                            !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.Medicine_NameEn, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.StrengthValue, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.DosageForm)[0].isExist;
                    }
                    
                    // A duplicate is skipped entirely and logged with a trailing comma, as its id
                    // or as name - strength - form, e.g. "A1," followed by "Drug - 5mg - Tab," for
                    // a request with one of each kind.
                    if (isExistmMedecineInSamePeriod == 1)
                    {
                        IsExcludedMedSev = true;
                        ExcludedMedSevList += (!string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.Medicine_Id : medecine.Medicine_NameEn + " - " + medecine.StrengthValue + " - " + medecine.DosageForm) + ",";
                    }
                    else
                    {
                        // Dosage text is stored only for medicines with both text and an id. The
                        // PrescriptionByDoctor setting, read again for each such medicine, picks
                        // the per-doctor procedures, and each change is written to both databases.
                        if (!string.IsNullOrEmpty(medecine.Medicine_Prescription) && !string.IsNullOrEmpty(medecine.Medicine_Id))
                        {
                            var checkPrescByDoc = GetConfigurationValue("PrescriptionByDoctor", BranchId);
                            if (!string.IsNullOrEmpty(checkPrescByDoc) && checkPrescByDoc == "1")
                            {
                                UpdatePrescriptionPharmacyByDoctorCode(medecine.Medicine_Id, medecine.Medicine_Prescription , medecine.Doctor_Code);
                                UpdatePrescriptionPharmacy_IxveniaByDoctorCode(medecine.Medicine_Id, medecine.Medicine_Prescription , medecine.Doctor_Code);
                            }
                            else
                            {
                                UpdatePrescriptionPharmacy(medecine.Medicine_Id, medecine.Medicine_Prescription);
                                UpdatePrescriptionPharmacy_Ixvenia(medecine.Medicine_Id, medecine.Medicine_Prescription);
                            }
                        }

                        // Fk_Diag_HD_Code.Value throws when the header code is null, which ends
                        // the whole request with a 500. The medicine is inserted only when the
                        // check returns the text "0"; any other answer leaves it out without
                        // reporting it.
                        var isExistMed = CheckTrnPharmacyDetail_Exist(PrescriptionRequest.Fk_Diag_HD_Code.Value , medecine.Medicine_Id , BranchId ,
                            !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.Medicine_NameEn, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.StrengthValue, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.DosageForm);
                        if (isExistMed == "0")
                        {
                            // The line total is Price × Quantity, e.g. 12.5 × 2 = 25. Null request
                            // texts become empty strings, and Usr_ID must be numeric or
                            // Convert.ToInt32 throws. The returned id links the approval records
                            // below.
                            Guid addedId = AddNewTrnPharmacy_Detail(PrescriptionRequest.PatientCode, PrescriptionRequest.DoctorCode, PrescriptionRequest.ClinicCode, entryDate,
                            PrescriptionRequest.EntryTime, medecine.Medicine_Id, medecine.Medicine_NameAr, medecine.Medicine_NameEn, medecine.Price,
                            medecine.Quantity, 0, (medecine.Price * medecine.Quantity), Usr_User_Name, PrescriptionRequest.CompanyCode != null ? PrescriptionRequest.CompanyCode : "",
                            PrescriptionRequest.InsCompanyCode != null ? PrescriptionRequest.InsCompanyCode : "",
                            true, 0, medecine.Medicine_Prescription != null ? medecine.Medicine_Prescription : "", false, BranchId, medecine.Medicine_Code, medecine.IsCash, PrescriptionRequest.InsClassCode != null ? PrescriptionRequest.InsClassCode : "",
                            PrescriptionRequest.InsuranceCard != null ? PrescriptionRequest.InsuranceCard : "", PrescriptionRequest.PolicyNumber != null ? PrescriptionRequest.PolicyNumber : "",
                            PrescriptionRequest.ContractNumber != null ? PrescriptionRequest.ContractNumber : "",
                            PrescriptionRequest.EntryDate, Convert.ToInt32(Usr_ID), Medicine_StartDate, Medicine_EndDate, PrescriptionRequest.Fk_Diag_HD_Code, PrescriptionRequest.VisitBill_code,
                            medecine.PBMDuration, medecine.PBMPer, medecine.PBMTimes, medecine.PBMUnit, PrescriptionRequest.Fk_Pat_ID, medecine.Prescription_Ar, medecine.PBRoute ,
                             medecine.StockQty , !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.Medicine_NameEn, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.StrengthValue, !string.IsNullOrEmpty(medecine.Medicine_Id) ? null : medecine.DosageForm);

                            // Pending branch: a coded, non-cash medicine on file type "2" with an
                            // insurance company gets an approval line with Status 2 when max-limit
                            // use is off, the internal-approval setting is "1" and NeedApproval is
                            // true. The continue then skips the auto-approved branch, so one
                            // medicine gets at most one record.
                            if (!string.IsNullOrEmpty(medecine.Medicine_Id) &&  useMaxInsuranceLimit == "0" && PrescriptionRequest.FileType == "2" && !medecine.IsCash
                               && !string.IsNullOrEmpty(PrescriptionRequest.InsCompanyCode) && !string.IsNullOrEmpty(sendInternalApprovalAfterAdd) && sendInternalApprovalAfterAdd == "1" && medecine.NeedApproval == true)
                            {
                                add_pending = 2;
                                var InternalApprovalSeviceList = new List<InternalApprovalDetails>();
                                // Quantity is parsed from its text, so only whole numbers work: 2
                                // passes but 2.5 throws FormatException.
                                InternalApprovalSeviceList.Add(new InternalApprovalDetails
                                {
                                    ServiceCode = medecine.Medicine_Id,
                                    ServiceNameEn = medecine.Medicine_NameEn,
                                    ServiceType_Code = "99",
                                    Quantity = int.Parse(medecine.Quantity.ToString()),
                                    ServiceAmount = medecine.Price,
                                    Status = add_pending,
                                    Tooth_ID = "0",
                                    Del_Flag = false,
                                    Fk_Ref_ID = addedId,
                                    Fk_Bill_Code = null,
                                    Fk_Ref_Code = null,
                                    Scientific_Name = string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.Medicine_NameEn : null,
                                    ApprovalDate = null,
                                    ApprovalNo = null,
                                    Approval_DateTime = null,
                                    Approval_UserID = null,
                                    Approval_UserName = null,
                                    Delievery_DateTime = null,
                                    Delivery_UserID = null,
                                    Delivery_UserName = null,
                                    Authorized_ID = authKey ,
                                    DosageForm = string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.DosageForm : null,
                                    StrengthValue = string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.StrengthValue : null
                                });
                                // Fk_Pat_ID goes through ToString and long.Parse, so a null or
                                // fractional value throws FormatException and the request returns
                                // 500. Only the diagnosis header, patient, doctor, date, user and
                                // branch are filled; the other arguments are null.
                                AddInternalApprovalList(PrescriptionRequest.Fk_Diag_HD_Code, PrescriptionRequest.PatientCode, PrescriptionRequest.DoctorCode, entryDate,
                                long.Parse(PrescriptionRequest.Fk_Pat_ID.ToString()), null, null, null, Convert.ToInt64(Usr_ID), Usr_User_Name,
                                null, null, null, null, null, null, BranchId, InternalApprovalSeviceList);
                                continue;
                            }
                            // Auto-approved branch: with
                            // PreventAutoSendNotNeededMedServtoApprovals at "0", the same coded,
                            // non-cash, insured, file type "2" conditions, and NeedApproval null
                            // or false, the line is written with Status 1. The current user and
                            // time are stamped as the approver.
                            if (preventAutoSendNotNeededToApprovals == "0" &&
                                !string.IsNullOrEmpty(medecine.Medicine_Id) && useMaxInsuranceLimit == "0" && PrescriptionRequest.FileType == "2"
                                && !medecine.IsCash && (medecine.NeedApproval == null || medecine.NeedApproval == false)
                                && !string.IsNullOrEmpty(PrescriptionRequest.InsCompanyCode))
                            {
                                var InternalApprovalSeviceList = new List<InternalApprovalDetails>();
                                InternalApprovalSeviceList.Add(new InternalApprovalDetails
                                {
                                    ServiceCode = medecine.Medicine_Id,
                                    ServiceNameEn = medecine.Medicine_NameEn,
                                    ServiceType_Code = "99",
                                    Quantity = int.Parse(medecine.Quantity.ToString()),
                                    ServiceAmount = medecine.Price,
                                    Status = 1,
                                    Tooth_ID = "0",
                                    Del_Flag = false,
                                    Fk_Ref_ID = addedId,
                                    Fk_Bill_Code = null,
                                    Fk_Ref_Code = null,
                                    Scientific_Name = string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.Medicine_NameEn : null,
                                    ApprovalDate = DateTime.Now.Date,
                                    ApprovalNo = null,
                                    Approval_DateTime = DateTime.Now,
                                    Approval_UserID = Convert.ToInt64(Usr_ID),
                                    Approval_UserName = Usr_User_Name,
                                    Delievery_DateTime = null,
                                    Delivery_UserID = null,
                                    Delivery_UserName = null,
                                    Authorized_ID = Usr_ID,
                                    DosageForm= string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.DosageForm : null,
                                    StrengthValue = string.IsNullOrEmpty(medecine.Medicine_Id) ? medecine.StrengthValue : null
                                });
                                AddInternalApprovalList(PrescriptionRequest.Fk_Diag_HD_Code, PrescriptionRequest.PatientCode, PrescriptionRequest.DoctorCode, entryDate,
                                long.Parse(PrescriptionRequest.Fk_Pat_ID.ToString()), null, null, null, Convert.ToInt64(Usr_ID), Usr_User_Name,
                                null, null, null, null, null, null, BranchId, InternalApprovalSeviceList);
                            }
                        }
                    }
                }

                // Reads back the visit's complete pharmacy list, not just the lines added now,
                // with IsCash left null.
                var result = GetPharmacyDetails(PrescriptionRequest.PatientCode, PrescriptionRequest.DoctorCode, PrescriptionRequest.ClinicCode, entryDate, BranchId, null, PrescriptionRequest.UseScientificName, PrescriptionRequest.Fk_Diag_HD_Code, FK_Org_ID);

                // The reply is serialized to text first and then wrapped by Json, so clients parse
                // Result a second time to reach data, ExcludedMedSevList and the flags.
                string res = Newtonsoft.Json.JsonConvert.SerializeObject(new { data = result, IsExcludedMedSev = IsExcludedMedSev, ExcludedMedSevList = ExcludedMedSevList , AutoAddPendingApproval = add_pending , Rasd_Authkey = authKey }, Newtonsoft.Json.Formatting.Indented);
                return Json(new { Result = res });
            }
            catch (Exception ex)
            {
                // Any failure returns 500 with the exception text, and nothing in the reply shows
                // which medicines were already processed.
                return new System.Web.Http.Results.NegotiatedContentResult<string>(System.Net.HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }

        /// <summary>
        /// Passes every filter straight through; null nullable filters are left off the call by
        /// ADO.NET, so the procedure's defaults apply.
        /// </summary>
        public string GetPharmacyDetails(string patientCode, string doctorCode, string ClinicCode, DateTime? EntryDate, long branchId, bool? IsCash, bool? ByScientificName, decimal? DiagHeaderCode, long OrgId)
        {
            return dal.GetStoredProcedureResultToJson("[Plus].[Usp_GetGetTrnPharmacy_Detail]",
                new SqlParameter("@Patient_Code", patientCode),
                new SqlParameter("@DoctorCode", doctorCode),
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@Entry_Date", EntryDate),
                new SqlParameter("@BranchID", branchId),
                new SqlParameter("@ISCash", IsCash),
                new SqlParameter("@ByScientificName", ByScientificName),
                new SqlParameter("@DiagHeaderCode", DiagHeaderCode),
                new SqlParameter("@fk_Org_ID", OrgId));

        }
    }
}
