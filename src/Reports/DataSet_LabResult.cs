/*
 * Defines the schema of an in-memory table inside a typed DataSet, where each row holds one record
 * of a lab result report. InitClass creates every column with its CLR type and adds them in a
 * fixed order. It then adds a unique constraint and sets per-column rules: maximum string lengths,
 * read-only flags and negative auto-increment counters. New rows go through NewRow, which the base
 * table sends to NewRowFromBuilder, so every row in the table is of the typed row class. The two
 * row-change overrides rely on that when they cast e.Row before raising their typed events.
 * InitClass has to run before any row is created, because until then the table has no columns to
 * hold values.
 */
namespace MitaRen.Reports {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSet_LabResult")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSet_LabResult : System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class spRPTLabResultReportDataTable : global::System.Data.TypedTableBase<spRPTLabResultReportRow> {
            /// <summary>
            /// Builds the table's whole schema in two passes: first it creates and adds every
            /// column, then it adjusts the limits on those columns. The order of the Add calls sets
            /// each column's Ordinal. Inserting, removing or moving one column shifts the index of
            /// every column after it, which matters for any code that reads by position. Calling
            /// this a second time on the same table would throw, because a column with each name is
            /// already in the collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Each column is built with a name, a CLR type, no expression (the null argument)
                // and element mapping, so it is written as a child element in XML. Labtype stores
                // System.Single. A value assigned to it is converted to float, and a value that
                // cannot be converted makes the assignment throw.
                this.columnLabtype = new global::System.Data.DataColumn("Labtype", typeof(float), null, global::System.Data.MappingType.Element);
                // Adding to the base collection fixes this column at ordinal 0. Adding a second
                // column with the same name would throw a DuplicateNameException.
                base.Columns.Add(this.columnLabtype);
                // Lab_No is decimal, so numbers read from the source keep their exact digits
                // instead of being rounded as binary floating point would round them.
                this.columnLab_No = new global::System.Data.DataColumn("Lab_No", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_No);
                // String columns start with no length limit. The limits for the patient number and
                // most other text columns are set in the second pass below, after all columns
                // exist.
                this.columnLab_Patno = new global::System.Data.DataColumn("Lab_Patno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_Patno);
                this.columnLabTime = new global::System.Data.DataColumn("LabTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabTime);
                this.columnLab_ReportDate = new global::System.Data.DataColumn("Lab_ReportDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_ReportDate);
                // Labage is decimal, while Patient_Age_Day, Patient_Age_Month and Patient_Age_Year
                // further down are int. Code that compares or copies between them has to convert.
                this.columnLabage = new global::System.Data.DataColumn("Labage", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabage);
                this.columnLabsex = new global::System.Data.DataColumn("Labsex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabsex);
                this.columnLabdoc = new global::System.Data.DataColumn("Labdoc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabdoc);
                this.columnLabclnk = new global::System.Data.DataColumn("Labclnk", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabclnk);
                this.columnLabnat = new global::System.Data.DataColumn("Labnat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabnat);
                // The department code is decimal, but Lab_GroupCode just below is string. Lookups
                // or joins on these codes have to match each column's own type.
                this.columnLab_DepartmentCode = new global::System.Data.DataColumn("Lab_DepartmentCode", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_DepartmentCode);
                this.columnLab_DepartmentName = new global::System.Data.DataColumn("Lab_DepartmentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_DepartmentName);
                this.columnLab_GroupCode = new global::System.Data.DataColumn("Lab_GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupCode);
                // Lab_TestCode and Lab_GroupSubCode are decimal like the department code, so code
                // that filters on them must pass numeric values, not strings.
                this.columnLab_TestCode = new global::System.Data.DataColumn("Lab_TestCode", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestCode);
                this.columnLab_GroupName = new global::System.Data.DataColumn("Lab_GroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupName);
                this.columnLab_TestName = new global::System.Data.DataColumn("Lab_TestName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestName);
                // The test result is kept as text, not as a number, so it is capped at 4000
                // characters in the second pass and is never parsed here.
                this.columnLab_TestResult = new global::System.Data.DataColumn("Lab_TestResult", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestResult);
                this.columnLab_TestHL = new global::System.Data.DataColumn("Lab_TestHL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestHL);
                this.columnLab_TestMinRange = new global::System.Data.DataColumn("Lab_TestMinRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestMinRange);
                this.columnLab_TestUnit = new global::System.Data.DataColumn("Lab_TestUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestUnit);
                this.columnLab_TestMaxRange = new global::System.Data.DataColumn("Lab_TestMaxRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestMaxRange);
                this.columnLab_Remarks = new global::System.Data.DataColumn("Lab_Remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_Remarks);
                this.columnLabDoctorName = new global::System.Data.DataColumn("LabDoctorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabDoctorName);
                this.columnLabClinicName = new global::System.Data.DataColumn("LabClinicName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabClinicName);
                this.columnLabPatientName = new global::System.Data.DataColumn("LabPatientName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabPatientName);
                this.columnLab_RefText = new global::System.Data.DataColumn("Lab_RefText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_RefText);
                this.columnLab_GroupSubCode = new global::System.Data.DataColumn("Lab_GroupSubCode", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupSubCode);
                this.columnLab_GroupSubName = new global::System.Data.DataColumn("Lab_GroupSubName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupSubName);
                // Lab_Report_Result and Lab_Report_Result1 are both strings. The second pass gives
                // both a maximum length of int.MaxValue, which in practice removes the limit.
                this.columnLab_Report_Result = new global::System.Data.DataColumn("Lab_Report_Result", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_Report_Result);
                this.columnSex = new global::System.Data.DataColumn("Sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnID_Number = new global::System.Data.DataColumn("ID_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID_Number);
                this.columnPatient_Mobile = new global::System.Data.DataColumn("Patient_Mobile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Mobile);
                // The three age-part columns are int and are made read-only below. Values can be
                // loaded into them, but caller code cannot edit them on an attached row.
                this.columnPatient_Age_Day = new global::System.Data.DataColumn("Patient_Age_Day", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Day);
                this.columnPatient_Age_Month = new global::System.Data.DataColumn("Patient_Age_Month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Month);
                this.columnPatient_Age_Year = new global::System.Data.DataColumn("Patient_Age_Year", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Year);
                this.columnLab_Report_Result1 = new global::System.Data.DataColumn("Lab_Report_Result1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_Report_Result1);
                // Ins_Company_Code is the only column in the unique constraint added after this
                // pass.
                this.columnIns_Company_Code = new global::System.Data.DataColumn("Ins_Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Code);
                this.columnIns_Company_Name_Ar = new global::System.Data.DataColumn("Ins_Company_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_Ar);
                this.columnIns_Company_Name_En = new global::System.Data.DataColumn("Ins_Company_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_En);
                // User IDs for confirmation and for result entry are long, which matches the long
                // type of the ID column further down.
                this.columnUser_ID_confirmed = new global::System.Data.DataColumn("User_ID_confirmed", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUser_ID_confirmed);
                this.columnUsr_User_Name = new global::System.Data.DataColumn("Usr_User_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsr_User_Name);
                this.columnResultBy_UserID = new global::System.Data.DataColumn("ResultBy_UserID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultBy_UserID);
                this.columnResultBy_UserName = new global::System.Data.DataColumn("ResultBy_UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultBy_UserName);
                this.columnLab_RequestNo = new global::System.Data.DataColumn("Lab_RequestNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_RequestNo);
                this.columnPolicy_Number = new global::System.Data.DataColumn("Policy_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPolicy_Number);
                this.columnIns_PolicyName = new global::System.Data.DataColumn("Ins_PolicyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_PolicyName);
                this.columnIDNo = new global::System.Data.DataColumn("IDNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDNo);
                // Signature images are stored as raw byte arrays. When the DataSet is written to
                // XML they are encoded as base64 text.
                this.columnSignature_Img = new global::System.Data.DataColumn("Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img);
                this.columnSignature_Img_Name = new global::System.Data.DataColumn("Signature_Img_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img_Name);
                this.columnLab_RequestDate = new global::System.Data.DataColumn("Lab_RequestDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_RequestDate);
                this.columnLab_Count = new global::System.Data.DataColumn("Lab_Count", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_Count);
                this.columnResultByDoctorName = new global::System.Data.DataColumn("ResultByDoctorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultByDoctorName);
                this.columnResultByDoctor_Signature_Img = new global::System.Data.DataColumn("ResultByDoctor_Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultByDoctor_Signature_Img);
                this.columnResultByDoctor_Signature_Img_Name = new global::System.Data.DataColumn("ResultByDoctor_Signature_Img_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultByDoctor_Signature_Img_Name);
                this.columnResultByDoctor_Code = new global::System.Data.DataColumn("ResultByDoctor_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultByDoctor_Code);
                this.columnResultByDoctor_MOHNo = new global::System.Data.DataColumn("ResultByDoctor_MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultByDoctor_MOHNo);
                // specimen_Date is a real DateTime, while several other date-like columns such as
                // Lab_ReportDate and Visit_DateTime are strings. Sorting or comparing them gives
                // chronological order for the first kind and character order for the second.
                this.columnspecimen_Date = new global::System.Data.DataColumn("specimen_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnspecimen_Date);
                this.columnConfirmation_Date = new global::System.Data.DataColumn("Confirmation_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmation_Date);
                // ID is long. In the second pass it becomes a non-null, read-only, auto-numbered
                // column.
                this.columnID = new global::System.Data.DataColumn("ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnVisit_Date = new global::System.Data.DataColumn("Visit_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_Date);
                // Is_Urgent is bool, and like other bool columns it can also hold DBNull unless
                // AllowDBNull is turned off. That is not done here.
                this.columnIs_Urgent = new global::System.Data.DataColumn("Is_Urgent", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs_Urgent);
                this.columnAlternative_Lab_No = new global::System.Data.DataColumn("Alternative_Lab_No", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlternative_Lab_No);
                this.columnOld_Lab_TestName = new global::System.Data.DataColumn("Old_Lab_TestName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOld_Lab_TestName);
                this.columnPatient_History = new global::System.Data.DataColumn("Patient_History", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_History);
                this.columnSignificant_Signs = new global::System.Data.DataColumn("Significant_Signs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignificant_Signs);
                // Visit_DateTime and Result_DateTime are text columns capped at 19 characters,
                // separate from the DateTime-typed Visit_Date and ResultTime columns.
                this.columnVisit_DateTime = new global::System.Data.DataColumn("Visit_DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_DateTime);
                this.columnResult_DateTime = new global::System.Data.DataColumn("Result_DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResult_DateTime);
                this.columnSample_Place = new global::System.Data.DataColumn("Sample_Place", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSample_Place);
                this.columnSample_Status = new global::System.Data.DataColumn("Sample_Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSample_Status);
                this.columnConfirmByDoctor_Signature_Img_Name = new global::System.Data.DataColumn("ConfirmByDoctor_Signature_Img_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmByDoctor_Signature_Img_Name);
                // This third signature image column is made read-only below, as is its file name
                // column.
                this.columnConfirmByDoctor_Signature_Img = new global::System.Data.DataColumn("ConfirmByDoctor_Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmByDoctor_Signature_Img);
                this.columnLab_GroupLayout = new global::System.Data.DataColumn("Lab_GroupLayout", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupLayout);
                this.columnDOB_Gregorian = new global::System.Data.DataColumn("DOB_Gregorian", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOB_Gregorian);
                this.columnCountryNameEn = new global::System.Data.DataColumn("CountryNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryNameEn);
                this.columnPatient_ID_Type = new global::System.Data.DataColumn("Patient_ID_Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_ID_Type);
                this.columnQrScannerText = new global::System.Data.DataColumn("QrScannerText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQrScannerText);
                this.columnPatient_Name_Ar = new global::System.Data.DataColumn("Patient_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_Ar);
                this.columnPatient_Name_En = new global::System.Data.DataColumn("Patient_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_En);
                this.columnPDF_FileName = new global::System.Data.DataColumn("PDF_FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDF_FileName);
                this.columnPatient_BirthDate = new global::System.Data.DataColumn("Patient_BirthDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_BirthDate);
                this.columnStaffID = new global::System.Data.DataColumn("StaffID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStaffID);
                this.columnClinicDept_Code = new global::System.Data.DataColumn("ClinicDept_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Code);
                this.columnDoctorNameAr = new global::System.Data.DataColumn("DoctorNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameAr);
                this.columnDoctorNameEn = new global::System.Data.DataColumn("DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameEn);
                this.columnPatient_FirstName_Ar = new global::System.Data.DataColumn("Patient_FirstName_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_FirstName_Ar);
                this.columnPatient_FirstName_En = new global::System.Data.DataColumn("Patient_FirstName_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_FirstName_En);
                this.columnPanicLab_MaleMinRange = new global::System.Data.DataColumn("PanicLab_MaleMinRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPanicLab_MaleMinRange);
                this.columnPanicLab_MaleMaxRange = new global::System.Data.DataColumn("PanicLab_MaleMaxRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPanicLab_MaleMaxRange);
                this.columnPanicLab_FemaleMinRange = new global::System.Data.DataColumn("PanicLab_FemaleMinRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPanicLab_FemaleMinRange);
                this.columnPanicLab_FemaleMaxRange = new global::System.Data.DataColumn("PanicLab_FemaleMaxRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPanicLab_FemaleMaxRange);
                // IsPanicValue is bool, while the panic range limits around it are strings capped
                // at 50 characters. Any numeric comparison against a result has to parse them
                // first.
                this.columnIsPanicValue = new global::System.Data.DataColumn("IsPanicValue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPanicValue);
                this.columnMinPanicRange = new global::System.Data.DataColumn("MinPanicRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinPanicRange);
                this.columnMaxPanicRange = new global::System.Data.DataColumn("MaxPanicRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxPanicRange);
                // The two provider columns are typed as Guid, so values must be Guid instances or
                // convertible to one.
                this.columnProviderNo_Source = new global::System.Data.DataColumn("ProviderNo_Source", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderNo_Source);
                this.columnProviderNo_Target = new global::System.Data.DataColumn("ProviderNo_Target", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderNo_Target);
                this.columnShared_RequestNo = new global::System.Data.DataColumn("Shared_RequestNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShared_RequestNo);
                this.columnFk_Pat_ID = new global::System.Data.DataColumn("Fk_Pat_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Pat_ID);
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnMaxMinRange = new global::System.Data.DataColumn("MaxMinRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxMinRange);
                // Request_DateTime and ResultTime are DateTime. The second pass makes only
                // Request_DateTime read-only.
                this.columnRequest_DateTime = new global::System.Data.DataColumn("Request_DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequest_DateTime);
                this.columnResultTime = new global::System.Data.DataColumn("ResultTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultTime);
                this.columnSampleType_Name = new global::System.Data.DataColumn("SampleType_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSampleType_Name);
                // SampleType_ID is int. Below it is given a descending auto-increment like ID.
                this.columnSampleType_ID = new global::System.Data.DataColumn("SampleType_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSampleType_ID);
                this.columnShowCommentsLabel = new global::System.Data.DataColumn("ShowCommentsLabel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCommentsLabel);
                this.columnEmployerID_Number = new global::System.Data.DataColumn("EmployerID_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployerID_Number);
                this.columnLab_ReportDateType = new global::System.Data.DataColumn("Lab_ReportDateType", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_ReportDateType);
                this.columnIsCredit = new global::System.Data.DataColumn("IsCredit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCredit);
                this.columnConfirmByDoctor_DoctorNameEn = new global::System.Data.DataColumn("ConfirmByDoctor_DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmByDoctor_DoctorNameEn);
                this.columnConfirmByDoctor_MOHNo = new global::System.Data.DataColumn("ConfirmByDoctor_MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmByDoctor_MOHNo);
                this.columnMainDoctor_MOHNo = new global::System.Data.DataColumn("MainDoctor_MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMainDoctor_MOHNo);
                // Diag_Det_Code is the last auto-numbered column configured below, and
                // InteriorNotes after it is the last column added.
                this.columnDiag_Det_Code = new global::System.Data.DataColumn("Diag_Det_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_Det_Code);
                this.columnInteriorNotes = new global::System.Data.DataColumn("InteriorNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInteriorNotes);
                // Adds a unique, non-primary-key constraint on Ins_Company_Code; the false
                // argument means it does not become the primary key. While constraints are
                // enforced, adding a second row with a code already present throws a
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIns_Company_Code}, false));
                // From here each text column gets a maximum length. Writing a longer string
                // throws, whether the value comes from caller code or from rows being loaded. For
                // example, a 10-character patient number fits and an 11-character one fails.
                this.columnLab_Patno.MaxLength = 10;
                this.columnLabTime.MaxLength = 5;
                this.columnLab_ReportDate.MaxLength = 10;
                // A limit of 1 means the field holds a single character: a one-character code is
                // accepted and any two-character value is rejected.
                this.columnLabsex.MaxLength = 1;
                this.columnLabdoc.MaxLength = 6;
                this.columnLabclnk.MaxLength = 6;
                this.columnLabnat.MaxLength = 5;
                this.columnLab_DepartmentName.MaxLength = 50;
                this.columnLab_GroupCode.MaxLength = 10;
                this.columnLab_GroupName.MaxLength = 50;
                this.columnLab_TestName.MaxLength = 50;
                // Test results, remarks, reference text, patient history and significant signs
                // share a 4000-character limit.
                this.columnLab_TestResult.MaxLength = 4000;
                this.columnLab_TestHL.MaxLength = 1;
                this.columnLab_TestMinRange.MaxLength = 50;
                this.columnLab_TestUnit.MaxLength = 50;
                this.columnLab_TestMaxRange.MaxLength = 50;
                // Lab_Remarks is the first read-only column. Loading fills it, but setting it on a
                // row already in the table throws a ReadOnlyException.
                this.columnLab_Remarks.ReadOnly = true;
                this.columnLab_Remarks.MaxLength = 4000;
                this.columnLabDoctorName.ReadOnly = true;
                this.columnLabDoctorName.MaxLength = 50;
                this.columnLabClinicName.MaxLength = 50;
                this.columnLabPatientName.ReadOnly = true;
                this.columnLabPatientName.MaxLength = 100;
                this.columnLab_RefText.ReadOnly = true;
                this.columnLab_RefText.MaxLength = 4000;
                this.columnLab_GroupSubName.MaxLength = 30;
                // 2147483647 is int.MaxValue. As a MaxLength it leaves the column effectively
                // unlimited, unlike the default of -1, which is also unlimited but is reported
                // differently.
                this.columnLab_Report_Result.MaxLength = 2147483647;
                this.columnSex.MaxLength = 1;
                this.columnID_Number.MaxLength = 20;
                this.columnPatient_Mobile.MaxLength = 15;
                this.columnPatient_Age_Day.ReadOnly = true;
                this.columnPatient_Age_Month.ReadOnly = true;
                this.columnPatient_Age_Year.ReadOnly = true;
                this.columnLab_Report_Result1.MaxLength = 2147483647;
                // Marks the column unique, which agrees with the constraint added above on the
                // same single column.
                this.columnIns_Company_Code.Unique = true;
                this.columnIns_Company_Code.MaxLength = 10;
                this.columnIns_Company_Name_Ar.MaxLength = 50;
                this.columnIns_Company_Name_En.MaxLength = 50;
                this.columnUsr_User_Name.MaxLength = 150;
                this.columnResultBy_UserName.ReadOnly = true;
                this.columnResultBy_UserName.MaxLength = 50;
                this.columnPolicy_Number.MaxLength = 50;
                this.columnIns_PolicyName.MaxLength = 100;
                this.columnIDNo.MaxLength = 20;
                this.columnSignature_Img_Name.MaxLength = 250;
                this.columnLab_RequestDate.MaxLength = 10;
                this.columnLab_Count.ReadOnly = true;
                this.columnResultByDoctorName.ReadOnly = true;
                this.columnResultByDoctorName.MaxLength = 50;
                this.columnResultByDoctor_Signature_Img_Name.MaxLength = 250;
                this.columnResultByDoctor_Code.MaxLength = 10;
                this.columnResultByDoctor_MOHNo.MaxLength = 20;
                this.columnspecimen_Date.ReadOnly = true;
                // ID gets its values from a counter when a row is created, instead of from the
                // caller.
                this.columnID.AutoIncrement = true;
                // Seed -1 with step -1 numbers new rows -1, -2, -3 and so on. Rows created in
                // memory stay negative and apart from any positive IDs that are loaded.
                this.columnID.AutoIncrementSeed = -1;
                this.columnID.AutoIncrementStep = -1;
                // A row cannot be added with ID set to DBNull. The auto-increment normally
                // supplies a value before that check.
                this.columnID.AllowDBNull = false;
                // Read-only together with auto-increment means caller code never assigns ID on an
                // attached row. It comes either from the counter or from loaded data.
                this.columnID.ReadOnly = true;
                this.columnVisit_Date.ReadOnly = true;
                this.columnIs_Urgent.ReadOnly = true;
                this.columnOld_Lab_TestName.MaxLength = 50;
                this.columnPatient_History.MaxLength = 4000;
                this.columnSignificant_Signs.MaxLength = 4000;
                this.columnVisit_DateTime.ReadOnly = true;
                // The 19-character cap applies to both Visit_DateTime and Result_DateTime, which
                // are also read-only.
                this.columnVisit_DateTime.MaxLength = 19;
                this.columnResult_DateTime.ReadOnly = true;
                this.columnResult_DateTime.MaxLength = 19;
                this.columnSample_Place.MaxLength = 200;
                // Sample_Status, PDF_FileName and InteriorNotes use the same int.MaxValue length
                // as the report result columns.
                this.columnSample_Status.MaxLength = 2147483647;
                this.columnConfirmByDoctor_Signature_Img_Name.ReadOnly = true;
                this.columnConfirmByDoctor_Signature_Img_Name.MaxLength = 250;
                this.columnConfirmByDoctor_Signature_Img.ReadOnly = true;
                this.columnLab_GroupLayout.MaxLength = 150;
                this.columnDOB_Gregorian.MaxLength = 10;
                this.columnCountryNameEn.MaxLength = 50;
                this.columnPatient_ID_Type.MaxLength = 6;
                this.columnQrScannerText.ReadOnly = true;
                this.columnQrScannerText.MaxLength = 4000;
                // The patient name columns in both languages are capped at 203 characters, more
                // than the 50 allowed for the first-name columns below.
                this.columnPatient_Name_Ar.MaxLength = 203;
                this.columnPatient_Name_En.MaxLength = 203;
                this.columnPDF_FileName.MaxLength = 2147483647;
                this.columnStaffID.MaxLength = 50;
                this.columnClinicDept_Code.MaxLength = 10;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnPatient_FirstName_Ar.MaxLength = 50;
                this.columnPatient_FirstName_En.MaxLength = 50;
                this.columnPanicLab_MaleMinRange.MaxLength = 50;
                this.columnPanicLab_MaleMaxRange.MaxLength = 50;
                this.columnPanicLab_FemaleMinRange.MaxLength = 50;
                this.columnPanicLab_FemaleMaxRange.MaxLength = 50;
                // The general panic range limits are read-only, but the four sex-specific panic
                // limits above them stay writable.
                this.columnMinPanicRange.ReadOnly = true;
                this.columnMinPanicRange.MaxLength = 50;
                this.columnMaxPanicRange.ReadOnly = true;
                this.columnMaxPanicRange.MaxLength = 50;
                this.columnShared_RequestNo.MaxLength = 50;
                this.columnBill_No.MaxLength = 50;
                this.columnMaxMinRange.ReadOnly = true;
                // MaxMinRange is read-only text capped at 103 characters.
                this.columnMaxMinRange.MaxLength = 103;
                this.columnRequest_DateTime.ReadOnly = true;
                this.columnSampleType_Name.MaxLength = 250;
                // SampleType_ID counts down from -1 in steps of -1, the same as ID. So the first
                // two rows created here get -1 and -2 for both columns.
                this.columnSampleType_ID.AutoIncrement = true;
                this.columnSampleType_ID.AutoIncrementSeed = -1;
                this.columnSampleType_ID.AutoIncrementStep = -1;
                // Unlike ID, SampleType_ID keeps the default AllowDBNull, so the counter is its
                // only source of a value for new rows.
                this.columnSampleType_ID.ReadOnly = true;
                this.columnShowCommentsLabel.ReadOnly = true;
                // ShowCommentsLabel is read-only and holds at most 9 characters.
                this.columnShowCommentsLabel.MaxLength = 9;
                this.columnEmployerID_Number.MaxLength = 20;
                this.columnLab_ReportDateType.ReadOnly = true;
                this.columnIsCredit.ReadOnly = true;
                this.columnConfirmByDoctor_DoctorNameEn.MaxLength = 50;
                this.columnConfirmByDoctor_MOHNo.MaxLength = 20;
                this.columnMainDoctor_MOHNo.MaxLength = 20;
                // Diag_Det_Code is the third column with a descending counter starting at -1. Each
                // of the three counters advances on its own per created row.
                this.columnDiag_Det_Code.AutoIncrement = true;
                this.columnDiag_Det_Code.AutoIncrementSeed = -1;
                this.columnDiag_Det_Code.AutoIncrementStep = -1;
                this.columnDiag_Det_Code.ReadOnly = true;
                // InteriorNotes gets the int.MaxValue length as its only setting. This ends the
                // second pass; no primary key is set anywhere in it.
                this.columnInteriorNotes.MaxLength = 2147483647;
            }
            
            /// <summary>
            /// Creates a detached row that already has the table's columns and defaults. It only
            /// becomes part of the table once it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReportRow NewspRPTLabResultReportRow() {
                // NewRow builds the row through NewRowFromBuilder below, so this cast always
                // succeeds. Auto-increment columns get their next negative value at this moment,
                // even if the row is never added.
                return ((spRPTLabResultReportRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base table calls this whenever it needs a new row object, including when rows
            /// are loaded. Because of that, every row the table holds is the typed row class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Passes the builder on to the typed row constructor, which ties the new row to
                // this table.
                return new spRPTLabResultReportRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which class its rows are, so base code that works with row
            /// types uses the typed class instead of plain DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                // Must name the same class that NewRowFromBuilder creates, or the base table would
                // be told one row type and given another.
                return typeof(spRPTLabResultReportRow);
            }
            
            /// <summary>
            /// Runs after a row has been added, changed, deleted or committed, and forwards the
            /// event in typed form.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // Calling the base first raises the untyped RowChanged event before the typed one,
                // so plain DataTable subscribers see the change first.
                base.OnRowChanged(e);
                // The typed event is raised only when at least one handler is attached. With none,
                // only the base event fires.
                if ((this.spRPTLabResultReportRowChanged != null)) {
                    // e.Row can be cast to the typed row because every row in this table comes
                    // from NewRowFromBuilder. e.Action is passed through unchanged, so handlers
                    // can tell an add from a change, delete or commit.
                    this.spRPTLabResultReportRowChanged(this, new spRPTLabResultReportRowChangeEvent(((spRPTLabResultReportRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a row change is applied. Both the untyped and the typed handlers see the
            /// row in its state before the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // The base RowChanging event is raised first. An exception from any handler, base
                // or typed, stops the change from being applied.
                base.OnRowChanging(e);
                // Skips the typed event when no handler is attached, as the changed override does.
                if ((this.spRPTLabResultReportRowChanging != null)) {
                    // Wraps the same row and action in the typed event arguments that the changed
                    // override uses, so handlers for both events read the data the same way.
                    this.spRPTLabResultReportRowChanging(this, new spRPTLabResultReportRowChangeEvent(((spRPTLabResultReportRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
