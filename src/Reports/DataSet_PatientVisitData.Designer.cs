namespace MitaRen.Reports {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSet_PatientVisitData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSet_PatientVisitData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class spGetTrnDiagnosis_HeaderDataTable : global::System.Data.TypedTableBase<spGetTrnDiagnosis_HeaderRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnICD10 = base.Columns["ICD10"];
                this.columnICD_Code = base.Columns["ICD_Code"];
                this.columnPatient_Code = base.Columns["Patient_Code"];
                this.columnBill_No1 = base.Columns["Bill_No1"];
                this.columnBill_No = base.Columns["Bill_No"];
                this.columnPatient_Name_Ar = base.Columns["Patient_Name_Ar"];
                this.columnPatient_Name_En = base.Columns["Patient_Name_En"];
                this.columnPatient_Type = base.Columns["Patient_Type"];
                this.columnDoctorCode = base.Columns["DoctorCode"];
                this.columnDoctorNameAr = base.Columns["DoctorNameAr"];
                this.columnDoctorNameEn = base.Columns["DoctorNameEn"];
                this.columnDoctorCategory = base.Columns["DoctorCategory"];
                this.columnDoctorCategoryEn = base.Columns["DoctorCategoryEn"];
                this.columnDoctorCategoryAr = base.Columns["DoctorCategoryAr"];
                this.columnClinicDept_Code = base.Columns["ClinicDept_Code"];
                this.columnClinicDept_Name_Ar = base.Columns["ClinicDept_Name_Ar"];
                this.columnClinicDept_Name_En = base.Columns["ClinicDept_Name_En"];
                this.columnVisit_Date = base.Columns["Visit_Date"];
                this.columnVisit_Time = base.Columns["Visit_Time"];
                this.columnBP = base.Columns["BP"];
                this.columnWT = base.Columns["WT"];
                this.columnHT = base.Columns["HT"];
                this.columnPULSE = base.Columns["PULSE"];
                this.columnTEMPERATURE = base.Columns["TEMPERATURE"];
                this.columnPatient_History = base.Columns["Patient_History"];
                this.columnSignificant_Signs = base.Columns["Significant_Signs"];
                this.columnDiff_Diag = base.Columns["Diff_Diag"];
                this.columnUserName = base.Columns["UserName"];
                this.columnRecommendation = base.Columns["Recommendation"];
                this.columnDocNotes = base.Columns["DocNotes"];
                this.columnDuration_Illness = base.Columns["Duration_Illness"];
                this.columnIsApproved = base.Columns["IsApproved"];
                this.columnOxygen = base.Columns["Oxygen"];
                this.columnDiag_HD_Code = base.Columns["Diag_HD_Code"];
                this.columnDiag_HD_ID = base.Columns["Diag_HD_ID"];
                this.columnFk_Bill_ID = base.Columns["Fk_Bill_ID"];
                this.columnFk_Bill_Code = base.Columns["Fk_Bill_Code"];
                this.columnDetails = base.Columns["Details"];
                this.columnPatient_History1 = base.Columns["Patient_History1"];
                this.columnDisease_History = base.Columns["Disease_History"];
                this.columnFk_Branch_ID = base.Columns["Fk_Branch_ID"];
                this.columnPatient_Age_Day = base.Columns["Patient_Age_Day"];
                this.columnPatient_Age_Month = base.Columns["Patient_Age_Month"];
                this.columnPatient_Age_Year = base.Columns["Patient_Age_Year"];
                this.columnSex = base.Columns["Sex"];
                this.columnIns_Company_Name_Ar = base.Columns["Ins_Company_Name_Ar"];
                this.columnIns_Company_Name_En = base.Columns["Ins_Company_Name_En"];
                this.columnPlan_ID = base.Columns["Plan_ID"];
                this.columnVisitBill_Code = base.Columns["VisitBill_Code"];
                this.columnCnsltBill_code = base.Columns["CnsltBill_code"];
                this.columnClaim_No = base.Columns["Claim_No"];
                this.columnNurseNotes = base.Columns["NurseNotes"];
                this.columnReferencedTo_BillCode = base.Columns["ReferencedTo_BillCode"];
                this.columnBill_Passed = base.Columns["Bill_Passed"];
                this.columnPatient_Allergics = base.Columns["Patient_Allergics"];
                this.columnLactating = base.Columns["Lactating"];
                this.columnPregnant = base.Columns["Pregnant"];
                this.columnHeadCircumference = base.Columns["HeadCircumference"];
                this.columnHemoglobin = base.Columns["Hemoglobin"];
                this.columnSugar = base.Columns["Sugar"];
                this.columnCnsltBill_code1 = base.Columns["CnsltBill_code1"];
                this.columnCarePlan = base.Columns["CarePlan"];
                this.columnNurseCareID = base.Columns["NurseCareID"];
                this.columnNurseCareStatus = base.Columns["NurseCareStatus"];
                this.columnNurseCareDateTime = base.Columns["NurseCareDateTime"];
                this.columnFile_Type = base.Columns["File_Type"];
                this.columncompany_Type = base.Columns["company_Type"];
                this.columnContract_Number = base.Columns["Contract_Number"];
                this.columnIns_Class_Code = base.Columns["Ins_Class_Code"];
                this.columnIns_Company_Code = base.Columns["Ins_Company_Code"];
                this.columnCompany_Code = base.Columns["Company_Code"];
                this.columnPat_ID = base.Columns["Pat_ID"];
                this.columnEmail = base.Columns["Email"];
                this.columnPatient_FirstName_Ar = base.Columns["Patient_FirstName_Ar"];
                this.columnPatient_FirstName_En = base.Columns["Patient_FirstName_En"];
                this.columnWaistMeasurement = base.Columns["WaistMeasurement"];
                this.columnPainScore = base.Columns["PainScore"];
                this.columnIsPanicValue = base.Columns["IsPanicValue"];
                this.columnBillTaxPerc = base.Columns["BillTaxPerc"];
                this.columnER_ARRIVED_TIME = base.Columns["ER_ARRIVED_TIME"];
                this.columnPatient_Alter_Code = base.Columns["Patient_Alter_Code"];
                this.columnMOHNo = base.Columns["MOHNo"];
                this.columnDoctorPic = base.Columns["DoctorPic"];
                this.columnSendApprovalToNaphies = base.Columns["SendApprovalToNaphies"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnICD10 = new global::System.Data.DataColumn("ICD10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD10);
                this.columnICD_Code = new global::System.Data.DataColumn("ICD_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD_Code);
                this.columnPatient_Code = new global::System.Data.DataColumn("Patient_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Code);
                this.columnBill_No1 = new global::System.Data.DataColumn("Bill_No1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No1);
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnPatient_Name_Ar = new global::System.Data.DataColumn("Patient_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_Ar);
                this.columnPatient_Name_En = new global::System.Data.DataColumn("Patient_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_En);
                this.columnPatient_Type = new global::System.Data.DataColumn("Patient_Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Type);
                this.columnDoctorCode = new global::System.Data.DataColumn("DoctorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCode);
                this.columnDoctorNameAr = new global::System.Data.DataColumn("DoctorNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameAr);
                this.columnDoctorNameEn = new global::System.Data.DataColumn("DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameEn);
                this.columnDoctorCategory = new global::System.Data.DataColumn("DoctorCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCategory);
                this.columnDoctorCategoryEn = new global::System.Data.DataColumn("DoctorCategoryEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCategoryEn);
                this.columnDoctorCategoryAr = new global::System.Data.DataColumn("DoctorCategoryAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCategoryAr);
                this.columnClinicDept_Code = new global::System.Data.DataColumn("ClinicDept_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Code);
                this.columnClinicDept_Name_Ar = new global::System.Data.DataColumn("ClinicDept_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_Ar);
                this.columnClinicDept_Name_En = new global::System.Data.DataColumn("ClinicDept_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_En);
                this.columnVisit_Date = new global::System.Data.DataColumn("Visit_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_Date);
                this.columnVisit_Time = new global::System.Data.DataColumn("Visit_Time", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_Time);
                this.columnBP = new global::System.Data.DataColumn("BP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBP);
                this.columnWT = new global::System.Data.DataColumn("WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWT);
                this.columnHT = new global::System.Data.DataColumn("HT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHT);
                this.columnPULSE = new global::System.Data.DataColumn("PULSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPULSE);
                this.columnTEMPERATURE = new global::System.Data.DataColumn("TEMPERATURE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEMPERATURE);
                this.columnPatient_History = new global::System.Data.DataColumn("Patient_History", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_History);
                this.columnSignificant_Signs = new global::System.Data.DataColumn("Significant_Signs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignificant_Signs);
                this.columnDiff_Diag = new global::System.Data.DataColumn("Diff_Diag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiff_Diag);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnRecommendation = new global::System.Data.DataColumn("Recommendation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecommendation);
                this.columnDocNotes = new global::System.Data.DataColumn("DocNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocNotes);
                this.columnDuration_Illness = new global::System.Data.DataColumn("Duration_Illness", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuration_Illness);
                this.columnIsApproved = new global::System.Data.DataColumn("IsApproved", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsApproved);
                this.columnOxygen = new global::System.Data.DataColumn("Oxygen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOxygen);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnDiag_HD_ID = new global::System.Data.DataColumn("Diag_HD_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_ID);
                this.columnFk_Bill_ID = new global::System.Data.DataColumn("Fk_Bill_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Bill_ID);
                this.columnFk_Bill_Code = new global::System.Data.DataColumn("Fk_Bill_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Bill_Code);
                this.columnDetails = new global::System.Data.DataColumn("Details", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetails);
                this.columnPatient_History1 = new global::System.Data.DataColumn("Patient_History1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_History1);
                this.columnDisease_History = new global::System.Data.DataColumn("Disease_History", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisease_History);
                this.columnFk_Branch_ID = new global::System.Data.DataColumn("Fk_Branch_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Branch_ID);
                this.columnPatient_Age_Day = new global::System.Data.DataColumn("Patient_Age_Day", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Day);
                this.columnPatient_Age_Month = new global::System.Data.DataColumn("Patient_Age_Month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Month);
                this.columnPatient_Age_Year = new global::System.Data.DataColumn("Patient_Age_Year", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Year);
                this.columnSex = new global::System.Data.DataColumn("Sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnIns_Company_Name_Ar = new global::System.Data.DataColumn("Ins_Company_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_Ar);
                this.columnIns_Company_Name_En = new global::System.Data.DataColumn("Ins_Company_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_En);
                this.columnPlan_ID = new global::System.Data.DataColumn("Plan_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlan_ID);
                this.columnVisitBill_Code = new global::System.Data.DataColumn("VisitBill_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisitBill_Code);
                this.columnCnsltBill_code = new global::System.Data.DataColumn("CnsltBill_code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCnsltBill_code);
                this.columnClaim_No = new global::System.Data.DataColumn("Claim_No", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClaim_No);
                this.columnNurseNotes = new global::System.Data.DataColumn("NurseNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseNotes);
                this.columnReferencedTo_BillCode = new global::System.Data.DataColumn("ReferencedTo_BillCode", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferencedTo_BillCode);
                this.columnBill_Passed = new global::System.Data.DataColumn("Bill_Passed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Passed);
                this.columnPatient_Allergics = new global::System.Data.DataColumn("Patient_Allergics", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Allergics);
                this.columnLactating = new global::System.Data.DataColumn("Lactating", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLactating);
                this.columnPregnant = new global::System.Data.DataColumn("Pregnant", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPregnant);
                this.columnHeadCircumference = new global::System.Data.DataColumn("HeadCircumference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeadCircumference);
                this.columnHemoglobin = new global::System.Data.DataColumn("Hemoglobin", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHemoglobin);
                this.columnSugar = new global::System.Data.DataColumn("Sugar", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSugar);
                this.columnCnsltBill_code1 = new global::System.Data.DataColumn("CnsltBill_code1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCnsltBill_code1);
                this.columnCarePlan = new global::System.Data.DataColumn("CarePlan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCarePlan);
                this.columnNurseCareID = new global::System.Data.DataColumn("NurseCareID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareID);
                this.columnNurseCareStatus = new global::System.Data.DataColumn("NurseCareStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareStatus);
                this.columnNurseCareDateTime = new global::System.Data.DataColumn("NurseCareDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareDateTime);
                this.columnFile_Type = new global::System.Data.DataColumn("File_Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFile_Type);
                this.columncompany_Type = new global::System.Data.DataColumn("company_Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompany_Type);
                this.columnContract_Number = new global::System.Data.DataColumn("Contract_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContract_Number);
                this.columnIns_Class_Code = new global::System.Data.DataColumn("Ins_Class_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Class_Code);
                this.columnIns_Company_Code = new global::System.Data.DataColumn("Ins_Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Code);
                this.columnCompany_Code = new global::System.Data.DataColumn("Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany_Code);
                this.columnPat_ID = new global::System.Data.DataColumn("Pat_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPat_ID);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnPatient_FirstName_Ar = new global::System.Data.DataColumn("Patient_FirstName_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_FirstName_Ar);
                this.columnPatient_FirstName_En = new global::System.Data.DataColumn("Patient_FirstName_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_FirstName_En);
                this.columnWaistMeasurement = new global::System.Data.DataColumn("WaistMeasurement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaistMeasurement);
                this.columnPainScore = new global::System.Data.DataColumn("PainScore", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPainScore);
                this.columnIsPanicValue = new global::System.Data.DataColumn("IsPanicValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPanicValue);
                this.columnBillTaxPerc = new global::System.Data.DataColumn("BillTaxPerc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillTaxPerc);
                this.columnER_ARRIVED_TIME = new global::System.Data.DataColumn("ER_ARRIVED_TIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnER_ARRIVED_TIME);
                this.columnPatient_Alter_Code = new global::System.Data.DataColumn("Patient_Alter_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Alter_Code);
                this.columnMOHNo = new global::System.Data.DataColumn("MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOHNo);
                this.columnDoctorPic = new global::System.Data.DataColumn("DoctorPic", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorPic);
                this.columnSendApprovalToNaphies = new global::System.Data.DataColumn("SendApprovalToNaphies", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendApprovalToNaphies);
                this.columnICD10.ReadOnly = true;
                this.columnICD10.MaxLength = 500;
                this.columnICD_Code.ReadOnly = true;
                this.columnICD_Code.MaxLength = 10;
                this.columnPatient_Code.AllowDBNull = false;
                this.columnPatient_Code.MaxLength = 10;
                this.columnBill_No1.MaxLength = 50;
                this.columnBill_No.AllowDBNull = false;
                this.columnBill_No.MaxLength = 50;
                this.columnPatient_Name_Ar.ReadOnly = true;
                this.columnPatient_Name_Ar.MaxLength = 203;
                this.columnPatient_Name_En.ReadOnly = true;
                this.columnPatient_Name_En.MaxLength = 203;
                this.columnPatient_Type.ReadOnly = true;
                this.columnPatient_Type.MaxLength = 20;
                this.columnDoctorCode.AllowDBNull = false;
                this.columnDoctorCode.MaxLength = 10;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnDoctorCategory.MaxLength = 6;
                this.columnDoctorCategoryEn.MaxLength = 50;
                this.columnDoctorCategoryAr.MaxLength = 50;
                this.columnClinicDept_Code.AllowDBNull = false;
                this.columnClinicDept_Code.MaxLength = 10;
                this.columnClinicDept_Name_Ar.MaxLength = 50;
                this.columnClinicDept_Name_En.MaxLength = 50;
                this.columnBP.MaxLength = 10;
                this.columnWT.MaxLength = 5;
                this.columnHT.MaxLength = 5;
                this.columnPULSE.MaxLength = 10;
                this.columnTEMPERATURE.MaxLength = 10;
                this.columnPatient_History.MaxLength = 4000;
                this.columnSignificant_Signs.MaxLength = 4000;
                this.columnDiff_Diag.MaxLength = 4000;
                this.columnUserName.MaxLength = 50;
                this.columnRecommendation.MaxLength = 4000;
                this.columnDocNotes.MaxLength = 1000;
                this.columnDuration_Illness.MaxLength = 10;
                this.columnOxygen.MaxLength = 10;
                this.columnDiag_HD_Code.AutoIncrement = true;
                this.columnDiag_HD_Code.AutoIncrementSeed = -1;
                this.columnDiag_HD_Code.AutoIncrementStep = -1;
                this.columnDiag_HD_Code.AllowDBNull = false;
                this.columnDiag_HD_Code.ReadOnly = true;
                this.columnDiag_HD_ID.ReadOnly = true;
                this.columnDiag_HD_ID.MaxLength = 50;
                this.columnFk_Bill_ID.ReadOnly = true;
                this.columnFk_Bill_ID.MaxLength = 50;
                this.columnDetails.MaxLength = 1000;
                this.columnPatient_History1.MaxLength = 4000;
                this.columnDisease_History.MaxLength = 4000;
                this.columnPatient_Age_Day.ReadOnly = true;
                this.columnPatient_Age_Month.ReadOnly = true;
                this.columnPatient_Age_Year.ReadOnly = true;
                this.columnSex.MaxLength = 1;
                this.columnIns_Company_Name_Ar.MaxLength = 50;
                this.columnIns_Company_Name_En.MaxLength = 50;
                this.columnPlan_ID.AutoIncrement = true;
                this.columnPlan_ID.AutoIncrementSeed = -1;
                this.columnPlan_ID.AutoIncrementStep = -1;
                this.columnPlan_ID.ReadOnly = true;
                this.columnNurseNotes.MaxLength = 4000;
                this.columnPatient_Allergics.MaxLength = 2147483647;
                this.columnHeadCircumference.MaxLength = 50;
                this.columnCarePlan.MaxLength = 2147483647;
                this.columncompany_Type.ReadOnly = true;
                this.columncompany_Type.MaxLength = 1;
                this.columnContract_Number.MaxLength = 10;
                this.columnIns_Class_Code.MaxLength = 50;
                this.columnIns_Company_Code.MaxLength = 10;
                this.columnCompany_Code.MaxLength = 10;
                this.columnPat_ID.AllowDBNull = false;
                this.columnEmail.MaxLength = 100;
                this.columnPatient_FirstName_Ar.MaxLength = 50;
                this.columnPatient_FirstName_En.MaxLength = 50;
                this.columnPainScore.ReadOnly = true;
                this.columnIsPanicValue.ReadOnly = true;
                this.columnER_ARRIVED_TIME.ReadOnly = true;
                this.columnER_ARRIVED_TIME.MaxLength = 5;
                this.columnPatient_Alter_Code.MaxLength = 15;
                this.columnMOHNo.MaxLength = 20;
                this.columnDoctorPic.MaxLength = 500;
                this.columnSendApprovalToNaphies.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_HeaderRow NewspGetTrnDiagnosis_HeaderRow() {
                return ((spGetTrnDiagnosis_HeaderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetTrnDiagnosis_HeaderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetTrnDiagnosis_HeaderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.spGetTrnDiagnosis_HeaderRowChanged != null)) {
                    this.spGetTrnDiagnosis_HeaderRowChanged(this, new spGetTrnDiagnosis_HeaderRowChangeEvent(((spGetTrnDiagnosis_HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.spGetTrnDiagnosis_HeaderRowChanging != null)) {
                    this.spGetTrnDiagnosis_HeaderRowChanging(this, new spGetTrnDiagnosis_HeaderRowChangeEvent(((spGetTrnDiagnosis_HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.spGetTrnDiagnosis_HeaderRowDeleted != null)) {
                    this.spGetTrnDiagnosis_HeaderRowDeleted(this, new spGetTrnDiagnosis_HeaderRowChangeEvent(((spGetTrnDiagnosis_HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.spGetTrnDiagnosis_HeaderRowDeleting != null)) {
                    this.spGetTrnDiagnosis_HeaderRowDeleting(this, new spGetTrnDiagnosis_HeaderRowChangeEvent(((spGetTrnDiagnosis_HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovespGetTrnDiagnosis_HeaderRow(spGetTrnDiagnosis_HeaderRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
