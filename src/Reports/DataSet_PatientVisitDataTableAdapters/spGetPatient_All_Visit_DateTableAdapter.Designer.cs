namespace MitaRen.Reports.DataSet_PatientVisitDataTableAdapters {
    
    /// <summary>
    ///Represents the connection and commands used to retrieve data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class spGetPatient_All_Visit_DateTableAdapter : global::System.ComponentModel.Component {
        
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;
        
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public spGetPatient_All_Visit_DateTableAdapter() {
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
                        ((global::Microsoft.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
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
            tableMapping.DataSetTable = "spGetPatient_All_Visit_Date";
            tableMapping.ColumnMappings.Add("FullDate", "FullDate");
            tableMapping.ColumnMappings.Add("Patient_Code", "Patient_Code");
            tableMapping.ColumnMappings.Add("DoctorCode", "DoctorCode");
            tableMapping.ColumnMappings.Add("Visit_Date", "Visit_Date");
            tableMapping.ColumnMappings.Add("ClinicDept_Code", "ClinicDept_Code");
            tableMapping.ColumnMappings.Add("Patient_Name_Ar", "Patient_Name_Ar");
            tableMapping.ColumnMappings.Add("Patient_Name_En", "Patient_Name_En");
            tableMapping.ColumnMappings.Add("Patient_Alter_Code", "Patient_Alter_Code");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_En", "ClinicDept_Name_En");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_Ar", "ClinicDept_Name_Ar");
            tableMapping.ColumnMappings.Add("DoctorNameAr", "DoctorNameAr");
            tableMapping.ColumnMappings.Add("DoctorNameEn", "DoctorNameEn");
            tableMapping.ColumnMappings.Add("Doc_Alter_Code", "Doc_Alter_Code");
            tableMapping.ColumnMappings.Add("DoctorPic", "DoctorPic");
            tableMapping.ColumnMappings.Add("DoctorCategoryEn", "DoctorCategoryEn");
            tableMapping.ColumnMappings.Add("DoctorCategoryAr", "DoctorCategoryAr");
            tableMapping.ColumnMappings.Add("Appt_StartTime", "Appt_StartTime");
            tableMapping.ColumnMappings.Add("ER_ARRIVED_TIME", "ER_ARRIVED_TIME");
            tableMapping.ColumnMappings.Add("Fk_Branch_ID", "Fk_Branch_ID");
            tableMapping.ColumnMappings.Add("Patient_History", "Patient_History");
            tableMapping.ColumnMappings.Add("Recommendation", "Recommendation");
            tableMapping.ColumnMappings.Add("DocNotes", "DocNotes");
            tableMapping.ColumnMappings.Add("Patient_Age", "Patient_Age");
            tableMapping.ColumnMappings.Add("Significant_Signs", "Significant_Signs");
            tableMapping.ColumnMappings.Add("ICD_Code", "ICD_Code");
            tableMapping.ColumnMappings.Add("ICD_Desc", "ICD_Desc");
            tableMapping.ColumnMappings.Add("Bill_Passed", "Bill_Passed");
            tableMapping.ColumnMappings.Add("Bill_Code", "Bill_Code");
            tableMapping.ColumnMappings.Add("File_Type", "File_Type");
            tableMapping.ColumnMappings.Add("Del_Flag", "Del_Flag");
            tableMapping.ColumnMappings.Add("Bill_No", "Bill_No");
            tableMapping.ColumnMappings.Add("Diag_HD_Code", "Diag_HD_Code");
            tableMapping.ColumnMappings.Add("Patient_Mobile", "Patient_Mobile");
            tableMapping.ColumnMappings.Add("Sex", "Sex");
            tableMapping.ColumnMappings.Add("Significant_Signs1", "Significant_Signs1");
            tableMapping.ColumnMappings.Add("Disease_History", "Disease_History");
            tableMapping.ColumnMappings.Add("NurseNotes", "NurseNotes");
            tableMapping.ColumnMappings.Add("Remarks", "Remarks");
            tableMapping.ColumnMappings.Add("Bill_No1", "Bill_No1");
            tableMapping.ColumnMappings.Add("BillTaxPerc", "BillTaxPerc");
            tableMapping.ColumnMappings.Add("Naphies_DepartmentCode", "Naphies_DepartmentCode");
            tableMapping.ColumnMappings.Add("HT", "HT");
            tableMapping.ColumnMappings.Add("WT", "WT");
            tableMapping.ColumnMappings.Add("BP", "BP");
            tableMapping.ColumnMappings.Add("TEMPERATURE", "TEMPERATURE");
            tableMapping.ColumnMappings.Add("PULSE", "PULSE");
            tableMapping.ColumnMappings.Add("Duration_Illness", "Duration_Illness");
            tableMapping.ColumnMappings.Add("Patient_Age_Day", "Patient_Age_Day");
            tableMapping.ColumnMappings.Add("Patient_Age_Month", "Patient_Age_Month");
            tableMapping.ColumnMappings.Add("Patient_Age_Year", "Patient_Age_Year");
            tableMapping.ColumnMappings.Add("Signature_Img", "Signature_Img");
            tableMapping.ColumnMappings.Add("Signature_Img_Name", "Signature_Img_Name");
            tableMapping.ColumnMappings.Add("Pat_ID", "Pat_ID");
            tableMapping.ColumnMappings.Add("PAT_FILE_CLOSED", "PAT_FILE_CLOSED");
            tableMapping.ColumnMappings.Add("NurseCareID", "NurseCareID");
            tableMapping.ColumnMappings.Add("NurseCareStatus", "NurseCareStatus");
            tableMapping.ColumnMappings.Add("NurseCareDateTime", "NurseCareDateTime");
            tableMapping.ColumnMappings.Add("MOHNo", "MOHNo");
            tableMapping.ColumnMappings.Add("ID_Number", "ID_Number");
            tableMapping.ColumnMappings.Add("Sugar", "Sugar");
            tableMapping.ColumnMappings.Add("WaistMeasurement", "WaistMeasurement");
            tableMapping.ColumnMappings.Add("Patient_BirthDate", "Patient_BirthDate");
            tableMapping.ColumnMappings.Add("CarePlan", "CarePlan");
            tableMapping.ColumnMappings.Add("Open_DateTime", "Open_DateTime");
            tableMapping.ColumnMappings.Add("Closed_DateTime", "Closed_DateTime");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings["ClinicSystemConnectionString"].ConnectionString;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "Plus.spRPTGetPatient_All_Visit_Date";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            global::Microsoft.Data.SqlClient.SqlParameter param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@RETURN_VALUE";
            param.DbType = global::System.Data.DbType.Int32;
            param.SqlDbType = global::System.Data.SqlDbType.Int;
            param.Size = 4;
            param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Patient_Code";
            param.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Fk_Branch_ID";
            param.DbType = global::System.Data.DbType.Int64;
            param.SqlDbType = global::System.Data.SqlDbType.BigInt;
            param.Size = 8;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@VisitDate";
            param.DbType = global::System.Data.DbType.AnsiString;
            param.SqlDbType = global::System.Data.SqlDbType.VarChar;
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@DoctorCode";
            param.DbType = global::System.Data.DbType.AnsiString;
            param.SqlDbType = global::System.Data.SqlDbType.VarChar;
            param.Size = 50;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Diag_HD_Code";
            param.DbType = global::System.Data.DbType.Decimal;
            param.SqlDbType = global::System.Data.SqlDbType.Decimal;
            param.Size = 9;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@org_ID";
            param.DbType = global::System.Data.DbType.Int64;
            param.SqlDbType = global::System.Data.SqlDbType.BigInt;
            param.Size = 8;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@FromDate";
            param.DbType = global::System.Data.DbType.Date;
            param.SqlDbType = global::System.Data.SqlDbType.Date;
            param.Size = 3;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@ToDate";
            param.DbType = global::System.Data.DbType.Date;
            param.SqlDbType = global::System.Data.SqlDbType.Date;
            param.Size = 3;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@ClinicCode";
            param.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            param.Size = 50;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet_PatientVisitData.spGetPatient_All_Visit_DateDataTable dataTable, string Patient_Code, global::System.Nullable<long> Fk_Branch_ID, string VisitDate, string DoctorCode, global::System.Nullable<decimal> Diag_HD_Code, global::System.Nullable<long> org_ID, global::System.Nullable<global::System.DateTime> FromDate, global::System.Nullable<global::System.DateTime> ToDate, string ClinicCode) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Patient_Code == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(Patient_Code));
            }
            if ((Fk_Branch_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((long)(Fk_Branch_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((VisitDate == null)) {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = ((string)(VisitDate));
            }
            if ((DoctorCode == null)) {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = ((string)(DoctorCode));
            }
            if ((Diag_HD_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((decimal)(Diag_HD_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((org_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((long)(org_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((FromDate.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[7].Value = ((System.DateTime)(FromDate.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((ToDate.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((System.DateTime)(ToDate.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((ClinicCode == null)) {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = ((string)(ClinicCode));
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
        public virtual DataSet_PatientVisitData.spGetPatient_All_Visit_DateDataTable GetData(string Patient_Code, global::System.Nullable<long> Fk_Branch_ID, string VisitDate, string DoctorCode, global::System.Nullable<decimal> Diag_HD_Code, global::System.Nullable<long> org_ID, global::System.Nullable<global::System.DateTime> FromDate, global::System.Nullable<global::System.DateTime> ToDate, string ClinicCode) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Patient_Code == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(Patient_Code));
            }
            if ((Fk_Branch_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((long)(Fk_Branch_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((VisitDate == null)) {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = ((string)(VisitDate));
            }
            if ((DoctorCode == null)) {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = ((string)(DoctorCode));
            }
            if ((Diag_HD_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((decimal)(Diag_HD_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((org_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((long)(org_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((FromDate.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[7].Value = ((System.DateTime)(FromDate.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((ToDate.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((System.DateTime)(ToDate.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((ClinicCode == null)) {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = ((string)(ClinicCode));
            }
            DataSet_PatientVisitData.spGetPatient_All_Visit_DateDataTable dataTable = new DataSet_PatientVisitData.spGetPatient_All_Visit_DateDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
