#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("DoctorPrescriptionDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DoctorPrescriptionDataSet : global::System.Data.DataSet {
        
        private spGetTrnPharmacy_Detail_MobileDataTable tablespGetTrnPharmacy_Detail_Mobile;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DoctorPrescriptionDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetTrnPharmacy_Detail_MobileDataTable spGetTrnPharmacy_Detail_Mobile {
            get {
                return this.tablespGetTrnPharmacy_Detail_Mobile;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DoctorPrescriptionDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DoctorPrescriptionDataSet.xsd";
            this.EnforceConstraints = true;
            this.tablespGetTrnPharmacy_Detail_Mobile = new spGetTrnPharmacy_Detail_MobileDataTable();
            base.Tables.Add(this.tablespGetTrnPharmacy_Detail_Mobile);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spGetTrnPharmacy_Detail_MobileDataTable : global::System.Data.TypedTableBase<spGetTrnPharmacy_Detail_MobileRow> {
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnEntry_Date;
            
            private global::System.Data.DataColumn columnItemCode;
            
            private global::System.Data.DataColumn columnItemNameAr;
            
            private global::System.Data.DataColumn columnItemNameEn;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnPrescription;
            
            private global::System.Data.DataColumn columnPrecsriptionStartDate;
            
            private global::System.Data.DataColumn columnPrecsriptionEndDate;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnFk_Branch_ID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_Detail_MobileDataTable() {
                this.TableName = "spGetTrnPharmacy_Detail_Mobile";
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
                this.columnDoctorCode = new global::System.Data.DataColumn("DoctorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCode);
                this.columnDoctorNameAr = new global::System.Data.DataColumn("DoctorNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameAr);
                this.columnDoctorNameEn = new global::System.Data.DataColumn("DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameEn);
                this.columnClinicDept_Name_Ar = new global::System.Data.DataColumn("ClinicDept_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_Ar);
                this.columnClinicDept_Name_En = new global::System.Data.DataColumn("ClinicDept_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_En);
                this.columnEntry_Date = new global::System.Data.DataColumn("Entry_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_Date);
                this.columnItemCode = new global::System.Data.DataColumn("ItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemCode);
                this.columnItemNameAr = new global::System.Data.DataColumn("ItemNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemNameAr);
                this.columnItemNameEn = new global::System.Data.DataColumn("ItemNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemNameEn);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnPrescription = new global::System.Data.DataColumn("Prescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrescription);
                this.columnPrecsriptionStartDate = new global::System.Data.DataColumn("PrecsriptionStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecsriptionStartDate);
                this.columnPrecsriptionEndDate = new global::System.Data.DataColumn("PrecsriptionEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecsriptionEndDate);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnFk_Branch_ID = new global::System.Data.DataColumn("Fk_Branch_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Branch_ID);
                this.columnPatient_Code.MaxLength = 10;
                this.columnPatient_Name_Ar.MaxLength = 203;
                this.columnPatient_Name_En.MaxLength = 203;
                this.columnDoctorCode.MaxLength = 10;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnClinicDept_Name_Ar.MaxLength = 50;
                this.columnClinicDept_Name_En.MaxLength = 50;
                this.columnItemCode.MaxLength = 50;
                this.columnItemNameAr.MaxLength = 200;
                this.columnItemNameEn.MaxLength = 200;
                this.columnPrescription.MaxLength = 200;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetTrnPharmacy_Detail_MobileRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetTrnPharmacy_Detail_MobileRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetTrnPharmacy_Detail_MobileRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnPharmacy_Detail_MobileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}

#pragma warning restore 1591
