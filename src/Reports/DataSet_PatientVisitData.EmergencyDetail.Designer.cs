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
        public partial class UspGetTrnEmergency_Detail1DataTable : global::System.Data.TypedTableBase<UspGetTrnEmergency_Detail1Row> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnED_ID = new global::System.Data.DataColumn("ED_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnED_ID);
                this.columnFk_Bill_Code = new global::System.Data.DataColumn("Fk_Bill_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_Bill_Code);
                this.columnPatient_Code = new global::System.Data.DataColumn("Patient_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Code);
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
                this.columnEntry_Date = new global::System.Data.DataColumn("Entry_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_Date);
                this.columnEntry_Time = new global::System.Data.DataColumn("Entry_Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_Time);
                this.columnService_Code = new global::System.Data.DataColumn("Service_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService_Code);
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
                this.columnER_STATUS = new global::System.Data.DataColumn("ER_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnER_STATUS);
                this.columnCHK_STATUS = new global::System.Data.DataColumn("CHK_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHK_STATUS);
                this.columnIsCash = new global::System.Data.DataColumn("IsCash", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCash);
                this.columnIsCredit = new global::System.Data.DataColumn("IsCredit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCredit);
                this.columnServiceCode_Alternative = new global::System.Data.DataColumn("ServiceCode_Alternative", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCode_Alternative);
                this.columnInternalApproveStatus = new global::System.Data.DataColumn("InternalApproveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproveStatus);
                this.columnTooth_ID = new global::System.Data.DataColumn("Tooth_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTooth_ID);
                this.columnConfigDomain_Name = new global::System.Data.DataColumn("ConfigDomain_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigDomain_Name);
                this.columnBill_Passed = new global::System.Data.DataColumn("Bill_Passed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Passed);
                this.columnSerial_No = new global::System.Data.DataColumn("Serial_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerial_No);
                this.columnServiceCovered = new global::System.Data.DataColumn("ServiceCovered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCovered);
                this.columnPat_Pack_Det_ID = new global::System.Data.DataColumn("Pat_Pack_Det_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPat_Pack_Det_ID);
                this.columnPatient_Age_Day = new global::System.Data.DataColumn("Patient_Age_Day", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Day);
                this.columnPatient_Age_Month = new global::System.Data.DataColumn("Patient_Age_Month", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Month);
                this.columnPatient_Age_Year = new global::System.Data.DataColumn("Patient_Age_Year", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPatient_Age_Year);
                this.columnSex = new global::System.Data.DataColumn("Sex", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSex);
                this.columnID_Number = new global::System.Data.DataColumn("ID_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID_Number);
                this.columnApproved_Limit = new global::System.Data.DataColumn("Approved_Limit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproved_Limit);
                this.columnApproved_Quantity = new global::System.Data.DataColumn("Approved_Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproved_Quantity);
                this.columndiag_Det_Code = new global::System.Data.DataColumn("diag_Det_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndiag_Det_Code);
                this.columnHas_ValueAddedTax = new global::System.Data.DataColumn("Has_ValueAddedTax", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHas_ValueAddedTax);
                this.columnRequestNo = new global::System.Data.DataColumn("RequestNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestNo);
                this.columntEST_STATUS = new global::System.Data.DataColumn("tEST_STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntEST_STATUS);
                this.columnTaxPerc = new global::System.Data.DataColumn("TaxPerc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxPerc);
                this.columnVat4All = new global::System.Data.DataColumn("Vat4All", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVat4All);
                this.columnVisit_Date = new global::System.Data.DataColumn("Visit_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisit_Date);
                this.columnNeedApproval = new global::System.Data.DataColumn("NeedApproval", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeedApproval);
                this.columnApprovalNo = new global::System.Data.DataColumn("ApprovalNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalNo);
                this.columnSignature_Img = new global::System.Data.DataColumn("Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature_Img);
                this.columnSpecialityNameEn = new global::System.Data.DataColumn("SpecialityNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialityNameEn);
                this.columnIns_Company_Name_En = new global::System.Data.DataColumn("Ins_Company_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_En);
                this.columnIns_Company_Name_Ar = new global::System.Data.DataColumn("Ins_Company_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_Ar);
                this.columnIns_Card_Number = new global::System.Data.DataColumn("Ins_Card_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Card_Number);
                this.columnPolicy_Number = new global::System.Data.DataColumn("Policy_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPolicy_Number);
                this.columnFK_PlanServicesDetails_ID = new global::System.Data.DataColumn("FK_PlanServicesDetails_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_PlanServicesDetails_ID);
                this.columnDermaPart_Name = new global::System.Data.DataColumn("DermaPart_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDermaPart_Name);
                this.columnDentalLab_ID = new global::System.Data.DataColumn("DentalLab_ID", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDentalLab_ID);
                this.columnSendToLab = new global::System.Data.DataColumn("SendToLab", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendToLab);
                this.columnReqStatus_ID = new global::System.Data.DataColumn("ReqStatus_ID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReqStatus_ID);
                this.columnStatusNameAr = new global::System.Data.DataColumn("StatusNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusNameAr);
                this.columnStatusNameEn = new global::System.Data.DataColumn("StatusNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusNameEn);
                this.columnDoctorNotes = new global::System.Data.DataColumn("DoctorNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctorNotes);
                this.columnIs_Delivered = new global::System.Data.DataColumn("Is_Delivered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs_Delivered);
                this.columnDeliveryDateTime = new global::System.Data.DataColumn("DeliveryDateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDateTime);
                this.columnInternalApproval_Delivery_dateTime = new global::System.Data.DataColumn("InternalApproval_Delivery_dateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_dateTime);
                this.columnInternalApproval_Delivery_UserName = new global::System.Data.DataColumn("InternalApproval_Delivery_UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_UserName);
                this.columnIsInternalLab = new global::System.Data.DataColumn("IsInternalLab", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInternalLab);
                this.columnExternalLabName = new global::System.Data.DataColumn("ExternalLabName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalLabName);
                this.columnFk_ServiceOffers_ID = new global::System.Data.DataColumn("Fk_ServiceOffers_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFk_ServiceOffers_ID);
                this.columnUsedDermaPartsCount = new global::System.Data.DataColumn("UsedDermaPartsCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsedDermaPartsCount);
                this.columnConsumptionsDoneFully = new global::System.Data.DataColumn("ConsumptionsDoneFully", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConsumptionsDoneFully);
                this.columnToothChart_Img = new global::System.Data.DataColumn("ToothChart_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToothChart_Img);
                this.columnToothChart_Img_Name = new global::System.Data.DataColumn("ToothChart_Img_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToothChart_Img_Name);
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
                this.columnScientific_Name = new global::System.Data.DataColumn("Scientific_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScientific_Name);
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
                this.columnCode.AutoIncrement = true;
                this.columnCode.AutoIncrementSeed = -1;
                this.columnCode.AutoIncrementStep = -1;
                this.columnCode.AllowDBNull = false;
                this.columnCode.ReadOnly = true;
                this.columnED_ID.ReadOnly = true;
                this.columnED_ID.MaxLength = 50;
                this.columnPatient_Code.AllowDBNull = false;
                this.columnPatient_Code.MaxLength = 10;
                this.columnPatient_Name_Ar.MaxLength = 100;
                this.columnPatient_Name_En.MaxLength = 100;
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
                this.columnEntry_Date.AllowDBNull = false;
                this.columnEntry_Date.MaxLength = 10;
                this.columnEntry_Time.AllowDBNull = false;
                this.columnEntry_Time.MaxLength = 5;
                this.columnService_Code.AllowDBNull = false;
                this.columnService_Code.MaxLength = 10;
                this.columnServiceCode.ReadOnly = true;
                this.columnServiceCode.MaxLength = 50;
                this.columnServiceNameAr.ReadOnly = true;
                this.columnServiceNameAr.MaxLength = 100;
                this.columnServiceNameEn.ReadOnly = true;
                this.columnServiceNameEn.MaxLength = 100;
                this.columnServiceType_Code.MaxLength = 10;
                this.columnMedicine_Detail.MaxLength = 250;
                this.columnBill_No.MaxLength = 50;
                this.columnUserName.MaxLength = 50;
                this.columnIsCash.ReadOnly = true;
                this.columnIsCredit.ReadOnly = true;
                this.columnServiceCode_Alternative.MaxLength = 50;
                this.columnInternalApproveStatus.ReadOnly = true;
                this.columnInternalApproveStatus.MaxLength = 20;
                this.columnTooth_ID.AllowDBNull = false;
                this.columnTooth_ID.MaxLength = 20;
                this.columnConfigDomain_Name.MaxLength = 50;
                this.columnBill_Passed.ReadOnly = true;
                this.columnBill_Passed.MaxLength = 8;
                this.columnSerial_No.ReadOnly = true;
                this.columnSerial_No.MaxLength = 50;
                this.columnServiceCovered.ReadOnly = true;
                this.columnPat_Pack_Det_ID.ReadOnly = true;
                this.columnPat_Pack_Det_ID.MaxLength = 50;
                this.columnPatient_Age_Day.ReadOnly = true;
                this.columnPatient_Age_Month.ReadOnly = true;
                this.columnPatient_Age_Year.ReadOnly = true;
                this.columnSex.MaxLength = 1;
                this.columnID_Number.MaxLength = 20;
                this.columndiag_Det_Code.AutoIncrement = true;
                this.columndiag_Det_Code.AutoIncrementSeed = -1;
                this.columndiag_Det_Code.AutoIncrementStep = -1;
                this.columndiag_Det_Code.AllowDBNull = false;
                this.columndiag_Det_Code.ReadOnly = true;
                this.columntEST_STATUS.ReadOnly = true;
                this.columnTaxPerc.ReadOnly = true;
                this.columnVat4All.AllowDBNull = false;
                this.columnNeedApproval.ReadOnly = true;
                this.columnApprovalNo.MaxLength = 50;
                this.columnSpecialityNameEn.ReadOnly = true;
                this.columnSpecialityNameEn.MaxLength = 8000;
                this.columnIns_Company_Name_En.MaxLength = 50;
                this.columnIns_Company_Name_Ar.MaxLength = 50;
                this.columnIns_Card_Number.MaxLength = 16;
                this.columnPolicy_Number.MaxLength = 50;
                this.columnDermaPart_Name.ReadOnly = true;
                this.columnDermaPart_Name.MaxLength = 2147483647;
                this.columnDentalLab_ID.AutoIncrement = true;
                this.columnDentalLab_ID.AutoIncrementSeed = -1;
                this.columnDentalLab_ID.AutoIncrementStep = -1;
                this.columnDentalLab_ID.ReadOnly = true;
                this.columnSendToLab.ReadOnly = true;
                this.columnStatusNameAr.MaxLength = 50;
                this.columnStatusNameEn.MaxLength = 50;
                this.columnDoctorNotes.MaxLength = 4000;
                this.columnInternalApproval_Delivery_UserName.MaxLength = 50;
                this.columnIsInternalLab.ReadOnly = true;
                this.columnExternalLabName.MaxLength = 100;
                this.columnUsedDermaPartsCount.ReadOnly = true;
                this.columnToothChart_Img_Name.MaxLength = 250;
                this.columnIA_ID.AutoIncrement = true;
                this.columnIA_ID.AutoIncrementSeed = -1;
                this.columnIA_ID.AutoIncrementStep = -1;
                this.columnIA_ID.ReadOnly = true;
                this.columnApproval_UserName.MaxLength = 50;
                this.columnServiceSpecialCode.MaxLength = 50;
                this.columnServiceSpecial_Name.MaxLength = 100;
                this.columnScientific_Name.MaxLength = 1000;
                this.columnAuthorized_ID.MaxLength = 50;
                this.columnServicNoteModifiedBy.ReadOnly = true;
                this.columnServicNoteModifiedBy.MaxLength = 6;
                this.columnServiceNaphiesCode.ReadOnly = true;
                this.columnServiceNaphiesCode.MaxLength = 100;
                this.columnServiceNaphies_Name.ReadOnly = true;
                this.columnServiceNaphies_Name.MaxLength = 2147483647;
                this.columnAllowDoctorEditPrice.ReadOnly = true;
                this.columnChapter_Name.MaxLength = 2147483647;
                this.columnMOHNo.MaxLength = 20;
                this.columnPreAuthRef.MaxLength = 50;
                this.columnFixed_Discount.ReadOnly = true;
                this.columnSendApprovalUserName.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UspGetTrnEmergency_Detail1Row NewUspGetTrnEmergency_Detail1Row() {
                return ((UspGetTrnEmergency_Detail1Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UspGetTrnEmergency_Detail1Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(UspGetTrnEmergency_Detail1Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UspGetTrnEmergency_Detail1RowChanged != null)) {
                    this.UspGetTrnEmergency_Detail1RowChanged(this, new UspGetTrnEmergency_Detail1RowChangeEvent(((UspGetTrnEmergency_Detail1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UspGetTrnEmergency_Detail1RowChanging != null)) {
                    this.UspGetTrnEmergency_Detail1RowChanging(this, new UspGetTrnEmergency_Detail1RowChangeEvent(((UspGetTrnEmergency_Detail1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UspGetTrnEmergency_Detail1RowDeleted != null)) {
                    this.UspGetTrnEmergency_Detail1RowDeleted(this, new UspGetTrnEmergency_Detail1RowChangeEvent(((UspGetTrnEmergency_Detail1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UspGetTrnEmergency_Detail1RowDeleting != null)) {
                    this.UspGetTrnEmergency_Detail1RowDeleting(this, new UspGetTrnEmergency_Detail1RowChangeEvent(((UspGetTrnEmergency_Detail1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveUspGetTrnEmergency_Detail1Row(UspGetTrnEmergency_Detail1Row row) {
                this.Rows.Remove(row);
            }
        }
    }
}
