#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LabResultDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class LabResultDataSet : global::System.Data.DataSet {
        
        private spRPTLabResultReport_MobileDataTable tablespRPTLabResultReport_Mobile;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public LabResultDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spRPTLabResultReport_MobileDataTable spRPTLabResultReport_Mobile {
            get {
                return this.tablespRPTLabResultReport_Mobile;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "LabResultDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/LabResultDataSet.xsd";
            this.EnforceConstraints = true;
            this.tablespRPTLabResultReport_Mobile = new spRPTLabResultReport_MobileDataTable();
            base.Tables.Add(this.tablespRPTLabResultReport_Mobile);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spRPTLabResultReport_MobileDataTable : global::System.Data.TypedTableBase<spRPTLabResultReport_MobileRow> {
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnLabPatientName;
            
            private global::System.Data.DataColumn columnLabDoctorName;
            
            private global::System.Data.DataColumn columnLab_No;
            
            private global::System.Data.DataColumn columnLab_RequestNo;
            
            private global::System.Data.DataColumn columnLab_RequestDate;
            
            private global::System.Data.DataColumn columnLab_GroupCode;
            
            private global::System.Data.DataColumn columnLab_GroupName;
            
            private global::System.Data.DataColumn columnLab_TestName;
            
            private global::System.Data.DataColumn columnLab_TestResult;
            
            private global::System.Data.DataColumn columnLab_TestUnit;
            
            private global::System.Data.DataColumn columnLab_TestMinRange;
            
            private global::System.Data.DataColumn columnLab_TestMaxRange;
            
            private global::System.Data.DataColumn columnLab_TestHL;
            
            private global::System.Data.DataColumn columnLab_ReportDate;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnFk_Branch_ID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTLabResultReport_MobileDataTable() {
                this.TableName = "spRPTLabResultReport_Mobile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPatient_Code = new global::System.Data.DataColumn("Patient_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Code);
                this.columnLabPatientName = new global::System.Data.DataColumn("LabPatientName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabPatientName);
                this.columnLabDoctorName = new global::System.Data.DataColumn("LabDoctorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabDoctorName);
                this.columnLab_No = new global::System.Data.DataColumn("Lab_No", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_No);
                this.columnLab_RequestNo = new global::System.Data.DataColumn("Lab_RequestNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_RequestNo);
                this.columnLab_RequestDate = new global::System.Data.DataColumn("Lab_RequestDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_RequestDate);
                this.columnLab_GroupCode = new global::System.Data.DataColumn("Lab_GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupCode);
                this.columnLab_GroupName = new global::System.Data.DataColumn("Lab_GroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_GroupName);
                this.columnLab_TestName = new global::System.Data.DataColumn("Lab_TestName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestName);
                this.columnLab_TestResult = new global::System.Data.DataColumn("Lab_TestResult", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestResult);
                this.columnLab_TestUnit = new global::System.Data.DataColumn("Lab_TestUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestUnit);
                this.columnLab_TestMinRange = new global::System.Data.DataColumn("Lab_TestMinRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestMinRange);
                this.columnLab_TestMaxRange = new global::System.Data.DataColumn("Lab_TestMaxRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestMaxRange);
                this.columnLab_TestHL = new global::System.Data.DataColumn("Lab_TestHL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_TestHL);
                this.columnLab_ReportDate = new global::System.Data.DataColumn("Lab_ReportDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLab_ReportDate);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnFk_Branch_ID = new global::System.Data.DataColumn("Fk_Branch_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Branch_ID);
                this.columnPatient_Code.MaxLength = 10;
                this.columnLabPatientName.MaxLength = 203;
                this.columnLabDoctorName.MaxLength = 50;
                this.columnLab_RequestDate.MaxLength = 10;
                this.columnLab_GroupCode.MaxLength = 10;
                this.columnLab_GroupName.MaxLength = 50;
                this.columnLab_TestName.MaxLength = 50;
                this.columnLab_TestResult.MaxLength = 4000;
                this.columnLab_TestUnit.MaxLength = 50;
                this.columnLab_TestMinRange.MaxLength = 50;
                this.columnLab_TestMaxRange.MaxLength = 50;
                this.columnLab_TestHL.MaxLength = 1;
                this.columnLab_ReportDate.MaxLength = 10;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spRPTLabResultReport_MobileRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spRPTLabResultReport_MobileRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spRPTLabResultReport_MobileRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spRPTLabResultReport_MobileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}

#pragma warning restore 1591
