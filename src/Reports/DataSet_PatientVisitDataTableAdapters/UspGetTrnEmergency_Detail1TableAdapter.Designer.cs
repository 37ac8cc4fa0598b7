#pragma warning disable 1591

namespace MitaRen.Reports.DataSet_PatientVisitDataTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class UspGetTrnEmergency_Detail1TableAdapter : global::System.ComponentModel.Component {
        
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;
        
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public UspGetTrnEmergency_Detail1TableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::Microsoft.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "UspGetTrnEmergency_Detail1";
            tableMapping.ColumnMappings.Add("Code", "Code");
            tableMapping.ColumnMappings.Add("ED_ID", "ED_ID");
            tableMapping.ColumnMappings.Add("Fk_Bill_Code", "Fk_Bill_Code");
            tableMapping.ColumnMappings.Add("Patient_Code", "Patient_Code");
            tableMapping.ColumnMappings.Add("Patient_Name_Ar", "Patient_Name_Ar");
            tableMapping.ColumnMappings.Add("Patient_Name_En", "Patient_Name_En");
            tableMapping.ColumnMappings.Add("Patient_Type", "Patient_Type");
            tableMapping.ColumnMappings.Add("DoctorCode", "DoctorCode");
            tableMapping.ColumnMappings.Add("DoctorNameAr", "DoctorNameAr");
            tableMapping.ColumnMappings.Add("DoctorNameEn", "DoctorNameEn");
            tableMapping.ColumnMappings.Add("DoctorCategory", "DoctorCategory");
            tableMapping.ColumnMappings.Add("DoctorCategoryEn", "DoctorCategoryEn");
            tableMapping.ColumnMappings.Add("DoctorCategoryAr", "DoctorCategoryAr");
            tableMapping.ColumnMappings.Add("ClinicDept_Code", "ClinicDept_Code");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_Ar", "ClinicDept_Name_Ar");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_En", "ClinicDept_Name_En");
            tableMapping.ColumnMappings.Add("Entry_Date", "Entry_Date");
            tableMapping.ColumnMappings.Add("Entry_Time", "Entry_Time");
            tableMapping.ColumnMappings.Add("Service_Code", "Service_Code");
            tableMapping.ColumnMappings.Add("ServiceCode", "ServiceCode");
            tableMapping.ColumnMappings.Add("ServiceNameAr", "ServiceNameAr");
            tableMapping.ColumnMappings.Add("ServiceNameEn", "ServiceNameEn");
            tableMapping.ColumnMappings.Add("ServiceAmount", "ServiceAmount");
            tableMapping.ColumnMappings.Add("Quantity", "Quantity");
            tableMapping.ColumnMappings.Add("DiscountAmount", "DiscountAmount");
            tableMapping.ColumnMappings.Add("NetAmount", "NetAmount");
            tableMapping.ColumnMappings.Add("ServiceType_Code", "ServiceType_Code");
            tableMapping.ColumnMappings.Add("Medicine_Detail", "Medicine_Detail");
            tableMapping.ColumnMappings.Add("Bill_No", "Bill_No");
            tableMapping.ColumnMappings.Add("UserName", "UserName");
            tableMapping.ColumnMappings.Add("ER_STATUS", "ER_STATUS");
            tableMapping.ColumnMappings.Add("CHK_STATUS", "CHK_STATUS");
            tableMapping.ColumnMappings.Add("IsCash", "IsCash");
            tableMapping.ColumnMappings.Add("IsCredit", "IsCredit");
            tableMapping.ColumnMappings.Add("ServiceCode_Alternative", "ServiceCode_Alternative");
            tableMapping.ColumnMappings.Add("InternalApproveStatus", "InternalApproveStatus");
            tableMapping.ColumnMappings.Add("Tooth_ID", "Tooth_ID");
            tableMapping.ColumnMappings.Add("ConfigDomain_Name", "ConfigDomain_Name");
            tableMapping.ColumnMappings.Add("Bill_Passed", "Bill_Passed");
            tableMapping.ColumnMappings.Add("Serial_No", "Serial_No");
            tableMapping.ColumnMappings.Add("ServiceCovered", "ServiceCovered");
            tableMapping.ColumnMappings.Add("Pat_Pack_Det_ID", "Pat_Pack_Det_ID");
            tableMapping.ColumnMappings.Add("Patient_Age_Day", "Patient_Age_Day");
            tableMapping.ColumnMappings.Add("Patient_Age_Month", "Patient_Age_Month");
            tableMapping.ColumnMappings.Add("Patient_Age_Year", "Patient_Age_Year");
            tableMapping.ColumnMappings.Add("Sex", "Sex");
            tableMapping.ColumnMappings.Add("ID_Number", "ID_Number");
            tableMapping.ColumnMappings.Add("Approved_Limit", "Approved_Limit");
            tableMapping.ColumnMappings.Add("Approved_Quantity", "Approved_Quantity");
            tableMapping.ColumnMappings.Add("diag_Det_Code", "diag_Det_Code");
            tableMapping.ColumnMappings.Add("Has_ValueAddedTax", "Has_ValueAddedTax");
            tableMapping.ColumnMappings.Add("RequestNo", "RequestNo");
            tableMapping.ColumnMappings.Add("tEST_STATUS", "tEST_STATUS");
            tableMapping.ColumnMappings.Add("TaxPerc", "TaxPerc");
            tableMapping.ColumnMappings.Add("Vat4All", "Vat4All");
            tableMapping.ColumnMappings.Add("Visit_Date", "Visit_Date");
            tableMapping.ColumnMappings.Add("NeedApproval", "NeedApproval");
            tableMapping.ColumnMappings.Add("ApprovalNo", "ApprovalNo");
            tableMapping.ColumnMappings.Add("Signature_Img", "Signature_Img");
            tableMapping.ColumnMappings.Add("SpecialityNameEn", "SpecialityNameEn");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_En", "Ins_Company_Name_En");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_Ar", "Ins_Company_Name_Ar");
            tableMapping.ColumnMappings.Add("Ins_Card_Number", "Ins_Card_Number");
            tableMapping.ColumnMappings.Add("Policy_Number", "Policy_Number");
            tableMapping.ColumnMappings.Add("FK_PlanServicesDetails_ID", "FK_PlanServicesDetails_ID");
            tableMapping.ColumnMappings.Add("DermaPart_Name", "DermaPart_Name");
            tableMapping.ColumnMappings.Add("DentalLab_ID", "DentalLab_ID");
            tableMapping.ColumnMappings.Add("SendToLab", "SendToLab");
            tableMapping.ColumnMappings.Add("ReqStatus_ID", "ReqStatus_ID");
            tableMapping.ColumnMappings.Add("StatusNameAr", "StatusNameAr");
            tableMapping.ColumnMappings.Add("StatusNameEn", "StatusNameEn");
            tableMapping.ColumnMappings.Add("DoctorNotes", "DoctorNotes");
            tableMapping.ColumnMappings.Add("Is_Delivered", "Is_Delivered");
            tableMapping.ColumnMappings.Add("DeliveryDateTime", "DeliveryDateTime");
            tableMapping.ColumnMappings.Add("InternalApproval_Delivery_dateTime", "InternalApproval_Delivery_dateTime");
            tableMapping.ColumnMappings.Add("InternalApproval_Delivery_UserName", "InternalApproval_Delivery_UserName");
            tableMapping.ColumnMappings.Add("IsInternalLab", "IsInternalLab");
            tableMapping.ColumnMappings.Add("ExternalLabName", "ExternalLabName");
            tableMapping.ColumnMappings.Add("Fk_ServiceOffers_ID", "Fk_ServiceOffers_ID");
            tableMapping.ColumnMappings.Add("UsedDermaPartsCount", "UsedDermaPartsCount");
            tableMapping.ColumnMappings.Add("ConsumptionsDoneFully", "ConsumptionsDoneFully");
            tableMapping.ColumnMappings.Add("ToothChart_Img", "ToothChart_Img");
            tableMapping.ColumnMappings.Add("ToothChart_Img_Name", "ToothChart_Img_Name");
            tableMapping.ColumnMappings.Add("IA_ID", "IA_ID");
            tableMapping.ColumnMappings.Add("Fk_IAH_ID", "Fk_IAH_ID");
            tableMapping.ColumnMappings.Add("Approval_UserName", "Approval_UserName");
            tableMapping.ColumnMappings.Add("ServiceSpecialCode", "ServiceSpecialCode");
            tableMapping.ColumnMappings.Add("ServiceSpecial_Name", "ServiceSpecial_Name");
            tableMapping.ColumnMappings.Add("Scientific_Name", "Scientific_Name");
            tableMapping.ColumnMappings.Add("Authorized_ID", "Authorized_ID");
            tableMapping.ColumnMappings.Add("ServicNoteModifiedBy", "ServicNoteModifiedBy");
            tableMapping.ColumnMappings.Add("ServiceNaphiesCode", "ServiceNaphiesCode");
            tableMapping.ColumnMappings.Add("ServiceNaphies_Name", "ServiceNaphies_Name");
            tableMapping.ColumnMappings.Add("AllowDoctorEditPrice", "AllowDoctorEditPrice");
            tableMapping.ColumnMappings.Add("Chapter_Name", "Chapter_Name");
            tableMapping.ColumnMappings.Add("MOHNo", "MOHNo");
            tableMapping.ColumnMappings.Add("SendToNaphies", "SendToNaphies");
            tableMapping.ColumnMappings.Add("PreAuthRef", "PreAuthRef");
            tableMapping.ColumnMappings.Add("Fixed_Discount", "Fixed_Discount");
            tableMapping.ColumnMappings.Add("internalSelect", "internalSelect");
            tableMapping.ColumnMappings.Add("SendApprovalUserName", "SendApprovalUserName");
            tableMapping.ColumnMappings.Add("InternalApprovalSendDatetime", "InternalApprovalSendDatetime");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ClinicSystemConnectionString"].ConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "Plus.Usp_GetTrnEmergency_Detail1";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            global::Microsoft.Data.SqlClient.SqlParameter returnParameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            returnParameter.ParameterName = "@RETURN_VALUE";
            returnParameter.DbType = global::System.Data.DbType.Int32;
            returnParameter.SqlDbType = global::System.Data.SqlDbType.Int;
            returnParameter.Size = 4;
            returnParameter.Direction = global::System.Data.ParameterDirection.ReturnValue;
            returnParameter.IsNullable = true;
            returnParameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(returnParameter);
            global::Microsoft.Data.SqlClient.SqlParameter parameter;
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Patient_Code";
            parameter.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            parameter.Size = 10;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@DoctorCode";
            parameter.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            parameter.Size = 10;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Visit_Date";
            parameter.DbType = global::System.Data.DbType.Date;
            parameter.SqlDbType = global::System.Data.SqlDbType.Date;
            parameter.Size = 3;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Fk_Branch_ID";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SqlDbType = global::System.Data.SqlDbType.BigInt;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Fk_Company_ID";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SqlDbType = global::System.Data.SqlDbType.BigInt;
            parameter.Size = 8;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Visit_Time";
            parameter.DbType = global::System.Data.DbType.Time;
            parameter.SqlDbType = global::System.Data.SqlDbType.Time;
            parameter.Size = 5;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@InsCompany_Code";
            parameter.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            parameter.Size = 10;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@ServiceType_Code";
            parameter.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            parameter.Size = 10;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Company_Code";
            parameter.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            parameter.Size = 10;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@Diag_HD_Code";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.SqlDbType = global::System.Data.SqlDbType.Decimal;
            parameter.Size = 9;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
            parameter = new global::Microsoft.Data.SqlClient.SqlParameter();
            parameter.ParameterName = "@ServiceTypeCodeList";
            parameter.DbType = global::System.Data.DbType.AnsiString;
            parameter.SqlDbType = global::System.Data.SqlDbType.VarChar;
            parameter.Size = 2147483647;
            parameter.IsNullable = true;
            parameter.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(parameter);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet_PatientVisitData.UspGetTrnEmergency_Detail1DataTable dataTable, string Patient_Code, string DoctorCode, global::System.Nullable<System.DateTime> Visit_Date, global::System.Nullable<long> Fk_Branch_ID, global::System.Nullable<long> Fk_Company_ID, global::System.Nullable<System.DateTime> Visit_Time, string InsCompany_Code, string ServiceType_Code, string Company_Code, global::System.Nullable<decimal> Diag_HD_Code, string ServiceTypeCodeList) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Patient_Code == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(Patient_Code));
            }
            if ((DoctorCode == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(DoctorCode));
            }
            if ((Visit_Date.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((System.DateTime)(Visit_Date.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((Fk_Branch_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((long)(Fk_Branch_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((Fk_Company_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((long)(Fk_Company_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Visit_Time.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((System.DateTime)(Visit_Time.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((InsCompany_Code == null)) {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = ((string)(InsCompany_Code));
            }
            if ((ServiceType_Code == null)) {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = ((string)(ServiceType_Code));
            }
            if ((Company_Code == null)) {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = ((string)(Company_Code));
            }
            if ((Diag_HD_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[10].Value = ((decimal)(Diag_HD_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ServiceTypeCodeList == null)) {
                this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[11].Value = ((string)(ServiceTypeCodeList));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet_PatientVisitData.UspGetTrnEmergency_Detail1DataTable GetData(string Patient_Code, string DoctorCode, global::System.Nullable<System.DateTime> Visit_Date, global::System.Nullable<long> Fk_Branch_ID, global::System.Nullable<long> Fk_Company_ID, global::System.Nullable<System.DateTime> Visit_Time, string InsCompany_Code, string ServiceType_Code, string Company_Code, global::System.Nullable<decimal> Diag_HD_Code, string ServiceTypeCodeList) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Patient_Code == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(Patient_Code));
            }
            if ((DoctorCode == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(DoctorCode));
            }
            if ((Visit_Date.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((System.DateTime)(Visit_Date.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((Fk_Branch_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((long)(Fk_Branch_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((Fk_Company_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((long)(Fk_Company_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Visit_Time.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((System.DateTime)(Visit_Time.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((InsCompany_Code == null)) {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = ((string)(InsCompany_Code));
            }
            if ((ServiceType_Code == null)) {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = ((string)(ServiceType_Code));
            }
            if ((Company_Code == null)) {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = ((string)(Company_Code));
            }
            if ((Diag_HD_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[10].Value = ((decimal)(Diag_HD_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ServiceTypeCodeList == null)) {
                this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[11].Value = ((string)(ServiceTypeCodeList));
            }
            DataSet_PatientVisitData.UspGetTrnEmergency_Detail1DataTable dataTable = new DataSet_PatientVisitData.UspGetTrnEmergency_Detail1DataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
