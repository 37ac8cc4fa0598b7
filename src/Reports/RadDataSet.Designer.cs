#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("RadDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RadDataSet : global::System.Data.DataSet {
        
        private spRPTRadResult_MobileDataTable tablespRPTRadResult_Mobile;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public RadDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spRPTRadResult_MobileDataTable spRPTRadResult_Mobile {
            get {
                return this.tablespRPTRadResult_Mobile;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "RadDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/RadDataSet.xsd";
            this.EnforceConstraints = true;
            this.tablespRPTRadResult_Mobile = new spRPTRadResult_MobileDataTable();
            base.Tables.Add(this.tablespRPTRadResult_Mobile);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spRPTRadResult_MobileDataTable : global::System.Data.TypedTableBase<spRPTRadResult_MobileRow> {
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnRad_Date;
            
            private global::System.Data.DataColumn columnServiceCode;
            
            private global::System.Data.DataColumn columnServiceNameAr;
            
            private global::System.Data.DataColumn columnServiceNameEn;
            
            private global::System.Data.DataColumn columnRad_Report;
            
            private global::System.Data.DataColumn columnRad_FileName;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnFk_Branch_ID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spRPTRadResult_MobileDataTable() {
                this.TableName = "spRPTRadResult_Mobile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPatient_Code = new global::System.Data.DataColumn("Patient_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Code);
                this.columnPatient_Name_Ar = new global::System.Data.DataColumn("Patient_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_Ar);
                this.columnPatient_Name_En = new global::System.Data.DataColumn("Patient_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_En);
                this.columnDoctorNameAr = new global::System.Data.DataColumn("DoctorNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameAr);
                this.columnDoctorNameEn = new global::System.Data.DataColumn("DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameEn);
                this.columnRad_Date = new global::System.Data.DataColumn("Rad_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRad_Date);
                this.columnServiceCode = new global::System.Data.DataColumn("ServiceCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCode);
                this.columnServiceNameAr = new global::System.Data.DataColumn("ServiceNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNameAr);
                this.columnServiceNameEn = new global::System.Data.DataColumn("ServiceNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNameEn);
                this.columnRad_Report = new global::System.Data.DataColumn("Rad_Report", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRad_Report);
                this.columnRad_FileName = new global::System.Data.DataColumn("Rad_FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRad_FileName);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnFk_Branch_ID = new global::System.Data.DataColumn("Fk_Branch_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Branch_ID);
                this.columnPatient_Code.MaxLength = 10;
                this.columnPatient_Name_Ar.MaxLength = 203;
                this.columnPatient_Name_En.MaxLength = 203;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnServiceCode.MaxLength = 50;
                this.columnServiceNameAr.MaxLength = 200;
                this.columnServiceNameEn.MaxLength = 200;
                this.columnRad_Report.MaxLength = 4000;
                this.columnRad_FileName.MaxLength = 250;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spRPTRadResult_MobileRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spRPTRadResult_MobileRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spRPTRadResult_MobileRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spRPTRadResult_MobileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}

#pragma warning restore 1591
