namespace MitaRen.Reports {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSet_PatientVisitData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class spGetTrnPharmacy_DetailDataTable : global::System.Data.TypedTableBase<spGetTrnPharmacy_DetailRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_DetailRow AddspGetTrnPharmacy_DetailRow(string Company_Code, string Ins_PolicyNo, string Ins_PolicyName, decimal Ins_ContractNo, string Ins_Class_Code, string Ins_Class_Name, string Patient_Code, string Patient_Name_Ar, string Patient_Name_En, string DoctorCode, string DoctorNameAr, string DoctorNameEn, string ClinicDept_Code, string ClinicDept_Name_Ar, string ClinicDept_Name_En, System.DateTime Entry_Date, string Entry_Time, string ITM_ID, string ItemCode, string ItemNameAr, string ItemNameEn, decimal ItemPrice, decimal Quantity, decimal DiscountAmount, decimal NetAmount, string UserName, decimal RequestNo, string Prescription, bool ASISCash, bool IsCredit, decimal LockReq, string InternalApproveStatus, int Status, bool Del_Flag, bool ServiceCovered, string ID, int Patient_Age_Day, int Patient_Age_Month, int Patient_Age_Year, string Sex, string ID_Number, decimal Approved_Limit, string Ins_Company_Name_En, string Ins_Company_Name_Ar, string Ins_Company_Code, decimal Approved_Quantity, byte[] Doctor_Signature_Img, string SpecialityEn, string SpecialityAr, System.DateTime PrecsriptionStartDate, System.DateTime PrecsriptionEndDate, string Scientific_Name, string Ins_Card_Number, decimal Diag_HD_Code, System.DateTime InternalApproval_Delivery_dateTime, string InternalApproval_Delivery_UserName, bool NeedApproval, string ApprovalNo, bool Del_FromPharmacy, bool Del_Flag1, string DosageForm, string StrengthValue) {
                spGetTrnPharmacy_DetailRow rowspGetTrnPharmacy_DetailRow = ((spGetTrnPharmacy_DetailRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Company_Code,
                        Ins_PolicyNo,
                        Ins_PolicyName,
                        Ins_ContractNo,
                        Ins_Class_Code,
                        Ins_Class_Name,
                        Patient_Code,
                        Patient_Name_Ar,
                        Patient_Name_En,
                        DoctorCode,
                        DoctorNameAr,
                        DoctorNameEn,
                        ClinicDept_Code,
                        ClinicDept_Name_Ar,
                        ClinicDept_Name_En,
                        Entry_Date,
                        Entry_Time,
                        ITM_ID,
                        ItemCode,
                        ItemNameAr,
                        ItemNameEn,
                        ItemPrice,
                        Quantity,
                        DiscountAmount,
                        NetAmount,
                        UserName,
                        RequestNo,
                        Prescription,
                        ASISCash,
                        IsCredit,
                        LockReq,
                        InternalApproveStatus,
                        Status,
                        Del_Flag,
                        ServiceCovered,
                        ID,
                        Patient_Age_Day,
                        Patient_Age_Month,
                        Patient_Age_Year,
                        Sex,
                        ID_Number,
                        Approved_Limit,
                        Ins_Company_Name_En,
                        Ins_Company_Name_Ar,
                        Ins_Company_Code,
                        Approved_Quantity,
                        Doctor_Signature_Img,
                        SpecialityEn,
                        SpecialityAr,
                        PrecsriptionStartDate,
                        PrecsriptionEndDate,
                        Scientific_Name,
                        Ins_Card_Number,
                        Diag_HD_Code,
                        InternalApproval_Delivery_dateTime,
                        InternalApproval_Delivery_UserName,
                        NeedApproval,
                        ApprovalNo,
                        Del_FromPharmacy,
                        Del_Flag1,
                        DosageForm,
                        StrengthValue};
                rowspGetTrnPharmacy_DetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowspGetTrnPharmacy_DetailRow);
                return rowspGetTrnPharmacy_DetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                spGetTrnPharmacy_DetailDataTable cln = ((spGetTrnPharmacy_DetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spGetTrnPharmacy_DetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCompany_Code = base.Columns["Company_Code"];
                this.columnIns_PolicyNo = base.Columns["Ins_PolicyNo"];
                this.columnIns_PolicyName = base.Columns["Ins_PolicyName"];
                this.columnIns_ContractNo = base.Columns["Ins_ContractNo"];
                this.columnIns_Class_Code = base.Columns["Ins_Class_Code"];
                this.columnIns_Class_Name = base.Columns["Ins_Class_Name"];
                this.columnPatient_Code = base.Columns["Patient_Code"];
                this.columnPatient_Name_Ar = base.Columns["Patient_Name_Ar"];
                this.columnPatient_Name_En = base.Columns["Patient_Name_En"];
                this.columnDoctorCode = base.Columns["DoctorCode"];
                this.columnDoctorNameAr = base.Columns["DoctorNameAr"];
                this.columnDoctorNameEn = base.Columns["DoctorNameEn"];
                this.columnClinicDept_Code = base.Columns["ClinicDept_Code"];
                this.columnClinicDept_Name_Ar = base.Columns["ClinicDept_Name_Ar"];
                this.columnClinicDept_Name_En = base.Columns["ClinicDept_Name_En"];
                this.columnEntry_Date = base.Columns["Entry_Date"];
                this.columnEntry_Time = base.Columns["Entry_Time"];
                this.columnITM_ID = base.Columns["ITM_ID"];
                this.columnItemCode = base.Columns["ItemCode"];
                this.columnItemNameAr = base.Columns["ItemNameAr"];
                this.columnItemNameEn = base.Columns["ItemNameEn"];
                this.columnItemPrice = base.Columns["ItemPrice"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnDiscountAmount = base.Columns["DiscountAmount"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnUserName = base.Columns["UserName"];
                this.columnRequestNo = base.Columns["RequestNo"];
                this.columnPrescription = base.Columns["Prescription"];
                this.columnASISCash = base.Columns["ASISCash"];
                this.columnIsCredit = base.Columns["IsCredit"];
                this.columnLockReq = base.Columns["LockReq"];
                this.columnInternalApproveStatus = base.Columns["InternalApproveStatus"];
                this.columnStatus = base.Columns["Status"];
                this.columnDel_Flag = base.Columns["Del_Flag"];
                this.columnServiceCovered = base.Columns["ServiceCovered"];
                this.columnID = base.Columns["ID"];
                this.columnPatient_Age_Day = base.Columns["Patient_Age_Day"];
                this.columnPatient_Age_Month = base.Columns["Patient_Age_Month"];
                this.columnPatient_Age_Year = base.Columns["Patient_Age_Year"];
                this.columnSex = base.Columns["Sex"];
                this.columnID_Number = base.Columns["ID_Number"];
                this.columnApproved_Limit = base.Columns["Approved_Limit"];
                this.columnIns_Company_Name_En = base.Columns["Ins_Company_Name_En"];
                this.columnIns_Company_Name_Ar = base.Columns["Ins_Company_Name_Ar"];
                this.columnIns_Company_Code = base.Columns["Ins_Company_Code"];
                this.columnApproved_Quantity = base.Columns["Approved_Quantity"];
                this.columnDoctor_Signature_Img = base.Columns["Doctor_Signature_Img"];
                this.columnSpecialityEn = base.Columns["SpecialityEn"];
                this.columnSpecialityAr = base.Columns["SpecialityAr"];
                this.columnPrecsriptionStartDate = base.Columns["PrecsriptionStartDate"];
                this.columnPrecsriptionEndDate = base.Columns["PrecsriptionEndDate"];
                this.columnScientific_Name = base.Columns["Scientific_Name"];
                this.columnIns_Card_Number = base.Columns["Ins_Card_Number"];
                this.columnDiag_HD_Code = base.Columns["Diag_HD_Code"];
                this.columnInternalApproval_Delivery_dateTime = base.Columns["InternalApproval_Delivery_dateTime"];
                this.columnInternalApproval_Delivery_UserName = base.Columns["InternalApproval_Delivery_UserName"];
                this.columnNeedApproval = base.Columns["NeedApproval"];
                this.columnApprovalNo = base.Columns["ApprovalNo"];
                this.columnDel_FromPharmacy = base.Columns["Del_FromPharmacy"];
                this.columnDel_Flag1 = base.Columns["Del_Flag1"];
                this.columnDosageForm = base.Columns["DosageForm"];
                this.columnStrengthValue = base.Columns["StrengthValue"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCompany_Code = new global::System.Data.DataColumn("Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany_Code);
                this.columnIns_PolicyNo = new global::System.Data.DataColumn("Ins_PolicyNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_PolicyNo);
                this.columnIns_PolicyName = new global::System.Data.DataColumn("Ins_PolicyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_PolicyName);
                this.columnIns_ContractNo = new global::System.Data.DataColumn("Ins_ContractNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_ContractNo);
                this.columnIns_Class_Code = new global::System.Data.DataColumn("Ins_Class_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Class_Code);
                this.columnIns_Class_Name = new global::System.Data.DataColumn("Ins_Class_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Class_Name);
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
                this.columnEntry_Date = new global::System.Data.DataColumn("Entry_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_Date);
                this.columnEntry_Time = new global::System.Data.DataColumn("Entry_Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntry_Time);
                this.columnITM_ID = new global::System.Data.DataColumn("ITM_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITM_ID);
                this.columnItemCode = new global::System.Data.DataColumn("ItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemCode);
                this.columnItemNameAr = new global::System.Data.DataColumn("ItemNameAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemNameAr);
                this.columnItemNameEn = new global::System.Data.DataColumn("ItemNameEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemNameEn);
                this.columnItemPrice = new global::System.Data.DataColumn("ItemPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemPrice);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnDiscountAmount = new global::System.Data.DataColumn("DiscountAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountAmount);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnRequestNo = new global::System.Data.DataColumn("RequestNo", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestNo);
                this.columnPrescription = new global::System.Data.DataColumn("Prescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrescription);
                this.columnASISCash = new global::System.Data.DataColumn("ASISCash", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASISCash);
                this.columnIsCredit = new global::System.Data.DataColumn("IsCredit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCredit);
                this.columnLockReq = new global::System.Data.DataColumn("LockReq", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLockReq);
                this.columnInternalApproveStatus = new global::System.Data.DataColumn("InternalApproveStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproveStatus);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDel_Flag = new global::System.Data.DataColumn("Del_Flag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDel_Flag);
                this.columnServiceCovered = new global::System.Data.DataColumn("ServiceCovered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCovered);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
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
                this.columnIns_Company_Name_En = new global::System.Data.DataColumn("Ins_Company_Name_En", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_En);
                this.columnIns_Company_Name_Ar = new global::System.Data.DataColumn("Ins_Company_Name_Ar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Name_Ar);
                this.columnIns_Company_Code = new global::System.Data.DataColumn("Ins_Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Company_Code);
                this.columnApproved_Quantity = new global::System.Data.DataColumn("Approved_Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApproved_Quantity);
                this.columnDoctor_Signature_Img = new global::System.Data.DataColumn("Doctor_Signature_Img", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoctor_Signature_Img);
                this.columnSpecialityEn = new global::System.Data.DataColumn("SpecialityEn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialityEn);
                this.columnSpecialityAr = new global::System.Data.DataColumn("SpecialityAr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialityAr);
                this.columnPrecsriptionStartDate = new global::System.Data.DataColumn("PrecsriptionStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecsriptionStartDate);
                this.columnPrecsriptionEndDate = new global::System.Data.DataColumn("PrecsriptionEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecsriptionEndDate);
                this.columnScientific_Name = new global::System.Data.DataColumn("Scientific_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScientific_Name);
                this.columnIns_Card_Number = new global::System.Data.DataColumn("Ins_Card_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIns_Card_Number);
                this.columnDiag_HD_Code = new global::System.Data.DataColumn("Diag_HD_Code", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiag_HD_Code);
                this.columnInternalApproval_Delivery_dateTime = new global::System.Data.DataColumn("InternalApproval_Delivery_dateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_dateTime);
                this.columnInternalApproval_Delivery_UserName = new global::System.Data.DataColumn("InternalApproval_Delivery_UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInternalApproval_Delivery_UserName);
                this.columnNeedApproval = new global::System.Data.DataColumn("NeedApproval", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNeedApproval);
                this.columnApprovalNo = new global::System.Data.DataColumn("ApprovalNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApprovalNo);
                this.columnDel_FromPharmacy = new global::System.Data.DataColumn("Del_FromPharmacy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDel_FromPharmacy);
                this.columnDel_Flag1 = new global::System.Data.DataColumn("Del_Flag1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDel_Flag1);
                this.columnDosageForm = new global::System.Data.DataColumn("DosageForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDosageForm);
                this.columnStrengthValue = new global::System.Data.DataColumn("StrengthValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStrengthValue);
                this.columnCompany_Code.ReadOnly = true;
                this.columnCompany_Code.MaxLength = 10;
                this.columnIns_PolicyNo.MaxLength = 50;
                this.columnIns_PolicyName.MaxLength = 100;
                this.columnIns_Class_Code.MaxLength = 50;
                this.columnIns_Class_Name.ReadOnly = true;
                this.columnIns_Class_Name.MaxLength = 50;
                this.columnPatient_Code.MaxLength = 10;
                this.columnPatient_Name_Ar.MaxLength = 100;
                this.columnPatient_Name_En.ReadOnly = true;
                this.columnPatient_Name_En.MaxLength = 100;
                this.columnDoctorCode.MaxLength = 10;
                this.columnDoctorNameAr.MaxLength = 50;
                this.columnDoctorNameEn.MaxLength = 50;
                this.columnClinicDept_Code.MaxLength = 10;
                this.columnClinicDept_Name_Ar.MaxLength = 50;
                this.columnClinicDept_Name_En.MaxLength = 50;
                this.columnEntry_Time.MaxLength = 5;
                this.columnITM_ID.MaxLength = 20;
                this.columnItemCode.MaxLength = 50;
                this.columnItemNameAr.MaxLength = 200;
                this.columnItemNameEn.MaxLength = 200;
                this.columnUserName.MaxLength = 50;
                this.columnPrescription.MaxLength = 200;
                this.columnASISCash.ReadOnly = true;
                this.columnIsCredit.ReadOnly = true;
                this.columnLockReq.ReadOnly = true;
                this.columnInternalApproveStatus.ReadOnly = true;
                this.columnInternalApproveStatus.MaxLength = 20;
                this.columnDel_Flag.ReadOnly = true;
                this.columnID.ReadOnly = true;
                this.columnID.MaxLength = 50;
                this.columnSex.MaxLength = 1;
                this.columnID_Number.MaxLength = 20;
                this.columnIns_Company_Name_En.MaxLength = 50;
                this.columnIns_Company_Name_Ar.MaxLength = 50;
                this.columnIns_Company_Code.MaxLength = 10;
                this.columnDoctor_Signature_Img.ReadOnly = true;
                this.columnSpecialityEn.ReadOnly = true;
                this.columnSpecialityEn.MaxLength = 8000;
                this.columnSpecialityAr.ReadOnly = true;
                this.columnSpecialityAr.MaxLength = 4000;
                this.columnScientific_Name.MaxLength = 2147483647;
                this.columnIns_Card_Number.MaxLength = 16;
                this.columnInternalApproval_Delivery_UserName.MaxLength = 50;
                this.columnApprovalNo.MaxLength = 50;
                this.columnDel_FromPharmacy.ReadOnly = true;
                this.columnDel_Flag1.ReadOnly = true;
                this.columnDosageForm.MaxLength = 2147483647;
                this.columnStrengthValue.MaxLength = 2147483647;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public spGetTrnPharmacy_DetailRow NewspGetTrnPharmacy_DetailRow() {
                return ((spGetTrnPharmacy_DetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spGetTrnPharmacy_DetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(spGetTrnPharmacy_DetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.spGetTrnPharmacy_DetailRowChanged != null)) {
                    this.spGetTrnPharmacy_DetailRowChanged(this, new spGetTrnPharmacy_DetailRowChangeEvent(((spGetTrnPharmacy_DetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.spGetTrnPharmacy_DetailRowChanging != null)) {
                    this.spGetTrnPharmacy_DetailRowChanging(this, new spGetTrnPharmacy_DetailRowChangeEvent(((spGetTrnPharmacy_DetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.spGetTrnPharmacy_DetailRowDeleted != null)) {
                    this.spGetTrnPharmacy_DetailRowDeleted(this, new spGetTrnPharmacy_DetailRowChangeEvent(((spGetTrnPharmacy_DetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.spGetTrnPharmacy_DetailRowDeleting != null)) {
                    this.spGetTrnPharmacy_DetailRowDeleting(this, new spGetTrnPharmacy_DetailRowChangeEvent(((spGetTrnPharmacy_DetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovespGetTrnPharmacy_DetailRow(spGetTrnPharmacy_DetailRow row) {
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
                attribute2.FixedValue = "spGetTrnPharmacy_DetailDataTable";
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
    }
}

#pragma warning restore 1591
