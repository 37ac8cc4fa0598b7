#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_LabResult : global::System.Data.DataSet {
        
        private spRPTLabResultReportDataTable tablespRPTLabResultReport;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSet_LabResult() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spRPTLabResultReportDataTable spRPTLabResultReport {
            get {
                return this.tablespRPTLabResultReport;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSet_LabResult";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet_LabResult.xsd";
            this.EnforceConstraints = true;
            this.tablespRPTLabResultReport = new spRPTLabResultReportDataTable();
            base.Tables.Add(this.tablespRPTLabResultReport);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spRPTLabResultReportDataTable : global::System.Data.TypedTableBase<spRPTLabResultReportRow> {
            
            private global::System.Data.DataColumn columnLabtype;
            
            private global::System.Data.DataColumn columnLab_No;
            
            private global::System.Data.DataColumn columnLab_Patno;
            
            private global::System.Data.DataColumn columnLabTime;
            
            private global::System.Data.DataColumn columnLab_ReportDate;
            
            private global::System.Data.DataColumn columnLabage;
            
            private global::System.Data.DataColumn columnLabsex;
            
            private global::System.Data.DataColumn columnLabdoc;
            
            private global::System.Data.DataColumn columnLabclnk;
            
            private global::System.Data.DataColumn columnLabnat;
            
            private global::System.Data.DataColumn columnLab_DepartmentCode;
            
            private global::System.Data.DataColumn columnLab_DepartmentName;
            
            private global::System.Data.DataColumn columnLab_GroupCode;
            
            private global::System.Data.DataColumn columnLab_TestCode;
            
            private global::System.Data.DataColumn columnLab_GroupName;
            
            private global::System.Data.DataColumn columnLab_TestName;
            
            private global::System.Data.DataColumn columnLab_TestResult;
            
            private global::System.Data.DataColumn columnLab_TestHL;
            
            private global::System.Data.DataColumn columnLab_TestMinRange;
            
            private global::System.Data.DataColumn columnLab_TestUnit;
            
            private global::System.Data.DataColumn columnLab_TestMaxRange;
            
            private global::System.Data.DataColumn columnLab_Remarks;
            
            private global::System.Data.DataColumn columnLabDoctorName;
            
            private global::System.Data.DataColumn columnLabClinicName;
            
            private global::System.Data.DataColumn columnLabPatientName;
            
            private global::System.Data.DataColumn columnLab_RefText;
            
            private global::System.Data.DataColumn columnLab_GroupSubCode;
            
            private global::System.Data.DataColumn columnLab_GroupSubName;
            
            private global::System.Data.DataColumn columnLab_Report_Result;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnID_Number;
            
            private global::System.Data.DataColumn columnPatient_Mobile;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnLab_Report_Result1;
            
            private global::System.Data.DataColumn columnIns_Company_Code;
            
            private global::System.Data.DataColumn columnIns_Company_Name_Ar;
            
            private global::System.Data.DataColumn columnIns_Company_Name_En;
            
            private global::System.Data.DataColumn columnUser_ID_confirmed;
            
            private global::System.Data.DataColumn columnUsr_User_Name;
            
            private global::System.Data.DataColumn columnResultBy_UserID;
            
            private global::System.Data.DataColumn columnResultBy_UserName;
            
            private global::System.Data.DataColumn columnLab_RequestNo;
            
            private global::System.Data.DataColumn columnPolicy_Number;
            
            private global::System.Data.DataColumn columnIns_PolicyName;
            
            private global::System.Data.DataColumn columnIDNo;
            
            private global::System.Data.DataColumn columnSignature_Img;
            
            private global::System.Data.DataColumn columnSignature_Img_Name;
            
            private global::System.Data.DataColumn columnLab_RequestDate;
            
            private global::System.Data.DataColumn columnLab_Count;
            
            private global::System.Data.DataColumn columnResultByDoctorName;
            
            private global::System.Data.DataColumn columnResultByDoctor_Signature_Img;
            
            private global::System.Data.DataColumn columnResultByDoctor_Signature_Img_Name;
            
            private global::System.Data.DataColumn columnResultByDoctor_Code;
            
            private global::System.Data.DataColumn columnResultByDoctor_MOHNo;
            
            private global::System.Data.DataColumn columnspecimen_Date;
            
            private global::System.Data.DataColumn columnConfirmation_Date;
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnVisit_Date;
            
            private global::System.Data.DataColumn columnIs_Urgent;
            
            private global::System.Data.DataColumn columnAlternative_Lab_No;
            
            private global::System.Data.DataColumn columnOld_Lab_TestName;
            
            private global::System.Data.DataColumn columnPatient_History;
            
            private global::System.Data.DataColumn columnSignificant_Signs;
            
            private global::System.Data.DataColumn columnVisit_DateTime;
            
            private global::System.Data.DataColumn columnResult_DateTime;
            
            private global::System.Data.DataColumn columnSample_Place;
            
            private global::System.Data.DataColumn columnSample_Status;
            
            private global::System.Data.DataColumn columnConfirmByDoctor_Signature_Img_Name;
            
            private global::System.Data.DataColumn columnConfirmByDoctor_Signature_Img;
            
            private global::System.Data.DataColumn columnLab_GroupLayout;
            
            private global::System.Data.DataColumn columnDOB_Gregorian;
            
            private global::System.Data.DataColumn columnCountryNameEn;
            
            private global::System.Data.DataColumn columnPatient_ID_Type;
            
            private global::System.Data.DataColumn columnQrScannerText;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnPDF_FileName;
            
            private global::System.Data.DataColumn columnPatient_BirthDate;
            
            private global::System.Data.DataColumn columnStaffID;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnPatient_FirstName_Ar;
            
            private global::System.Data.DataColumn columnPatient_FirstName_En;
            
            private global::System.Data.DataColumn columnPanicLab_MaleMinRange;
            
            private global::System.Data.DataColumn columnPanicLab_MaleMaxRange;
            
            private global::System.Data.DataColumn columnPanicLab_FemaleMinRange;
            
            private global::System.Data.DataColumn columnPanicLab_FemaleMaxRange;
            
            private global::System.Data.DataColumn columnIsPanicValue;
            
            private global::System.Data.DataColumn columnMinPanicRange;
            
            private global::System.Data.DataColumn columnMaxPanicRange;
            
            private global::System.Data.DataColumn columnProviderNo_Source;
            
            private global::System.Data.DataColumn columnProviderNo_Target;
            
            private global::System.Data.DataColumn columnShared_RequestNo;
            
            private global::System.Data.DataColumn columnFk_Pat_ID;
            
            private global::System.Data.DataColumn columnBill_No;
            
            private global::System.Data.DataColumn columnMaxMinRange;
            
            private global::System.Data.DataColumn columnRequest_DateTime;
            
            private global::System.Data.DataColumn columnResultTime;
            
            private global::System.Data.DataColumn columnSampleType_Name;
            
            private global::System.Data.DataColumn columnSampleType_ID;
            
            private global::System.Data.DataColumn columnShowCommentsLabel;
            
            private global::System.Data.DataColumn columnEmployerID_Number;
            
            private global::System.Data.DataColumn columnLab_ReportDateType;
            
            private global::System.Data.DataColumn columnIsCredit;
            
            private global::System.Data.DataColumn columnConfirmByDoctor_DoctorNameEn;
            
            private global::System.Data.DataColumn columnConfirmByDoctor_MOHNo;
            
            private global::System.Data.DataColumn columnMainDoctor_MOHNo;
            
            private global::System.Data.DataColumn columnDiag_Det_Code;
            
            private global::System.Data.DataColumn columnInteriorNotes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReportDataTable() {
                this.TableName = "spRPTLabResultReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spRPTLabResultReportRowChangeEventHandler spRPTLabResultReportRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spRPTLabResultReportRowChangeEventHandler spRPTLabResultReportRowChanged;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void spRPTLabResultReportRowChangeEventHandler(object sender, spRPTLabResultReportRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spRPTLabResultReportRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spRPTLabResultReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class spRPTLabResultReportRowChangeEvent : global::System.EventArgs {
            
            private spRPTLabResultReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReportRowChangeEvent(spRPTLabResultReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
