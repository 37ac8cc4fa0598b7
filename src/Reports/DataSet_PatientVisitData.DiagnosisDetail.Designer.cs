namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_PatientVisitData : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class spGetTrnDiagnosis_Detail1DataTable : global::System.Data.TypedTableBase<spGetTrnDiagnosis_Detail1Row> {
            
            private global::System.Data.DataColumn columnDiag_Det_Code;
            
            private global::System.Data.DataColumn columnDiag_Det_ID;
            
            private global::System.Data.DataColumn columnFk_Bill_Code;
            
            private global::System.Data.DataColumn columnPatient_Code;
            
            private global::System.Data.DataColumn columnPatient_Name_Ar;
            
            private global::System.Data.DataColumn columnPatient_Name_En;
            
            private global::System.Data.DataColumn columnDoctorCode;
            
            private global::System.Data.DataColumn columnDoctorNameAr;
            
            private global::System.Data.DataColumn columnDoctorNameEn;
            
            private global::System.Data.DataColumn columnClinicDept_Code;
            
            private global::System.Data.DataColumn columnClinicDept_Name_Ar;
            
            private global::System.Data.DataColumn columnClinicDept_Name_En;
            
            private global::System.Data.DataColumn columnVisit_Date;
            
            private global::System.Data.DataColumn columnVisit_Time;
            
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
            
            private global::System.Data.DataColumn columnRequestNo;
            
            private global::System.Data.DataColumn columnTEST_STATUS;
            
            private global::System.Data.DataColumn columnServiceCode_Alternative;
            
            private global::System.Data.DataColumn columnIsCash;
            
            private global::System.Data.DataColumn columnIsCredit;
            
            private global::System.Data.DataColumn columnInternalApproveStatus;
            
            private global::System.Data.DataColumn columnConfigDomain_Name;
            
            private global::System.Data.DataColumn columnBill_Passed;
            
            private global::System.Data.DataColumn columnSerial_No;
            
            private global::System.Data.DataColumn columnServiceCovered;
            
            private global::System.Data.DataColumn columnpat_Pack_Det_ID;
            
            private global::System.Data.DataColumn columnApproved_Limit;
            
            private global::System.Data.DataColumn columnApproved_Quantity;
            
            private global::System.Data.DataColumn columnTooth_ID;
            
            private global::System.Data.DataColumn columnVat4All;
            
            private global::System.Data.DataColumn columnTaxPerc;
            
            private global::System.Data.DataColumn columnHas_ValueAddedTax;
            
            private global::System.Data.DataColumn columnNeedApproval;
            
            private global::System.Data.DataColumn columnApprovalNo;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_dateTime;
            
            private global::System.Data.DataColumn columnInternalApproval_Delivery_UserName;
            
            private global::System.Data.DataColumn columnIs_Urgent;
            
            private global::System.Data.DataColumn columnFk_ServiceOffers_ID;
            
            private global::System.Data.DataColumn columnService_Code;
            
            private global::System.Data.DataColumn columnPatient_Age_Day;
            
            private global::System.Data.DataColumn columnPatient_Age_Month;
            
            private global::System.Data.DataColumn columnPatient_Age_Year;
            
            private global::System.Data.DataColumn columnSex;
            
            private global::System.Data.DataColumn columnIns_Company_Name_En;
            
            private global::System.Data.DataColumn columnIns_Company_Name_Ar;
            
            private global::System.Data.DataColumn columnIns_Card_Number;
            
            private global::System.Data.DataColumn columnSpecialityNameEn;
            
            private global::System.Data.DataColumn columnSignature_Img;
            
            private global::System.Data.DataColumn columnConsumptionsDoneFully;
            
            private global::System.Data.DataColumn columnIA_ID;
            
            private global::System.Data.DataColumn columnFk_IAH_ID;
            
            private global::System.Data.DataColumn columnApproval_UserName;
            
            private global::System.Data.DataColumn columnServiceSpecialCode;
            
            private global::System.Data.DataColumn columnServiceSpecial_Name;
            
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

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_Detail1RowChangeEventHandler spGetTrnDiagnosis_Detail1RowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event spGetTrnDiagnosis_Detail1RowChangeEventHandler spGetTrnDiagnosis_Detail1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddspGetTrnDiagnosis_Detail1Row(spGetTrnDiagnosis_Detail1Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_Detail1Row AddspGetTrnDiagnosis_Detail1Row(string Diag_Det_ID, decimal Fk_Bill_Code, string Patient_Code, string Patient_Name_Ar, string Patient_Name_En, string DoctorCode, string DoctorNameAr, string DoctorNameEn, string ClinicDept_Code, string ClinicDept_Name_Ar, string ClinicDept_Name_En, System.DateTime Visit_Date, System.TimeSpan Visit_Time, string ServiceCode, string ServiceNameAr, string ServiceNameEn, decimal ServiceAmount, int Quantity, decimal DiscountAmount, decimal NetAmount, string ServiceType_Code, string Medicine_Detail, string Bill_No, string UserName, decimal RequestNo, bool TEST_STATUS, string ServiceCode_Alternative, bool IsCash, bool IsCredit, string InternalApproveStatus, string ConfigDomain_Name, string Bill_Passed, string Serial_No, bool ServiceCovered, string pat_Pack_Det_ID, decimal Approved_Limit, decimal Approved_Quantity, string Tooth_ID, bool Vat4All, decimal TaxPerc, bool Has_ValueAddedTax, bool NeedApproval, string ApprovalNo, System.DateTime InternalApproval_Delivery_dateTime, string InternalApproval_Delivery_UserName, bool Is_Urgent, long Fk_ServiceOffers_ID, string Service_Code, int Patient_Age_Day, int Patient_Age_Month, int Patient_Age_Year, string Sex, string Ins_Company_Name_En, string Ins_Company_Name_Ar, string Ins_Card_Number, string SpecialityNameEn, byte[] Signature_Img, bool ConsumptionsDoneFully, decimal Fk_IAH_ID, string Approval_UserName, string ServiceSpecialCode, string ServiceSpecial_Name, string Authorized_ID, string ServicNoteModifiedBy, string ServiceNaphiesCode, string ServiceNaphies_Name, bool AllowDoctorEditPrice, string Chapter_Name, string MOHNo, bool SendToNaphies, string PreAuthRef, bool Fixed_Discount, bool internalSelect, string SendApprovalUserName, System.DateTime InternalApprovalSendDatetime) {
                spGetTrnDiagnosis_Detail1Row rowspGetTrnDiagnosis_Detail1Row = ((spGetTrnDiagnosis_Detail1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Diag_Det_ID,
                        Fk_Bill_Code,
                        Patient_Code,
                        Patient_Name_Ar,
                        Patient_Name_En,
                        DoctorCode,
                        DoctorNameAr,
                        DoctorNameEn,
                        ClinicDept_Code,
                        ClinicDept_Name_Ar,
                        ClinicDept_Name_En,
                        Visit_Date,
                        Visit_Time,
                        ServiceCode,
                        ServiceNameAr,
                        ServiceNameEn,
                        ServiceAmount,
                        Quantity,
                        DiscountAmount,
                        NetAmount,
                        ServiceType_Code,
                        Medicine_Detail,
                        Bill_No,
                        UserName,
                        RequestNo,
                        TEST_STATUS,
                        ServiceCode_Alternative,
                        IsCash,
                        IsCredit,
                        InternalApproveStatus,
                        ConfigDomain_Name,
                        Bill_Passed,
                        Serial_No,
                        ServiceCovered,
                        pat_Pack_Det_ID,
                        Approved_Limit,
                        Approved_Quantity,
                        Tooth_ID,
                        Vat4All,
                        TaxPerc,
                        Has_ValueAddedTax,
                        NeedApproval,
                        ApprovalNo,
                        InternalApproval_Delivery_dateTime,
                        InternalApproval_Delivery_UserName,
                        Is_Urgent,
                        Fk_ServiceOffers_ID,
                        Service_Code,
                        Patient_Age_Day,
                        Patient_Age_Month,
                        Patient_Age_Year,
                        Sex,
                        Ins_Company_Name_En,
                        Ins_Company_Name_Ar,
                        Ins_Card_Number,
                        SpecialityNameEn,
                        Signature_Img,
                        ConsumptionsDoneFully,
                        null,
                        Fk_IAH_ID,
                        Approval_UserName,
                        ServiceSpecialCode,
                        ServiceSpecial_Name,
                        Authorized_ID,
                        ServicNoteModifiedBy,
                        ServiceNaphiesCode,
                        ServiceNaphies_Name,
                        AllowDoctorEditPrice,
                        Chapter_Name,
                        MOHNo,
                        SendToNaphies,
                        PreAuthRef,
                        Fixed_Discount,
                        internalSelect,
                        SendApprovalUserName,
                        InternalApprovalSendDatetime};
                rowspGetTrnDiagnosis_Detail1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowspGetTrnDiagnosis_Detail1Row);
                return rowspGetTrnDiagnosis_Detail1Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                spGetTrnDiagnosis_Detail1DataTable cln = ((spGetTrnDiagnosis_Detail1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spGetTrnDiagnosis_Detail1DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDiag_Det_Code = base.Columns["Diag_Det_Code"];
                this.columnDiag_Det_ID = base.Columns["Diag_Det_ID"];
                this.columnFk_Bill_Code = base.Columns["Fk_Bill_Code"];
                this.columnPatient_Code = base.Columns["Patient_Code"];
                this.columnPatient_Name_Ar = base.Columns["Patient_Name_Ar"];
                this.columnPatient_Name_En = base.Columns["Patient_Name_En"];
                this.columnDoctorCode = base.Columns["DoctorCode"];
                this.columnDoctorNameAr = base.Columns["DoctorNameAr"];
                this.columnDoctorNameEn = base.Columns["DoctorNameEn"];
                this.columnClinicDept_Code = base.Columns["ClinicDept_Code"];
                this.columnClinicDept_Name_Ar = base.Columns["ClinicDept_Name_Ar"];
                this.columnClinicDept_Name_En = base.Columns["ClinicDept_Name_En"];
                this.columnVisit_Date = base.Columns["Visit_Date"];
                this.columnVisit_Time = base.Columns["Visit_Time"];
                this.columnServiceCode = base.Columns["ServiceCode"];
                this.columnServiceNameAr = base.Columns["ServiceNameAr"];
                this.columnServiceNameEn = base.Columns["ServiceNameEn"];
                this.columnServiceAmount = base.Columns["ServiceAmount"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnDiscountAmount = base.Columns["DiscountAmount"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnServiceType_Code = base.Columns["ServiceType_Code"];
                this.columnMedicine_Detail = base.Columns["Medicine_Detail"];
                this.columnBill_No = base.Columns["Bill_No"];
                this.columnUserName = base.Columns["UserName"];
                this.columnRequestNo = base.Columns["RequestNo"];
                this.columnTEST_STATUS = base.Columns["TEST_STATUS"];
                this.columnServiceCode_Alternative = base.Columns["ServiceCode_Alternative"];
                this.columnIsCash = base.Columns["IsCash"];
                this.columnIsCredit = base.Columns["IsCredit"];
                this.columnInternalApproveStatus = base.Columns["InternalApproveStatus"];
                this.columnConfigDomain_Name = base.Columns["ConfigDomain_Name"];
                this.columnBill_Passed = base.Columns["Bill_Passed"];
                this.columnSerial_No = base.Columns["Serial_No"];
                this.columnServiceCovered = base.Columns["ServiceCovered"];
                this.columnpat_Pack_Det_ID = base.Columns["pat_Pack_Det_ID"];
                this.columnApproved_Limit = base.Columns["Approved_Limit"];
                this.columnApproved_Quantity = base.Columns["Approved_Quantity"];
                this.columnTooth_ID = base.Columns["Tooth_ID"];
                this.columnVat4All = base.Columns["Vat4All"];
                this.columnTaxPerc = base.Columns["TaxPerc"];
                this.columnHas_ValueAddedTax = base.Columns["Has_ValueAddedTax"];
                this.columnNeedApproval = base.Columns["NeedApproval"];
                this.columnApprovalNo = base.Columns["ApprovalNo"];
                this.columnInternalApproval_Delivery_dateTime = base.Columns["InternalApproval_Delivery_dateTime"];
                this.columnInternalApproval_Delivery_UserName = base.Columns["InternalApproval_Delivery_UserName"];
                this.columnIs_Urgent = base.Columns["Is_Urgent"];
                this.columnFk_ServiceOffers_ID = base.Columns["Fk_ServiceOffers_ID"];
                this.columnService_Code = base.Columns["Service_Code"];
                this.columnPatient_Age_Day = base.Columns["Patient_Age_Day"];
                this.columnPatient_Age_Month = base.Columns["Patient_Age_Month"];
                this.columnPatient_Age_Year = base.Columns["Patient_Age_Year"];
                this.columnSex = base.Columns["Sex"];
                this.columnIns_Company_Name_En = base.Columns["Ins_Company_Name_En"];
                this.columnIns_Company_Name_Ar = base.Columns["Ins_Company_Name_Ar"];
                this.columnIns_Card_Number = base.Columns["Ins_Card_Number"];
                this.columnSpecialityNameEn = base.Columns["SpecialityNameEn"];
                this.columnSignature_Img = base.Columns["Signature_Img"];
                this.columnConsumptionsDoneFully = base.Columns["ConsumptionsDoneFully"];
                this.columnIA_ID = base.Columns["IA_ID"];
                this.columnFk_IAH_ID = base.Columns["Fk_IAH_ID"];
                this.columnApproval_UserName = base.Columns["Approval_UserName"];
                this.columnServiceSpecialCode = base.Columns["ServiceSpecialCode"];
                this.columnServiceSpecial_Name = base.Columns["ServiceSpecial_Name"];
                this.columnAuthorized_ID = base.Columns["Authorized_ID"];
                this.columnServicNoteModifiedBy = base.Columns["ServicNoteModifiedBy"];
                this.columnServiceNaphiesCode = base.Columns["ServiceNaphiesCode"];
                this.columnServiceNaphies_Name = base.Columns["ServiceNaphies_Name"];
                this.columnAllowDoctorEditPrice = base.Columns["AllowDoctorEditPrice"];
                this.columnChapter_Name = base.Columns["Chapter_Name"];
                this.columnMOHNo = base.Columns["MOHNo"];
                this.columnSendToNaphies = base.Columns["SendToNaphies"];
                this.columnPreAuthRef = base.Columns["PreAuthRef"];
                this.columnFixed_Discount = base.Columns["Fixed_Discount"];
                this.columninternalSelect = base.Columns["internalSelect"];
                this.columnSendApprovalUserName = base.Columns["SendApprovalUserName"];
                this.columnInternalApprovalSendDatetime = base.Columns["InternalApprovalSendDatetime"];
            }
        }
    }
}
