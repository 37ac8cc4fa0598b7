namespace MitaRen.Reports {
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_PatientVisitData : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnDiagnosis_Detail1DataTable : global::System.Data.TypedTableBase<spGetTrnDiagnosis_Detail1Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDiag_Det_Code = new global::System.Data.DataColumn("Diag_Det_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_Det_Code);
                this.columnDiag_Det_ID = new global::System.Data.DataColumn("Diag_Det_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_Det_ID);
                this.columnFk_Bill_Code = new global::System.Data.DataColumn("Fk_Bill_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Bill_Code);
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
                this.columnServiceCode = new global::System.Data.DataColumn("ServiceCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCode);
                this.columnServiceNameAr = new global::System.Data.DataColumn("ServiceNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNameAr);
                this.columnServiceNameEn = new global::System.Data.DataColumn("ServiceNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNameEn);
                this.columnServiceAmount = new global::System.Data.DataColumn("ServiceAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceAmount);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnDiscountAmount = new global::System.Data.DataColumn("DiscountAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountAmount);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnServiceType_Code = new global::System.Data.DataColumn("ServiceType_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceType_Code);
                this.columnMedicine_Detail = new global::System.Data.DataColumn("Medicine_Detail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMedicine_Detail);
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnRequestNo = new global::System.Data.DataColumn("RequestNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestNo);
                this.columnTEST_STATUS = new global::System.Data.DataColumn("TEST_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEST_STATUS);
                this.columnServiceCode_Alternative = new global::System.Data.DataColumn("ServiceCode_Alternative", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCode_Alternative);
                this.columnIsCash = new global::System.Data.DataColumn("IsCash", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCash);
                this.columnIsCredit = new global::System.Data.DataColumn("IsCredit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCredit);
                this.columnInternalApproveStatus = new global::System.Data.DataColumn("InternalApproveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproveStatus);
                this.columnConfigDomain_Name = new global::System.Data.DataColumn("ConfigDomain_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigDomain_Name);
                this.columnBill_Passed = new global::System.Data.DataColumn("Bill_Passed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Passed);
                this.columnSerial_No = new global::System.Data.DataColumn("Serial_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerial_No);
                this.columnServiceCovered = new global::System.Data.DataColumn("ServiceCovered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCovered);
                this.columnpat_Pack_Det_ID = new global::System.Data.DataColumn("pat_Pack_Det_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpat_Pack_Det_ID);
                this.columnApproved_Limit = new global::System.Data.DataColumn("Approved_Limit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproved_Limit);
                this.columnApproved_Quantity = new global::System.Data.DataColumn("Approved_Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproved_Quantity);
                this.columnTooth_ID = new global::System.Data.DataColumn("Tooth_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTooth_ID);
                this.columnVat4All = new global::System.Data.DataColumn("Vat4All", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVat4All);
                this.columnTaxPerc = new global::System.Data.DataColumn("TaxPerc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxPerc);
                this.columnHas_ValueAddedTax = new global::System.Data.DataColumn("Has_ValueAddedTax", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHas_ValueAddedTax);
                this.columnNeedApproval = new global::System.Data.DataColumn("NeedApproval", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeedApproval);
                this.columnApprovalNo = new global::System.Data.DataColumn("ApprovalNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalNo);
                this.columnInternalApproval_Delivery_dateTime = new global::System.Data.DataColumn("InternalApproval_Delivery_dateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_dateTime);
                this.columnInternalApproval_Delivery_UserName = new global::System.Data.DataColumn("InternalApproval_Delivery_UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_UserName);
                this.columnIs_Urgent = new global::System.Data.DataColumn("Is_Urgent", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs_Urgent);
                this.columnFk_ServiceOffers_ID = new global::System.Data.DataColumn("Fk_ServiceOffers_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_ServiceOffers_ID);
                this.columnService_Code = new global::System.Data.DataColumn("Service_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService_Code);
                this.columnPatient_Age_Day = new global::System.Data.DataColumn("Patient_Age_Day", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Day);
                this.columnPatient_Age_Month = new global::System.Data.DataColumn("Patient_Age_Month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Month);
                this.columnPatient_Age_Year = new global::System.Data.DataColumn("Patient_Age_Year", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Year);
                this.columnSex = new global::System.Data.DataColumn("Sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnIns_Company_Name_En = new global::System.Data.DataColumn("Ins_Company_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_En);
                this.columnIns_Company_Name_Ar = new global::System.Data.DataColumn("Ins_Company_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_Ar);
                this.columnIns_Card_Number = new global::System.Data.DataColumn("Ins_Card_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Card_Number);
                this.columnSpecialityNameEn = new global::System.Data.DataColumn("SpecialityNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialityNameEn);
                this.columnSignature_Img = new global::System.Data.DataColumn("Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img);
                this.columnConsumptionsDoneFully = new global::System.Data.DataColumn("ConsumptionsDoneFully", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConsumptionsDoneFully);
                this.columnIA_ID = new global::System.Data.DataColumn("IA_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIA_ID);
                this.columnFk_IAH_ID = new global::System.Data.DataColumn("Fk_IAH_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_IAH_ID);
                this.columnApproval_UserName = new global::System.Data.DataColumn("Approval_UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproval_UserName);
                this.columnServiceSpecialCode = new global::System.Data.DataColumn("ServiceSpecialCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceSpecialCode);
                this.columnServiceSpecial_Name = new global::System.Data.DataColumn("ServiceSpecial_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceSpecial_Name);
                this.columnAuthorized_ID = new global::System.Data.DataColumn("Authorized_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorized_ID);
                this.columnServicNoteModifiedBy = new global::System.Data.DataColumn("ServicNoteModifiedBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServicNoteModifiedBy);
                this.columnServiceNaphiesCode = new global::System.Data.DataColumn("ServiceNaphiesCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNaphiesCode);
                this.columnServiceNaphies_Name = new global::System.Data.DataColumn("ServiceNaphies_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceNaphies_Name);
                this.columnAllowDoctorEditPrice = new global::System.Data.DataColumn("AllowDoctorEditPrice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowDoctorEditPrice);
                this.columnChapter_Name = new global::System.Data.DataColumn("Chapter_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChapter_Name);
                this.columnMOHNo = new global::System.Data.DataColumn("MOHNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOHNo);
                this.columnSendToNaphies = new global::System.Data.DataColumn("SendToNaphies", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendToNaphies);
                this.columnPreAuthRef = new global::System.Data.DataColumn("PreAuthRef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreAuthRef);
                this.columnFixed_Discount = new global::System.Data.DataColumn("Fixed_Discount", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFixed_Discount);
                this.columninternalSelect = new global::System.Data.DataColumn("internalSelect", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninternalSelect);
                this.columnSendApprovalUserName = new global::System.Data.DataColumn("SendApprovalUserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendApprovalUserName);
                this.columnInternalApprovalSendDatetime = new global::System.Data.DataColumn("InternalApprovalSendDatetime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApprovalSendDatetime);
                this.columnDiag_Det_Code.AutoIncrement = true;
                this.columnDiag_Det_Code.AutoIncrementSeed = -1;
                this.columnDiag_Det_Code.AutoIncrementStep = -1;
                this.columnDiag_Det_Code.AllowDBNull = false;
                this.columnDiag_Det_Code.ReadOnly = true;
                this.columnDiag_Det_ID.ReadOnly = true;
                this.columnDiag_Det_ID.MaxLength = 50;
                this.columnPatient_Code.AllowDBNull = false;
                this.columnPatient_Code.MaxLength = 10;
                this.columnPatient_Name_Ar.MaxLength = 203;
                this.columnPatient_Name_En.MaxLength = 203;
                this.columnDoctorCode.AllowDBNull = false;
                this.columnDoctorCode.MaxLength = 10;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnClinicDept_Code.AllowDBNull = false;
                this.columnClinicDept_Code.MaxLength = 10;
                this.columnClinicDept_Name_Ar.MaxLength = 50;
                this.columnClinicDept_Name_En.MaxLength = 50;
                this.columnServiceCode.ReadOnly = true;
                this.columnServiceCode.MaxLength = 50;
                this.columnServiceNameAr.ReadOnly = true;
                this.columnServiceNameAr.MaxLength = 100;
                this.columnServiceNameEn.ReadOnly = true;
                this.columnServiceNameEn.MaxLength = 100;
                this.columnServiceType_Code.MaxLength = 10;
                this.columnMedicine_Detail.MaxLength = 250;
                this.columnBill_No.AllowDBNull = false;
                this.columnBill_No.MaxLength = 50;
                this.columnUserName.MaxLength = 50;
                this.columnServiceCode_Alternative.MaxLength = 50;
                this.columnIsCash.ReadOnly = true;
                this.columnIsCredit.ReadOnly = true;
                this.columnInternalApproveStatus.ReadOnly = true;
                this.columnInternalApproveStatus.MaxLength = 20;
                this.columnConfigDomain_Name.MaxLength = 50;
                this.columnBill_Passed.ReadOnly = true;
                this.columnBill_Passed.MaxLength = 8;
                this.columnSerial_No.ReadOnly = true;
                this.columnSerial_No.MaxLength = 50;
                this.columnServiceCovered.ReadOnly = true;
                this.columnpat_Pack_Det_ID.ReadOnly = true;
                this.columnpat_Pack_Det_ID.MaxLength = 50;
                this.columnTooth_ID.ReadOnly = true;
                this.columnTooth_ID.MaxLength = 1;
                this.columnVat4All.AllowDBNull = false;
                this.columnTaxPerc.ReadOnly = true;
                this.columnNeedApproval.ReadOnly = true;
                this.columnApprovalNo.MaxLength = 50;
                this.columnInternalApproval_Delivery_UserName.MaxLength = 50;
                this.columnIs_Urgent.ReadOnly = true;
                this.columnService_Code.AllowDBNull = false;
                this.columnService_Code.MaxLength = 10;
                this.columnPatient_Age_Day.ReadOnly = true;
                this.columnPatient_Age_Month.ReadOnly = true;
                this.columnPatient_Age_Year.ReadOnly = true;
                this.columnSex.MaxLength = 1;
                this.columnIns_Company_Name_En.MaxLength = 50;
                this.columnIns_Company_Name_Ar.MaxLength = 50;
                this.columnIns_Card_Number.MaxLength = 16;
                this.columnSpecialityNameEn.ReadOnly = true;
                this.columnSpecialityNameEn.MaxLength = 8000;
                this.columnIA_ID.AutoIncrement = true;
                this.columnIA_ID.AutoIncrementSeed = -1;
                this.columnIA_ID.AutoIncrementStep = -1;
                this.columnIA_ID.ReadOnly = true;
                this.columnApproval_UserName.MaxLength = 50;
                this.columnServiceSpecialCode.MaxLength = 50;
                this.columnServiceSpecial_Name.MaxLength = 100;
                this.columnAuthorized_ID.MaxLength = 50;
                this.columnServicNoteModifiedBy.ReadOnly = true;
                this.columnServicNoteModifiedBy.MaxLength = 6;
                this.columnServiceNaphiesCode.ReadOnly = true;
                this.columnServiceNaphiesCode.MaxLength = 100;
                this.columnServiceNaphies_Name.ReadOnly = true;
                this.columnServiceNaphies_Name.MaxLength = 2147483647;
                this.columnAllowDoctorEditPrice.AllowDBNull = false;
                this.columnChapter_Name.MaxLength = 2147483647;
                this.columnMOHNo.MaxLength = 20;
                this.columnPreAuthRef.MaxLength = 50;
                this.columnFixed_Discount.ReadOnly = true;
                this.columnSendApprovalUserName.MaxLength = 50;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnDiagnosis_Detail1Row NewspGetTrnDiagnosis_Detail1Row() {
                return ((spGetTrnDiagnosis_Detail1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetTrnDiagnosis_Detail1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetTrnDiagnosis_Detail1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.spGetTrnDiagnosis_Detail1RowChanged != null)) {
                    this.spGetTrnDiagnosis_Detail1RowChanged(this, new spGetTrnDiagnosis_Detail1RowChangeEvent(((spGetTrnDiagnosis_Detail1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.spGetTrnDiagnosis_Detail1RowChanging != null)) {
                    this.spGetTrnDiagnosis_Detail1RowChanging(this, new spGetTrnDiagnosis_Detail1RowChangeEvent(((spGetTrnDiagnosis_Detail1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.spGetTrnDiagnosis_Detail1RowDeleted != null)) {
                    this.spGetTrnDiagnosis_Detail1RowDeleted(this, new spGetTrnDiagnosis_Detail1RowChangeEvent(((spGetTrnDiagnosis_Detail1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.spGetTrnDiagnosis_Detail1RowDeleting != null)) {
                    this.spGetTrnDiagnosis_Detail1RowDeleting(this, new spGetTrnDiagnosis_Detail1RowChangeEvent(((spGetTrnDiagnosis_Detail1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovespGetTrnDiagnosis_Detail1Row(spGetTrnDiagnosis_Detail1Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSet_PatientVisitData ds = new DataSet_PatientVisitData();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "spGetTrnDiagnosis_Detail1DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class spGetTrnICDDataDataTable : global::System.Data.TypedTableBase<spGetTrnICDDataRow> {
            
            private global::System.Data.DataColumn columnICD_Code;
            
            private global::System.Data.DataColumn columnICD_Desc;
            
            private global::System.Data.DataColumn columnFk_DrDiagTmp_ID;
            
            private global::System.Data.DataColumn columnDrTmpICD_ID;
            
            private global::System.Data.DataColumn _columnRow_;
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnFk_ICD_TypeID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnICDDataDataTable() {
                this.TableName = "spGetTrnICDData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal spGetTrnICDDataDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected spGetTrnICDDataDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ICD_CodeColumn {
                get {
                    return this.columnICD_Code;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ICD_DescColumn {
                get {
                    return this.columnICD_Desc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn Fk_DrDiagTmp_IDColumn {
                get {
                    return this.columnFk_DrDiagTmp_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn DrTmpICD_IDColumn {
                get {
                    return this.columnDrTmpICD_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn _Row_Column {
                get {
                    return this._columnRow_;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
        }
    }
}

#pragma warning restore 1591
