#pragma warning disable 1591

namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_PatientVisitData : global::System.Data.DataSet {
        
        private spGetTrnDiagnosis_HeaderDataTable tablespGetTrnDiagnosis_Header;
        
        private UspGetTrnEmergency_Detail1DataTable tableUspGetTrnEmergency_Detail1;
        
        private spGetTrnPharmacy_DetailDataTable tablespGetTrnPharmacy_Detail;
        
        private spGetTrnDiagnosis_Detail1DataTable tablespGetTrnDiagnosis_Detail1;
        
        private spGetTrnICDDataDataTable tablespGetTrnICDData;
        
        private spGetPatient_All_Visit_DateDataTable tablespGetPatient_All_Visit_Date;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSet_PatientVisitData() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetTrnDiagnosis_HeaderDataTable spGetTrnDiagnosis_Header {
            get {
                return this.tablespGetTrnDiagnosis_Header;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UspGetTrnEmergency_Detail1DataTable UspGetTrnEmergency_Detail1 {
            get {
                return this.tableUspGetTrnEmergency_Detail1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetTrnPharmacy_DetailDataTable spGetTrnPharmacy_Detail {
            get {
                return this.tablespGetTrnPharmacy_Detail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetTrnDiagnosis_Detail1DataTable spGetTrnDiagnosis_Detail1 {
            get {
                return this.tablespGetTrnDiagnosis_Detail1;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetTrnICDDataDataTable spGetTrnICDData {
            get {
                return this.tablespGetTrnICDData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spGetPatient_All_Visit_DateDataTable spGetPatient_All_Visit_Date {
            get {
                return this.tablespGetPatient_All_Visit_Date;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSet_PatientVisitData";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet_PatientVisitData.xsd";
            this.EnforceConstraints = true;
            this.tablespGetTrnDiagnosis_Header = new spGetTrnDiagnosis_HeaderDataTable();
            base.Tables.Add(this.tablespGetTrnDiagnosis_Header);
            this.tableUspGetTrnEmergency_Detail1 = new UspGetTrnEmergency_Detail1DataTable();
            base.Tables.Add(this.tableUspGetTrnEmergency_Detail1);
            this.tablespGetTrnPharmacy_Detail = new spGetTrnPharmacy_DetailDataTable();
            base.Tables.Add(this.tablespGetTrnPharmacy_Detail);
            this.tablespGetTrnDiagnosis_Detail1 = new spGetTrnDiagnosis_Detail1DataTable();
            base.Tables.Add(this.tablespGetTrnDiagnosis_Detail1);
            this.tablespGetTrnICDData = new spGetTrnICDDataDataTable();
            base.Tables.Add(this.tablespGetTrnICDData);
            this.tablespGetPatient_All_Visit_Date = new spGetPatient_All_Visit_DateDataTable();
            base.Tables.Add(this.tablespGetPatient_All_Visit_Date);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnDiagnosis_HeaderDataTable : global::System.Data.TypedTableBase<spGetTrnDiagnosis_HeaderRow> {
            
            private global::System.Data.DataColumn columnICD10;
            
            private global::System.Data.DataColumn columnICD_Code;
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnBill_No1;
            
            private global::System.Data.DataColumn columnBill_No;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnPatient_Type;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnDoctorCategory;
            
            private global::System.Data.DataColumn columnDoctorCategoryEn;
            
            private global::System.Data.DataColumn columnDoctorCategoryAr;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnVisit_Date;
            
            private global::System.Data.DataColumn columnVisit_Time;
            
            private global::System.Data.DataColumn columnBP;
            
            private global::System.Data.DataColumn columnWT;
            
            private global::System.Data.DataColumn columnHT;
            
            private global::System.Data.DataColumn columnPULSE;
            
            private global::System.Data.DataColumn columnTEMPERATURE;
            
            private global::System.Data.DataColumn columnPatient_History;
            
            private global::System.Data.DataColumn columnSignificant_Signs;
            
            private global::System.Data.DataColumn columnDiff_Diag;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnRecommendation;
            
            private global::System.Data.DataColumn columnDocNotes;
            
            private global::System.Data.DataColumn columnDuration_Illness;
            
            private global::System.Data.DataColumn columnIsApproved;
            
            private global::System.Data.DataColumn columnOxygen;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnDiag_HD_ID;
            
            private global::System.Data.DataColumn columnFk_Bill_ID;
            
            private global::System.Data.DataColumn columnFk_Bill_Code;
            
            private global::System.Data.DataColumn columnDetails;
            
            private global::System.Data.DataColumn columnPatient_History1;
            
            private global::System.Data.DataColumn columnDisease_History;
            
            private global::System.Data.DataColumn columnFk_Branch_ID;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnIns_Company_Name_Ar;
            
            private global::System.Data.DataColumn columnIns_Company_Name_En;
            
            private global::System.Data.DataColumn columnPlan_ID;
            
            private global::System.Data.DataColumn columnVisitBill_Code;
            
            private global::System.Data.DataColumn columnCnsltBill_code;
            
            private global::System.Data.DataColumn columnClaim_No;
            
            private global::System.Data.DataColumn columnNurseNotes;
            
            private global::System.Data.DataColumn columnReferencedTo_BillCode;
            
            private global::System.Data.DataColumn columnBill_Passed;
            
            private global::System.Data.DataColumn columnPatient_Allergics;
            
            private global::System.Data.DataColumn columnLactating;
            
            private global::System.Data.DataColumn columnPregnant;
            
            private global::System.Data.DataColumn columnHeadCircumference;
            
            private global::System.Data.DataColumn columnHemoglobin;
            
            private global::System.Data.DataColumn columnSugar;
            
            private global::System.Data.DataColumn columnCnsltBill_code1;
            
            private global::System.Data.DataColumn columnCarePlan;
            
            private global::System.Data.DataColumn columnNurseCareID;
            
            private global::System.Data.DataColumn columnNurseCareStatus;
            
            private global::System.Data.DataColumn columnNurseCareDateTime;
            
            private global::System.Data.DataColumn columnFile_Type;
            
            private global::System.Data.DataColumn columncompany_Type;
            
            private global::System.Data.DataColumn columnContract_Number;
            
            private global::System.Data.DataColumn columnIns_Class_Code;
            
            private global::System.Data.DataColumn columnIns_Company_Code;
            
            private global::System.Data.DataColumn columnCompany_Code;
            
            private global::System.Data.DataColumn columnPat_ID;
            
            private global::System.Data.DataColumn columnEmail;
            
            private global::System.Data.DataColumn columnPatient_FirstName_Ar;
            
            private global::System.Data.DataColumn columnPatient_FirstName_En;
            
            private global::System.Data.DataColumn columnWaistMeasurement;
            
            private global::System.Data.DataColumn columnPainScore;
            
            private global::System.Data.DataColumn columnIsPanicValue;
            
            private global::System.Data.DataColumn columnBillTaxPerc;
            
            private global::System.Data.DataColumn columnER_ARRIVED_TIME;
            
            private global::System.Data.DataColumn columnPatient_Alter_Code;
            
            private global::System.Data.DataColumn columnMOHNo;
            
            private global::System.Data.DataColumn columnDoctorPic;
            
            private global::System.Data.DataColumn columnSendApprovalToNaphies;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_HeaderDataTable() {
                this.TableName = "spGetTrnDiagnosis_Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_HeaderRowChangeEventHandler spGetTrnDiagnosis_HeaderRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_HeaderRowChangeEventHandler spGetTrnDiagnosis_HeaderRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_HeaderRowChangeEventHandler spGetTrnDiagnosis_HeaderRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_HeaderRowChangeEventHandler spGetTrnDiagnosis_HeaderRowDeleted;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UspGetTrnEmergency_Detail1DataTable : global::System.Data.TypedTableBase<UspGetTrnEmergency_Detail1Row> {
            
            private global::System.Data.DataColumn columnCode;
            
            private global::System.Data.DataColumn columnED_ID;
            
            private global::System.Data.DataColumn columnFk_Bill_Code;
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnPatient_Type;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnDoctorCategory;
            
            private global::System.Data.DataColumn columnDoctorCategoryEn;
            
            private global::System.Data.DataColumn columnDoctorCategoryAr;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnEntry_Date;
            
            private global::System.Data.DataColumn columnEntry_Time;
            
            private global::System.Data.DataColumn columnService_Code;
            
            private global::System.Data.DataColumn columnServiceCode;
            
            private global::System.Data.DataColumn columnServiceNameAr;
            
            private global::System.Data.DataColumn columnServiceNameEn;
            
            private global::System.Data.DataColumn columnServiceAmount;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnDiscountAmount;
            
            private global::System.Data.DataColumn columnNetAmount;
            
            private global::System.Data.DataColumn columnServiceType_Code;
            
            private global::System.Data.DataColumn columnMedicine_Detail;
            
            private global::System.Data.DataColumn columnBill_No;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnER_STATUS;
            
            private global::System.Data.DataColumn columnCHK_STATUS;
            
            private global::System.Data.DataColumn columnIsCash;
            
            private global::System.Data.DataColumn columnIsCredit;
            
            private global::System.Data.DataColumn columnServiceCode_Alternative;
            
            private global::System.Data.DataColumn columnInternalApproveStatus;
            
            private global::System.Data.DataColumn columnTooth_ID;
            
            private global::System.Data.DataColumn columnConfigDomain_Name;
            
            private global::System.Data.DataColumn columnBill_Passed;
            
            private global::System.Data.DataColumn columnSerial_No;
            
            private global::System.Data.DataColumn columnServiceCovered;
            
            private global::System.Data.DataColumn columnPat_Pack_Det_ID;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnID_Number;
            
            private global::System.Data.DataColumn columnApproved_Limit;
            
            private global::System.Data.DataColumn columnApproved_Quantity;
            
            private global::System.Data.DataColumn columndiag_Det_Code;
            
            private global::System.Data.DataColumn columnHas_ValueAddedTax;
            
            private global::System.Data.DataColumn columnRequestNo;
            
            private global::System.Data.DataColumn columntEST_STATUS;
            
            private global::System.Data.DataColumn columnTaxPerc;
            
            private global::System.Data.DataColumn columnVat4All;
            
            private global::System.Data.DataColumn columnVisit_Date;
            
            private global::System.Data.DataColumn columnNeedApproval;
            
            private global::System.Data.DataColumn columnApprovalNo;
            
            private global::System.Data.DataColumn columnSignature_Img;
            
            private global::System.Data.DataColumn columnSpecialityNameEn;
            
            private global::System.Data.DataColumn columnIns_Company_Name_En;
            
            private global::System.Data.DataColumn columnIns_Company_Name_Ar;
            
            private global::System.Data.DataColumn columnIns_Card_Number;
            
            private global::System.Data.DataColumn columnPolicy_Number;
            
            private global::System.Data.DataColumn columnFK_PlanServicesDetails_ID;
            
            private global::System.Data.DataColumn columnDermaPart_Name;
            
            private global::System.Data.DataColumn columnDentalLab_ID;
            
            private global::System.Data.DataColumn columnSendToLab;
            
            private global::System.Data.DataColumn columnReqStatus_ID;
            
            private global::System.Data.DataColumn columnStatusNameAr;
            
            private global::System.Data.DataColumn columnStatusNameEn;
            
            private global::System.Data.DataColumn columnDoctorNotes;
            
            private global::System.Data.DataColumn columnIs_Delivered;
            
            private global::System.Data.DataColumn columnDeliveryDateTime;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_dateTime;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_UserName;
            
            private global::System.Data.DataColumn columnIsInternalLab;
            
            private global::System.Data.DataColumn columnExternalLabName;
            
            private global::System.Data.DataColumn columnFk_ServiceOffers_ID;
            
            private global::System.Data.DataColumn columnUsedDermaPartsCount;
            
            private global::System.Data.DataColumn columnConsumptionsDoneFully;
            
            private global::System.Data.DataColumn columnToothChart_Img;
            
            private global::System.Data.DataColumn columnToothChart_Img_Name;
            
            private global::System.Data.DataColumn columnIA_ID;
            
            private global::System.Data.DataColumn columnFk_IAH_ID;
            
            private global::System.Data.DataColumn columnApproval_UserName;
            
            private global::System.Data.DataColumn columnServiceSpecialCode;
            
            private global::System.Data.DataColumn columnServiceSpecial_Name;
            
            private global::System.Data.DataColumn columnScientific_Name;
            
            private global::System.Data.DataColumn columnAuthorized_ID;
            
            private global::System.Data.DataColumn columnServicNoteModifiedBy;
            
            private global::System.Data.DataColumn columnServiceNaphiesCode;
            
            private global::System.Data.DataColumn columnServiceNaphies_Name;
            
            private global::System.Data.DataColumn columnAllowDoctorEditPrice;
            
            private global::System.Data.DataColumn columnChapter_Name;
            
            private global::System.Data.DataColumn columnMOHNo;
            
            private global::System.Data.DataColumn columnSendToNaphies;
            
            private global::System.Data.DataColumn columnPreAuthRef;
            
            private global::System.Data.DataColumn columnFixed_Discount;
            
            private global::System.Data.DataColumn columninternalSelect;
            
            private global::System.Data.DataColumn columnSendApprovalUserName;
            
            private global::System.Data.DataColumn columnInternalApprovalSendDatetime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UspGetTrnEmergency_Detail1DataTable() {
                this.TableName = "UspGetTrnEmergency_Detail1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event UspGetTrnEmergency_Detail1RowChangeEventHandler UspGetTrnEmergency_Detail1RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event UspGetTrnEmergency_Detail1RowChangeEventHandler UspGetTrnEmergency_Detail1RowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event UspGetTrnEmergency_Detail1RowChangeEventHandler UspGetTrnEmergency_Detail1RowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event UspGetTrnEmergency_Detail1RowChangeEventHandler UspGetTrnEmergency_Detail1RowDeleted;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnPharmacy_DetailDataTable : global::System.Data.TypedTableBase<spGetTrnPharmacy_DetailRow> {
            
            private global::System.Data.DataColumn columnCompany_Code;
            
            private global::System.Data.DataColumn columnIns_PolicyNo;
            
            private global::System.Data.DataColumn columnIns_PolicyName;
            
            private global::System.Data.DataColumn columnIns_ContractNo;
            
            private global::System.Data.DataColumn columnIns_Class_Code;
            
            private global::System.Data.DataColumn columnIns_Class_Name;
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnEntry_Date;
            
            private global::System.Data.DataColumn columnEntry_Time;
            
            private global::System.Data.DataColumn columnITM_ID;
            
            private global::System.Data.DataColumn columnItemCode;
            
            private global::System.Data.DataColumn columnItemNameAr;
            
            private global::System.Data.DataColumn columnItemNameEn;
            
            private global::System.Data.DataColumn columnItemPrice;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnDiscountAmount;
            
            private global::System.Data.DataColumn columnNetAmount;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnRequestNo;
            
            private global::System.Data.DataColumn columnPrescription;
            
            private global::System.Data.DataColumn columnASISCash;
            
            private global::System.Data.DataColumn columnIsCredit;
            
            private global::System.Data.DataColumn columnLockReq;
            
            private global::System.Data.DataColumn columnInternalApproveStatus;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnDel_Flag;
            
            private global::System.Data.DataColumn columnServiceCovered;
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnID_Number;
            
            private global::System.Data.DataColumn columnApproved_Limit;
            
            private global::System.Data.DataColumn columnIns_Company_Name_En;
            
            private global::System.Data.DataColumn columnIns_Company_Name_Ar;
            
            private global::System.Data.DataColumn columnIns_Company_Code;
            
            private global::System.Data.DataColumn columnApproved_Quantity;
            
            private global::System.Data.DataColumn columnDoctor_Signature_Img;
            
            private global::System.Data.DataColumn columnSpecialityEn;
            
            private global::System.Data.DataColumn columnSpecialityAr;
            
            private global::System.Data.DataColumn columnPrecsriptionStartDate;
            
            private global::System.Data.DataColumn columnPrecsriptionEndDate;
            
            private global::System.Data.DataColumn columnScientific_Name;
            
            private global::System.Data.DataColumn columnIns_Card_Number;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_dateTime;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_UserName;
            
            private global::System.Data.DataColumn columnNeedApproval;
            
            private global::System.Data.DataColumn columnApprovalNo;
            
            private global::System.Data.DataColumn columnDel_FromPharmacy;
            
            private global::System.Data.DataColumn columnDel_Flag1;
            
            private global::System.Data.DataColumn columnDosageForm;
            
            private global::System.Data.DataColumn columnStrengthValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_DetailDataTable() {
                this.TableName = "spGetTrnPharmacy_Detail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnPharmacy_DetailRowChangeEventHandler spGetTrnPharmacy_DetailRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnPharmacy_DetailRowChangeEventHandler spGetTrnPharmacy_DetailRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnPharmacy_DetailRowChangeEventHandler spGetTrnPharmacy_DetailRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnPharmacy_DetailRowChangeEventHandler spGetTrnPharmacy_DetailRowDeleted;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnDiagnosis_Detail1DataTable : global::System.Data.TypedTableBase<spGetTrnDiagnosis_Detail1Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_Detail1DataTable() {
                this.TableName = "spGetTrnDiagnosis_Detail1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_Detail1RowChangeEventHandler spGetTrnDiagnosis_Detail1RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_Detail1RowChangeEventHandler spGetTrnDiagnosis_Detail1RowChanged;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnICDDataDataTable : global::System.Data.TypedTableBase<spGetTrnICDDataRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnICD_Code = base.Columns["ICD_Code"];
                this.columnICD_Desc = base.Columns["ICD_Desc"];
                this.columnFk_DrDiagTmp_ID = base.Columns["Fk_DrDiagTmp_ID"];
                this.columnDrTmpICD_ID = base.Columns["DrTmpICD_ID"];
                this._columnRow_ = base.Columns["_Row_"];
                this.columnID = base.Columns["ID"];
                this.columnFk_ICD_TypeID = base.Columns["Fk_ICD_TypeID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnICD_Code = new global::System.Data.DataColumn("ICD_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD_Code);
                this.columnICD_Desc = new global::System.Data.DataColumn("ICD_Desc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD_Desc);
                this.columnFk_DrDiagTmp_ID = new global::System.Data.DataColumn("Fk_DrDiagTmp_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_DrDiagTmp_ID);
                this.columnDrTmpICD_ID = new global::System.Data.DataColumn("DrTmpICD_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrTmpICD_ID);
                this._columnRow_ = new global::System.Data.DataColumn("_Row_", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this._columnRow_);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnFk_ICD_TypeID = new global::System.Data.DataColumn("Fk_ICD_TypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_ICD_TypeID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetTrnICDDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetTrnICDDataRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spGetPatient_All_Visit_DateDataTable : global::System.Data.TypedTableBase<spGetPatient_All_Visit_DateRow> {
            
            private global::System.Data.DataColumn columnFullDate;
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnVisit_Date;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnPatient_Alter_Code;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnDoc_Alter_Code;
            
            private global::System.Data.DataColumn columnDoctorPic;
            
            private global::System.Data.DataColumn columnDoctorCategoryEn;
            
            private global::System.Data.DataColumn columnDoctorCategoryAr;
            
            private global::System.Data.DataColumn columnAppt_StartTime;
            
            private global::System.Data.DataColumn columnER_ARRIVED_TIME;
            
            private global::System.Data.DataColumn columnFk_Branch_ID;
            
            private global::System.Data.DataColumn columnPatient_History;
            
            private global::System.Data.DataColumn columnRecommendation;
            
            private global::System.Data.DataColumn columnDocNotes;
            
            private global::System.Data.DataColumn columnPatient_Age;
            
            private global::System.Data.DataColumn columnSignificant_Signs;
            
            private global::System.Data.DataColumn columnICD_Code;
            
            private global::System.Data.DataColumn columnICD_Desc;
            
            private global::System.Data.DataColumn columnBill_Passed;
            
            private global::System.Data.DataColumn columnBill_Code;
            
            private global::System.Data.DataColumn columnFile_Type;
            
            private global::System.Data.DataColumn columnDel_Flag;
            
            private global::System.Data.DataColumn columnBill_No;
            
            private global::System.Data.DataColumn columnDiag_HD_Code;
            
            private global::System.Data.DataColumn columnPatient_Mobile;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnSignificant_Signs1;
            
            private global::System.Data.DataColumn columnDisease_History;
            
            private global::System.Data.DataColumn columnNurseNotes;
            
            private global::System.Data.DataColumn columnRemarks;
            
            private global::System.Data.DataColumn columnBill_No1;
            
            private global::System.Data.DataColumn columnBillTaxPerc;
            
            private global::System.Data.DataColumn columnNaphies_DepartmentCode;
            
            private global::System.Data.DataColumn columnHT;
            
            private global::System.Data.DataColumn columnWT;
            
            private global::System.Data.DataColumn columnBP;
            
            private global::System.Data.DataColumn columnTEMPERATURE;
            
            private global::System.Data.DataColumn columnPULSE;
            
            private global::System.Data.DataColumn columnDuration_Illness;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnSignature_Img;
            
            private global::System.Data.DataColumn columnSignature_Img_Name;
            
            private global::System.Data.DataColumn columnPat_ID;
            
            private global::System.Data.DataColumn columnPAT_FILE_CLOSED;
            
            private global::System.Data.DataColumn columnNurseCareID;
            
            private global::System.Data.DataColumn columnNurseCareStatus;
            
            private global::System.Data.DataColumn columnNurseCareDateTime;
            
            private global::System.Data.DataColumn columnMOHNo;
            
            private global::System.Data.DataColumn columnID_Number;
            
            private global::System.Data.DataColumn columnSugar;
            
            private global::System.Data.DataColumn columnWaistMeasurement;
            
            private global::System.Data.DataColumn columnPatient_BirthDate;
            
            private global::System.Data.DataColumn columnCarePlan;
            
            private global::System.Data.DataColumn columnOpen_DateTime;
            
            private global::System.Data.DataColumn columnClosed_DateTime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetPatient_All_Visit_DateDataTable() {
                this.TableName = "spGetPatient_All_Visit_Date";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFullDate = base.Columns["FullDate"];
                this.columnPatient_Code = base.Columns["Patient_Code"];
                this.columnDoctorCode = base.Columns["DoctorCode"];
                this.columnVisit_Date = base.Columns["Visit_Date"];
                this.columnClinicDept_Code = base.Columns["ClinicDept_Code"];
                this.columnPatient_Name_Ar = base.Columns["Patient_Name_Ar"];
                this.columnPatient_Name_En = base.Columns["Patient_Name_En"];
                this.columnPatient_Alter_Code = base.Columns["Patient_Alter_Code"];
                this.columnClinicDept_Name_En = base.Columns["ClinicDept_Name_En"];
                this.columnClinicDept_Name_Ar = base.Columns["ClinicDept_Name_Ar"];
                this.columnDoctorNameAr = base.Columns["DoctorNameAr"];
                this.columnDoctorNameEn = base.Columns["DoctorNameEn"];
                this.columnDoc_Alter_Code = base.Columns["Doc_Alter_Code"];
                this.columnDoctorPic = base.Columns["DoctorPic"];
                this.columnDoctorCategoryEn = base.Columns["DoctorCategoryEn"];
                this.columnDoctorCategoryAr = base.Columns["DoctorCategoryAr"];
                this.columnAppt_StartTime = base.Columns["Appt_StartTime"];
                this.columnER_ARRIVED_TIME = base.Columns["ER_ARRIVED_TIME"];
                this.columnFk_Branch_ID = base.Columns["Fk_Branch_ID"];
                this.columnPatient_History = base.Columns["Patient_History"];
                this.columnRecommendation = base.Columns["Recommendation"];
                this.columnDocNotes = base.Columns["DocNotes"];
                this.columnPatient_Age = base.Columns["Patient_Age"];
                this.columnSignificant_Signs = base.Columns["Significant_Signs"];
                this.columnICD_Code = base.Columns["ICD_Code"];
                this.columnICD_Desc = base.Columns["ICD_Desc"];
                this.columnBill_Passed = base.Columns["Bill_Passed"];
                this.columnBill_Code = base.Columns["Bill_Code"];
                this.columnFile_Type = base.Columns["File_Type"];
                this.columnDel_Flag = base.Columns["Del_Flag"];
                this.columnBill_No = base.Columns["Bill_No"];
                this.columnDiag_HD_Code = base.Columns["Diag_HD_Code"];
                this.columnPatient_Mobile = base.Columns["Patient_Mobile"];
                this.columnSex = base.Columns["Sex"];
                this.columnSignificant_Signs1 = base.Columns["Significant_Signs1"];
                this.columnDisease_History = base.Columns["Disease_History"];
                this.columnNurseNotes = base.Columns["NurseNotes"];
                this.columnRemarks = base.Columns["Remarks"];
                this.columnBill_No1 = base.Columns["Bill_No1"];
                this.columnBillTaxPerc = base.Columns["BillTaxPerc"];
                this.columnNaphies_DepartmentCode = base.Columns["Naphies_DepartmentCode"];
                this.columnHT = base.Columns["HT"];
                this.columnWT = base.Columns["WT"];
                this.columnBP = base.Columns["BP"];
                this.columnTEMPERATURE = base.Columns["TEMPERATURE"];
                this.columnPULSE = base.Columns["PULSE"];
                this.columnDuration_Illness = base.Columns["Duration_Illness"];
                this.columnPatient_Age_Day = base.Columns["Patient_Age_Day"];
                this.columnPatient_Age_Month = base.Columns["Patient_Age_Month"];
                this.columnPatient_Age_Year = base.Columns["Patient_Age_Year"];
                this.columnSignature_Img = base.Columns["Signature_Img"];
                this.columnSignature_Img_Name = base.Columns["Signature_Img_Name"];
                this.columnPat_ID = base.Columns["Pat_ID"];
                this.columnPAT_FILE_CLOSED = base.Columns["PAT_FILE_CLOSED"];
                this.columnNurseCareID = base.Columns["NurseCareID"];
                this.columnNurseCareStatus = base.Columns["NurseCareStatus"];
                this.columnNurseCareDateTime = base.Columns["NurseCareDateTime"];
                this.columnMOHNo = base.Columns["MOHNo"];
                this.columnID_Number = base.Columns["ID_Number"];
                this.columnSugar = base.Columns["Sugar"];
                this.columnWaistMeasurement = base.Columns["WaistMeasurement"];
                this.columnPatient_BirthDate = base.Columns["Patient_BirthDate"];
                this.columnCarePlan = base.Columns["CarePlan"];
                this.columnOpen_DateTime = base.Columns["Open_DateTime"];
                this.columnClosed_DateTime = base.Columns["Closed_DateTime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFullDate = new global::System.Data.DataColumn("FullDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullDate);
                this.columnPatient_Code = new global::System.Data.DataColumn("Patient_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Code);
                this.columnDoctorCode = new global::System.Data.DataColumn("DoctorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCode);
                this.columnVisit_Date = new global::System.Data.DataColumn("Visit_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_Date);
                this.columnClinicDept_Code = new global::System.Data.DataColumn("ClinicDept_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Code);
                this.columnPatient_Name_Ar = new global::System.Data.DataColumn("Patient_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_Ar);
                this.columnPatient_Name_En = new global::System.Data.DataColumn("Patient_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Name_En);
                this.columnPatient_Alter_Code = new global::System.Data.DataColumn("Patient_Alter_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Alter_Code);
                this.columnClinicDept_Name_En = new global::System.Data.DataColumn("ClinicDept_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_En);
                this.columnClinicDept_Name_Ar = new global::System.Data.DataColumn("ClinicDept_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClinicDept_Name_Ar);
                this.columnDoctorNameAr = new global::System.Data.DataColumn("DoctorNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameAr);
                this.columnDoctorNameEn = new global::System.Data.DataColumn("DoctorNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNameEn);
                this.columnDoc_Alter_Code = new global::System.Data.DataColumn("Doc_Alter_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoc_Alter_Code);
                this.columnDoctorPic = new global::System.Data.DataColumn("DoctorPic", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorPic);
                this.columnDoctorCategoryEn = new global::System.Data.DataColumn("DoctorCategoryEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCategoryEn);
                this.columnDoctorCategoryAr = new global::System.Data.DataColumn("DoctorCategoryAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorCategoryAr);
                this.columnAppt_StartTime = new global::System.Data.DataColumn("Appt_StartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppt_StartTime);
                this.columnER_ARRIVED_TIME = new global::System.Data.DataColumn("ER_ARRIVED_TIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnER_ARRIVED_TIME);
                this.columnFk_Branch_ID = new global::System.Data.DataColumn("Fk_Branch_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Branch_ID);
                this.columnPatient_History = new global::System.Data.DataColumn("Patient_History", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_History);
                this.columnRecommendation = new global::System.Data.DataColumn("Recommendation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecommendation);
                this.columnDocNotes = new global::System.Data.DataColumn("DocNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocNotes);
                this.columnPatient_Age = new global::System.Data.DataColumn("Patient_Age", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age);
                this.columnSignificant_Signs = new global::System.Data.DataColumn("Significant_Signs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignificant_Signs);
                this.columnICD_Code = new global::System.Data.DataColumn("ICD_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD_Code);
                this.columnICD_Desc = new global::System.Data.DataColumn("ICD_Desc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnICD_Desc);
                this.columnBill_Passed = new global::System.Data.DataColumn("Bill_Passed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Passed);
                this.columnBill_Code = new global::System.Data.DataColumn("Bill_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Code);
                this.columnFile_Type = new global::System.Data.DataColumn("File_Type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFile_Type);
                this.columnDel_Flag = new global::System.Data.DataColumn("Del_Flag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDel_Flag);
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnPatient_Mobile = new global::System.Data.DataColumn("Patient_Mobile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Mobile);
                this.columnSex = new global::System.Data.DataColumn("Sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnSignificant_Signs1 = new global::System.Data.DataColumn("Significant_Signs1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignificant_Signs1);
                this.columnDisease_History = new global::System.Data.DataColumn("Disease_History", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisease_History);
                this.columnNurseNotes = new global::System.Data.DataColumn("NurseNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseNotes);
                this.columnRemarks = new global::System.Data.DataColumn("Remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemarks);
                this.columnBill_No1 = new global::System.Data.DataColumn("Bill_No1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No1);
                this.columnBillTaxPerc = new global::System.Data.DataColumn("BillTaxPerc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillTaxPerc);
                this.columnNaphies_DepartmentCode = new global::System.Data.DataColumn("Naphies_DepartmentCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaphies_DepartmentCode);
                this.columnHT = new global::System.Data.DataColumn("HT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHT);
                this.columnWT = new global::System.Data.DataColumn("WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWT);
                this.columnBP = new global::System.Data.DataColumn("BP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBP);
                this.columnTEMPERATURE = new global::System.Data.DataColumn("TEMPERATURE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEMPERATURE);
                this.columnPULSE = new global::System.Data.DataColumn("PULSE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPULSE);
                this.columnDuration_Illness = new global::System.Data.DataColumn("Duration_Illness", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuration_Illness);
                this.columnPatient_Age_Day = new global::System.Data.DataColumn("Patient_Age_Day", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Day);
                this.columnPatient_Age_Month = new global::System.Data.DataColumn("Patient_Age_Month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Month);
                this.columnPatient_Age_Year = new global::System.Data.DataColumn("Patient_Age_Year", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Year);
                this.columnSignature_Img = new global::System.Data.DataColumn("Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img);
                this.columnSignature_Img_Name = new global::System.Data.DataColumn("Signature_Img_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img_Name);
                this.columnPat_ID = new global::System.Data.DataColumn("Pat_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPat_ID);
                this.columnPAT_FILE_CLOSED = new global::System.Data.DataColumn("PAT_FILE_CLOSED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAT_FILE_CLOSED);
                this.columnNurseCareID = new global::System.Data.DataColumn("NurseCareID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareID);
                this.columnNurseCareStatus = new global::System.Data.DataColumn("NurseCareStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareStatus);
                this.columnNurseCareDateTime = new global::System.Data.DataColumn("NurseCareDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNurseCareDateTime);
                this.columnMOHNo = new global::System.Data.DataColumn("MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOHNo);
                this.columnID_Number = new global::System.Data.DataColumn("ID_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID_Number);
                this.columnSugar = new global::System.Data.DataColumn("Sugar", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSugar);
                this.columnWaistMeasurement = new global::System.Data.DataColumn("WaistMeasurement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaistMeasurement);
                this.columnPatient_BirthDate = new global::System.Data.DataColumn("Patient_BirthDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_BirthDate);
                this.columnCarePlan = new global::System.Data.DataColumn("CarePlan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCarePlan);
                this.columnOpen_DateTime = new global::System.Data.DataColumn("Open_DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpen_DateTime);
                this.columnClosed_DateTime = new global::System.Data.DataColumn("Closed_DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClosed_DateTime);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetPatient_All_Visit_DateRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetPatient_All_Visit_DateRow);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void spGetTrnDiagnosis_HeaderRowChangeEventHandler(object sender, spGetTrnDiagnosis_HeaderRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetTrnDiagnosis_HeaderRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnDiagnosis_HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class spGetTrnDiagnosis_HeaderRowChangeEvent : global::System.EventArgs {
            
            private spGetTrnDiagnosis_HeaderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_HeaderRowChangeEvent(spGetTrnDiagnosis_HeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_HeaderRow Row {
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void UspGetTrnEmergency_Detail1RowChangeEventHandler(object sender, UspGetTrnEmergency_Detail1RowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UspGetTrnEmergency_Detail1Row : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal UspGetTrnEmergency_Detail1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class UspGetTrnEmergency_Detail1RowChangeEvent : global::System.EventArgs {
            
            private UspGetTrnEmergency_Detail1Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UspGetTrnEmergency_Detail1RowChangeEvent(UspGetTrnEmergency_Detail1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UspGetTrnEmergency_Detail1Row Row {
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void spGetTrnPharmacy_DetailRowChangeEventHandler(object sender, spGetTrnPharmacy_DetailRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetTrnPharmacy_DetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnPharmacy_DetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class spGetTrnPharmacy_DetailRowChangeEvent : global::System.EventArgs {
            
            private spGetTrnPharmacy_DetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_DetailRowChangeEvent(spGetTrnPharmacy_DetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_DetailRow Row {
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void spGetTrnDiagnosis_Detail1RowChangeEventHandler(object sender, spGetTrnDiagnosis_Detail1RowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetTrnDiagnosis_Detail1Row : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnDiagnosis_Detail1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class spGetTrnDiagnosis_Detail1RowChangeEvent : global::System.EventArgs {
            
            private spGetTrnDiagnosis_Detail1Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_Detail1RowChangeEvent(spGetTrnDiagnosis_Detail1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_Detail1Row Row {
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
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetTrnICDDataRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnICDDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spGetPatient_All_Visit_DateRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetPatient_All_Visit_DateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}

#pragma warning restore 1591
