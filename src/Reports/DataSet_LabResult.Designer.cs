#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_LabResult : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spRPTLabResultReportDataTable : global::System.Data.TypedTableBase<spRPTLabResultReportRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReportRow AddspRPTLabResultReportRow(float Labtype, decimal Lab_No, string Lab_Patno, string LabTime, string Lab_ReportDate, decimal Labage, string Labsex, string Labdoc, string Labclnk, string Labnat, decimal Lab_DepartmentCode, string Lab_DepartmentName, string Lab_GroupCode, decimal Lab_TestCode, string Lab_GroupName, string Lab_TestName, string Lab_TestResult, string Lab_TestHL, string Lab_TestMinRange, string Lab_TestUnit, string Lab_TestMaxRange, string Lab_Remarks, string LabDoctorName, string LabClinicName, string LabPatientName, string Lab_RefText, decimal Lab_GroupSubCode, string Lab_GroupSubName, string Lab_Report_Result, string Sex, string ID_Number, string Patient_Mobile, int Patient_Age_Day, int Patient_Age_Month, int Patient_Age_Year, string Lab_Report_Result1, string Ins_Company_Code, string Ins_Company_Name_Ar, string Ins_Company_Name_En, long User_ID_confirmed, string Usr_User_Name, long ResultBy_UserID, string ResultBy_UserName, decimal Lab_RequestNo, string Policy_Number, string Ins_PolicyName, string IDNo, byte[] Signature_Img, string Signature_Img_Name, string Lab_RequestDate, int Lab_Count, string ResultByDoctorName, byte[] ResultByDoctor_Signature_Img, string ResultByDoctor_Signature_Img_Name, string ResultByDoctor_Code, string ResultByDoctor_MOHNo, System.DateTime specimen_Date, System.DateTime Confirmation_Date, System.DateTime Visit_Date, bool Is_Urgent, decimal Alternative_Lab_No, string Old_Lab_TestName, string Patient_History, string Significant_Signs, string Visit_DateTime, string Result_DateTime, string Sample_Place, string Sample_Status, string ConfirmByDoctor_Signature_Img_Name, byte[] ConfirmByDoctor_Signature_Img, string Lab_GroupLayout, string DOB_Gregorian, string CountryNameEn, string Patient_ID_Type, string QrScannerText, string Patient_Name_Ar, string Patient_Name_En, string PDF_FileName, System.DateTime Patient_BirthDate, string StaffID, string ClinicDept_Code, string DoctorNameAr, string DoctorNameEn, string Patient_FirstName_Ar, string Patient_FirstName_En, string PanicLab_MaleMinRange, string PanicLab_MaleMaxRange, string PanicLab_FemaleMinRange, string PanicLab_FemaleMaxRange, bool IsPanicValue, string MinPanicRange, string MaxPanicRange, System.Guid ProviderNo_Source, System.Guid ProviderNo_Target, string Shared_RequestNo, decimal Fk_Pat_ID, string Bill_No, string MaxMinRange, System.DateTime Request_DateTime, System.DateTime ResultTime, string SampleType_Name, string ShowCommentsLabel, string EmployerID_Number, System.DateTime Lab_ReportDateType, bool IsCredit, string ConfirmByDoctor_DoctorNameEn, string ConfirmByDoctor_MOHNo, string MainDoctor_MOHNo, string InteriorNotes) {
                spRPTLabResultReportRow rowspRPTLabResultReportRow = ((spRPTLabResultReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Labtype,
                        Lab_No,
                        Lab_Patno,
                        LabTime,
                        Lab_ReportDate,
                        Labage,
                        Labsex,
                        Labdoc,
                        Labclnk,
                        Labnat,
                        Lab_DepartmentCode,
                        Lab_DepartmentName,
                        Lab_GroupCode,
                        Lab_TestCode,
                        Lab_GroupName,
                        Lab_TestName,
                        Lab_TestResult,
                        Lab_TestHL,
                        Lab_TestMinRange,
                        Lab_TestUnit,
                        Lab_TestMaxRange,
                        Lab_Remarks,
                        LabDoctorName,
                        LabClinicName,
                        LabPatientName,
                        Lab_RefText,
                        Lab_GroupSubCode,
                        Lab_GroupSubName,
                        Lab_Report_Result,
                        Sex,
                        ID_Number,
                        Patient_Mobile,
                        Patient_Age_Day,
                        Patient_Age_Month,
                        Patient_Age_Year,
                        Lab_Report_Result1,
                        Ins_Company_Code,
                        Ins_Company_Name_Ar,
                        Ins_Company_Name_En,
                        User_ID_confirmed,
                        Usr_User_Name,
                        ResultBy_UserID,
                        ResultBy_UserName,
                        Lab_RequestNo,
                        Policy_Number,
                        Ins_PolicyName,
                        IDNo,
                        Signature_Img,
                        Signature_Img_Name,
                        Lab_RequestDate,
                        Lab_Count,
                        ResultByDoctorName,
                        ResultByDoctor_Signature_Img,
                        ResultByDoctor_Signature_Img_Name,
                        ResultByDoctor_Code,
                        ResultByDoctor_MOHNo,
                        specimen_Date,
                        Confirmation_Date,
                        null,
                        Visit_Date,
                        Is_Urgent,
                        Alternative_Lab_No,
                        Old_Lab_TestName,
                        Patient_History,
                        Significant_Signs,
                        Visit_DateTime,
                        Result_DateTime,
                        Sample_Place,
                        Sample_Status,
                        ConfirmByDoctor_Signature_Img_Name,
                        ConfirmByDoctor_Signature_Img,
                        Lab_GroupLayout,
                        DOB_Gregorian,
                        CountryNameEn,
                        Patient_ID_Type,
                        QrScannerText,
                        Patient_Name_Ar,
                        Patient_Name_En,
                        PDF_FileName,
                        Patient_BirthDate,
                        StaffID,
                        ClinicDept_Code,
                        DoctorNameAr,
                        DoctorNameEn,
                        Patient_FirstName_Ar,
                        Patient_FirstName_En,
                        PanicLab_MaleMinRange,
                        PanicLab_MaleMaxRange,
                        PanicLab_FemaleMinRange,
                        PanicLab_FemaleMaxRange,
                        IsPanicValue,
                        MinPanicRange,
                        MaxPanicRange,
                        ProviderNo_Source,
                        ProviderNo_Target,
                        Shared_RequestNo,
                        Fk_Pat_ID,
                        Bill_No,
                        MaxMinRange,
                        Request_DateTime,
                        ResultTime,
                        SampleType_Name,
                        null,
                        ShowCommentsLabel,
                        EmployerID_Number,
                        Lab_ReportDateType,
                        IsCredit,
                        ConfirmByDoctor_DoctorNameEn,
                        ConfirmByDoctor_MOHNo,
                        MainDoctor_MOHNo,
                        null,
                        InteriorNotes};
                rowspRPTLabResultReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowspRPTLabResultReportRow);
                return rowspRPTLabResultReportRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                spRPTLabResultReportDataTable cln = ((spRPTLabResultReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spRPTLabResultReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnLabtype = base.Columns["Labtype"];
                this.columnLab_No = base.Columns["Lab_No"];
                this.columnLab_Patno = base.Columns["Lab_Patno"];
                this.columnLabTime = base.Columns["LabTime"];
                this.columnLab_ReportDate = base.Columns["Lab_ReportDate"];
                this.columnLabage = base.Columns["Labage"];
                this.columnLabsex = base.Columns["Labsex"];
                this.columnLabdoc = base.Columns["Labdoc"];
                this.columnLabclnk = base.Columns["Labclnk"];
                this.columnLabnat = base.Columns["Labnat"];
                this.columnLab_DepartmentCode = base.Columns["Lab_DepartmentCode"];
                this.columnLab_DepartmentName = base.Columns["Lab_DepartmentName"];
                this.columnLab_GroupCode = base.Columns["Lab_GroupCode"];
                this.columnLab_TestCode = base.Columns["Lab_TestCode"];
                this.columnLab_GroupName = base.Columns["Lab_GroupName"];
                this.columnLab_TestName = base.Columns["Lab_TestName"];
                this.columnLab_TestResult = base.Columns["Lab_TestResult"];
                this.columnLab_TestHL = base.Columns["Lab_TestHL"];
                this.columnLab_TestMinRange = base.Columns["Lab_TestMinRange"];
                this.columnLab_TestUnit = base.Columns["Lab_TestUnit"];
                this.columnLab_TestMaxRange = base.Columns["Lab_TestMaxRange"];
                this.columnLab_Remarks = base.Columns["Lab_Remarks"];
                this.columnLabDoctorName = base.Columns["LabDoctorName"];
                this.columnLabClinicName = base.Columns["LabClinicName"];
                this.columnLabPatientName = base.Columns["LabPatientName"];
                this.columnLab_RefText = base.Columns["Lab_RefText"];
                this.columnLab_GroupSubCode = base.Columns["Lab_GroupSubCode"];
                this.columnLab_GroupSubName = base.Columns["Lab_GroupSubName"];
                this.columnLab_Report_Result = base.Columns["Lab_Report_Result"];
                this.columnSex = base.Columns["Sex"];
                this.columnID_Number = base.Columns["ID_Number"];
                this.columnPatient_Mobile = base.Columns["Patient_Mobile"];
                this.columnPatient_Age_Day = base.Columns["Patient_Age_Day"];
                this.columnPatient_Age_Month = base.Columns["Patient_Age_Month"];
                this.columnPatient_Age_Year = base.Columns["Patient_Age_Year"];
                this.columnLab_Report_Result1 = base.Columns["Lab_Report_Result1"];
                this.columnIns_Company_Code = base.Columns["Ins_Company_Code"];
                this.columnIns_Company_Name_Ar = base.Columns["Ins_Company_Name_Ar"];
                this.columnIns_Company_Name_En = base.Columns["Ins_Company_Name_En"];
                this.columnUser_ID_confirmed = base.Columns["User_ID_confirmed"];
                this.columnUsr_User_Name = base.Columns["Usr_User_Name"];
                this.columnResultBy_UserID = base.Columns["ResultBy_UserID"];
                this.columnResultBy_UserName = base.Columns["ResultBy_UserName"];
                this.columnLab_RequestNo = base.Columns["Lab_RequestNo"];
                this.columnPolicy_Number = base.Columns["Policy_Number"];
                this.columnIns_PolicyName = base.Columns["Ins_PolicyName"];
                this.columnIDNo = base.Columns["IDNo"];
                this.columnSignature_Img = base.Columns["Signature_Img"];
                this.columnSignature_Img_Name = base.Columns["Signature_Img_Name"];
                this.columnLab_RequestDate = base.Columns["Lab_RequestDate"];
                this.columnLab_Count = base.Columns["Lab_Count"];
                this.columnResultByDoctorName = base.Columns["ResultByDoctorName"];
                this.columnResultByDoctor_Signature_Img = base.Columns["ResultByDoctor_Signature_Img"];
                this.columnResultByDoctor_Signature_Img_Name = base.Columns["ResultByDoctor_Signature_Img_Name"];
                this.columnResultByDoctor_Code = base.Columns["ResultByDoctor_Code"];
                this.columnResultByDoctor_MOHNo = base.Columns["ResultByDoctor_MOHNo"];
                this.columnspecimen_Date = base.Columns["specimen_Date"];
                this.columnConfirmation_Date = base.Columns["Confirmation_Date"];
                this.columnID = base.Columns["ID"];
                this.columnVisit_Date = base.Columns["Visit_Date"];
                this.columnIs_Urgent = base.Columns["Is_Urgent"];
                this.columnAlternative_Lab_No = base.Columns["Alternative_Lab_No"];
                this.columnOld_Lab_TestName = base.Columns["Old_Lab_TestName"];
                this.columnPatient_History = base.Columns["Patient_History"];
                this.columnSignificant_Signs = base.Columns["Significant_Signs"];
                this.columnVisit_DateTime = base.Columns["Visit_DateTime"];
                this.columnResult_DateTime = base.Columns["Result_DateTime"];
                this.columnSample_Place = base.Columns["Sample_Place"];
                this.columnSample_Status = base.Columns["Sample_Status"];
                this.columnConfirmByDoctor_Signature_Img_Name = base.Columns["ConfirmByDoctor_Signature_Img_Name"];
                this.columnConfirmByDoctor_Signature_Img = base.Columns["ConfirmByDoctor_Signature_Img"];
                this.columnLab_GroupLayout = base.Columns["Lab_GroupLayout"];
                this.columnDOB_Gregorian = base.Columns["DOB_Gregorian"];
                this.columnCountryNameEn = base.Columns["CountryNameEn"];
                this.columnPatient_ID_Type = base.Columns["Patient_ID_Type"];
                this.columnQrScannerText = base.Columns["QrScannerText"];
                this.columnPatient_Name_Ar = base.Columns["Patient_Name_Ar"];
                this.columnPatient_Name_En = base.Columns["Patient_Name_En"];
                this.columnPDF_FileName = base.Columns["PDF_FileName"];
                this.columnPatient_BirthDate = base.Columns["Patient_BirthDate"];
                this.columnStaffID = base.Columns["StaffID"];
                this.columnClinicDept_Code = base.Columns["ClinicDept_Code"];
                this.columnDoctorNameAr = base.Columns["DoctorNameAr"];
                this.columnDoctorNameEn = base.Columns["DoctorNameEn"];
                this.columnPatient_FirstName_Ar = base.Columns["Patient_FirstName_Ar"];
                this.columnPatient_FirstName_En = base.Columns["Patient_FirstName_En"];
                this.columnPanicLab_MaleMinRange = base.Columns["PanicLab_MaleMinRange"];
                this.columnPanicLab_MaleMaxRange = base.Columns["PanicLab_MaleMaxRange"];
                this.columnPanicLab_FemaleMinRange = base.Columns["PanicLab_FemaleMinRange"];
                this.columnPanicLab_FemaleMaxRange = base.Columns["PanicLab_FemaleMaxRange"];
                this.columnIsPanicValue = base.Columns["IsPanicValue"];
                this.columnMinPanicRange = base.Columns["MinPanicRange"];
                this.columnMaxPanicRange = base.Columns["MaxPanicRange"];
                this.columnProviderNo_Source = base.Columns["ProviderNo_Source"];
                this.columnProviderNo_Target = base.Columns["ProviderNo_Target"];
                this.columnShared_RequestNo = base.Columns["Shared_RequestNo"];
                this.columnFk_Pat_ID = base.Columns["Fk_Pat_ID"];
                this.columnBill_No = base.Columns["Bill_No"];
                this.columnMaxMinRange = base.Columns["MaxMinRange"];
                this.columnRequest_DateTime = base.Columns["Request_DateTime"];
                this.columnResultTime = base.Columns["ResultTime"];
                this.columnSampleType_Name = base.Columns["SampleType_Name"];
                this.columnSampleType_ID = base.Columns["SampleType_ID"];
                this.columnShowCommentsLabel = base.Columns["ShowCommentsLabel"];
                this.columnEmployerID_Number = base.Columns["EmployerID_Number"];
                this.columnLab_ReportDateType = base.Columns["Lab_ReportDateType"];
                this.columnIsCredit = base.Columns["IsCredit"];
                this.columnConfirmByDoctor_DoctorNameEn = base.Columns["ConfirmByDoctor_DoctorNameEn"];
                this.columnConfirmByDoctor_MOHNo = base.Columns["ConfirmByDoctor_MOHNo"];
                this.columnMainDoctor_MOHNo = base.Columns["MainDoctor_MOHNo"];
                this.columnDiag_Det_Code = base.Columns["Diag_Det_Code"];
                this.columnInteriorNotes = base.Columns["InteriorNotes"];
            }
        }
    }
}

#pragma warning restore 1591
