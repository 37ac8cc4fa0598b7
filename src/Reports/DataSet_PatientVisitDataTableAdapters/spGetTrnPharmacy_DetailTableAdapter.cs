/*
 * Runs the stored procedure Mob.Usp_GetGetTrnPharmacy_Detail and loads its result set into the
 * typed spGetTrnPharmacy_Detail table of DataSet_PatientVisitData. The instance builds the
 * connection, the data adapter and a one-command collection lazily on first access, then keeps
 * them. Every later call therefore reuses the same SqlCommand and its parameter objects. Fill and
 * GetData bind eight optional filters, sending DBNull for any null argument, and then let the
 * adapter execute the command and map result columns by name. Setting Connection or Transaction
 * pushes the new value into the commands already built, so set them before running a query.
 */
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
    public class spGetTrnPharmacy_DetailTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on the first read of Adapter. It holds the mapping from the procedure's result
        /// set to the typed table and, once Fill or GetData runs, the select command.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
		
		/// <summary>
		/// Built from configuration on the first read of Connection unless a caller assigns one
		/// first. The procedure command uses this connection.
		/// </summary>
		private global::Microsoft.Data.SqlClient.SqlConnection _connection;
		
		/// <summary>
		/// Null until assigned through Transaction. The getter returns whatever was last set and
		/// creates nothing.
		/// </summary>
		private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// One-element array built on the first read of CommandCollection. Element 0 is the
        /// procedure call that Fill and GetData install as the select command.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;

        /// <summary>
        /// Only Fill reads this flag. The constructor sets it to true.
        /// </summary>
        private bool _clearBeforeFill;

		#pragma warning disable CS0414
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public spGetTrnPharmacy_DetailTableAdapter() {
            // With true, Fill empties the target table first, so a call leaves only the rows of
            // the current query rather than appending them to earlier ones.
            this.ClearBeforeFill = true;
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // The first access from Fill, GetData or the Connection or Transaction setter
                // builds the adapter and its table mapping.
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
                // When no connection has been assigned, one is built from the
                // ClinicSystemConnectionString entry. Every later read returns that same object
                // until the setter replaces it.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The value is stored before the loop below for a reason. If the command
                // collection does not exist yet, reading CommandCollection builds it, and
                // InitCommandCollection reads Connection, which by then already returns this
                // value.
                this._connection = value;
                // Reading Adapter here creates it if needed. InitAdapter assigns no insert, delete
                // or update command, so these three checks only take effect when something has set
                // those commands through Adapter.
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
                // A transaction only applies to commands that run after it is set. Assigning null
                // detaches the commands again. SqlClient expects the transaction to belong to the
                // connection the commands use, and a mismatch surfaces as an exception when Fill
                // or GetData executes.
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    // InitCommandCollection fills element 0, the only slot, before this loop can
                    // see the array.
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // The Adapter getter builds the adapter when it is absent, so this test passes.
                // The command checks that follow decide whether anything is assigned.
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
                // The first read builds the procedure command and its nine parameters. Fill and
                // GetData rely on the index order set there.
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
                // Changing this after construction affects only later Fill calls. GetData always
                // works on a fresh table and ignores the flag.
                this._clearBeforeFill = value;
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void InitAdapter() {
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Table is the default name the adapter gives the first result set, so that result set
            // is what this mapping applies to.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spGetTrnPharmacy_Detail";
            // Columns are matched by name, one entry per result column. A result column not listed
            // here is handled by the adapter's default missing-mapping and missing-schema rules
            // rather than by this mapping.
            tableMapping.ColumnMappings.Add("Company_Code", "Company_Code");
            tableMapping.ColumnMappings.Add("Ins_PolicyNo", "Ins_PolicyNo");
            tableMapping.ColumnMappings.Add("Ins_PolicyName", "Ins_PolicyName");
            tableMapping.ColumnMappings.Add("Ins_ContractNo", "Ins_ContractNo");
            tableMapping.ColumnMappings.Add("Ins_Class_Code", "Ins_Class_Code");
            tableMapping.ColumnMappings.Add("Ins_Class_Name", "Ins_Class_Name");
            tableMapping.ColumnMappings.Add("Patient_Code", "Patient_Code");
            tableMapping.ColumnMappings.Add("Patient_Name_Ar", "Patient_Name_Ar");
            tableMapping.ColumnMappings.Add("Patient_Name_En", "Patient_Name_En");
            tableMapping.ColumnMappings.Add("DoctorCode", "DoctorCode");
            tableMapping.ColumnMappings.Add("DoctorNameAr", "DoctorNameAr");
            tableMapping.ColumnMappings.Add("DoctorNameEn", "DoctorNameEn");
            tableMapping.ColumnMappings.Add("ClinicDept_Code", "ClinicDept_Code");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_Ar", "ClinicDept_Name_Ar");
            tableMapping.ColumnMappings.Add("ClinicDept_Name_En", "ClinicDept_Name_En");
            tableMapping.ColumnMappings.Add("Entry_Date", "Entry_Date");
            tableMapping.ColumnMappings.Add("Entry_Time", "Entry_Time");
            tableMapping.ColumnMappings.Add("ITM_ID", "ITM_ID");
            tableMapping.ColumnMappings.Add("ItemCode", "ItemCode");
            tableMapping.ColumnMappings.Add("ItemNameAr", "ItemNameAr");
            tableMapping.ColumnMappings.Add("ItemNameEn", "ItemNameEn");
            tableMapping.ColumnMappings.Add("ItemPrice", "ItemPrice");
            tableMapping.ColumnMappings.Add("Quantity", "Quantity");
            tableMapping.ColumnMappings.Add("DiscountAmount", "DiscountAmount");
            tableMapping.ColumnMappings.Add("NetAmount", "NetAmount");
            tableMapping.ColumnMappings.Add("UserName", "UserName");
            tableMapping.ColumnMappings.Add("RequestNo", "RequestNo");
            tableMapping.ColumnMappings.Add("Prescription", "Prescription");
            tableMapping.ColumnMappings.Add("ASISCash", "ASISCash");
            tableMapping.ColumnMappings.Add("IsCredit", "IsCredit");
            tableMapping.ColumnMappings.Add("LockReq", "LockReq");
            tableMapping.ColumnMappings.Add("InternalApproveStatus", "InternalApproveStatus");
            tableMapping.ColumnMappings.Add("Status", "Status");
            tableMapping.ColumnMappings.Add("Del_Flag", "Del_Flag");
            tableMapping.ColumnMappings.Add("ServiceCovered", "ServiceCovered");
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Patient_Age_Day", "Patient_Age_Day");
            tableMapping.ColumnMappings.Add("Patient_Age_Month", "Patient_Age_Month");
            tableMapping.ColumnMappings.Add("Patient_Age_Year", "Patient_Age_Year");
            tableMapping.ColumnMappings.Add("Sex", "Sex");
            tableMapping.ColumnMappings.Add("ID_Number", "ID_Number");
            tableMapping.ColumnMappings.Add("Approved_Limit", "Approved_Limit");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_En", "Ins_Company_Name_En");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_Ar", "Ins_Company_Name_Ar");
            tableMapping.ColumnMappings.Add("Ins_Company_Code", "Ins_Company_Code");
            tableMapping.ColumnMappings.Add("Approved_Quantity", "Approved_Quantity");
            tableMapping.ColumnMappings.Add("Doctor_Signature_Img", "Doctor_Signature_Img");
            tableMapping.ColumnMappings.Add("SpecialityEn", "SpecialityEn");
            tableMapping.ColumnMappings.Add("SpecialityAr", "SpecialityAr");
            tableMapping.ColumnMappings.Add("PrecsriptionStartDate", "PrecsriptionStartDate");
            tableMapping.ColumnMappings.Add("PrecsriptionEndDate", "PrecsriptionEndDate");
            tableMapping.ColumnMappings.Add("Scientific_Name", "Scientific_Name");
            tableMapping.ColumnMappings.Add("Ins_Card_Number", "Ins_Card_Number");
            tableMapping.ColumnMappings.Add("Diag_HD_Code", "Diag_HD_Code");
            tableMapping.ColumnMappings.Add("InternalApproval_Delivery_dateTime", "InternalApproval_Delivery_dateTime");
            tableMapping.ColumnMappings.Add("InternalApproval_Delivery_UserName", "InternalApproval_Delivery_UserName");
            tableMapping.ColumnMappings.Add("NeedApproval", "NeedApproval");
            tableMapping.ColumnMappings.Add("ApprovalNo", "ApprovalNo");
            tableMapping.ColumnMappings.Add("Del_FromPharmacy", "Del_FromPharmacy");
            tableMapping.ColumnMappings.Add("Del_Flag1", "Del_Flag1");
            tableMapping.ColumnMappings.Add("DosageForm", "DosageForm");
            tableMapping.ColumnMappings.Add("StrengthValue", "StrengthValue");
            // Registering the mapping on the adapter makes Fill(DataTable) resolve each result
            // column through it before writing into the typed table.
            this._adapter.TableMappings.Add(tableMapping);
        }
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void InitConnection() {
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            // ConfigurationManager.ConnectionStrings returns null for an unknown name, so a
            // missing ClinicSystemConnectionString entry ends in a NullReferenceException here.
            // The connection is not opened at this point; the adapter opens and closes it around
            // each Fill.
            this._connection.ConnectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings["ClinicSystemConnectionString"].ConnectionString;
        }
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void InitCommandCollection() {
            // There is exactly one command. It receives whatever Connection returns at this
            // moment, which is built from configuration if none was set.
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The command runs as a stored procedure, so the parameter names below must match the
            // procedure's own parameter names.
            this._commandCollection[0].CommandText = "Mob.Usp_GetGetTrnPharmacy_Detail";
            this._commandCollection[0].CommandType = System.Data.CommandType.StoredProcedure;
            // Slot 0 receives the procedure's integer return code, which is why Fill and GetData
            // start their input values at slot 1.
            global::Microsoft.Data.SqlClient.SqlParameter param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@RETURN_VALUE";
            param.DbType = System.Data.DbType.Int32;
            param.SqlDbType = System.Data.SqlDbType.Int;
            param.Size = 4;
            param.Direction = System.Data.ParameterDirection.ReturnValue;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // String filters are declared as NVarChar of size 10. SqlClient truncates a longer
            // input to that size, so an 11-character code is sent as its first 10 characters.
            param.ParameterName = "@Patient_Code";
            param.SqlDbType = System.Data.SqlDbType.NVarChar;
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@DoctorCode";
            param.SqlDbType = System.Data.SqlDbType.NVarChar;
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@ClinicDept_Code";
            param.SqlDbType = System.Data.SqlDbType.NVarChar;
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // The date filter is sent as SQL datetime, time part included. Whether a call matches
            // a whole day depends on how the procedure compares the value.
            param.ParameterName = "@Entry_Date";
            param.DbType = System.Data.DbType.DateTime;
            param.SqlDbType = System.Data.SqlDbType.DateTime;
            param.Size = 8;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // BigInt carries the full long range of BranchID unchanged.
            param.ParameterName = "@BranchID";
            param.DbType = System.Data.DbType.Int64;
            param.SqlDbType = System.Data.SqlDbType.BigInt;
            param.Size = 8;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // ISCash and ByScientificName are bit flags. A null argument reaches the procedure as
            // SQL NULL, which is distinct from false.
            param.ParameterName = "@ISCash";
            param.DbType = System.Data.DbType.Boolean;
            param.SqlDbType = System.Data.SqlDbType.Bit;
            param.Size = 1;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@ByScientificName";
            param.DbType = System.Data.DbType.Boolean;
            param.SqlDbType = System.Data.SqlDbType.Bit;
            param.Size = 1;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@DiagHeaderCode";
            param.DbType = System.Data.DbType.Decimal;
            param.SqlDbType = System.Data.SqlDbType.Decimal;
            param.Size = 9;
            // Every parameter is nullable and has no source column. Its value therefore comes only
            // from what Fill and GetData assign before execution.
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
        }
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet_PatientVisitData.spGetTrnPharmacy_DetailDataTable dataTable, string Patient_Code, string DoctorCode, string ClinicDept_Code, global::System.Nullable<System.DateTime> Entry_Date, global::System.Nullable<long> BranchID, global::System.Nullable<bool> ISCash, global::System.Nullable<bool> ByScientificName, global::System.Nullable<decimal> DiagHeaderCode) {
            // The shared command becomes the select command on each call. Its parameter values
            // stay on it after a call, but every input slot is rewritten below, so no filter
            // carries over from a previous call.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Patient_Code == null)) {
                // A null argument means SQL NULL for that parameter. For example, Fill(table,
                // null, "D01", ...) sends NULL in slot 1 and D01 in slot 2.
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
            if ((ClinicDept_Code == null)) {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = ((string)(ClinicDept_Code));
            }
            // Nullable value types are tested the other way round from the strings, but the rule
            // is the same: when HasValue is false the slot gets DBNull.
            if ((Entry_Date.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((System.DateTime)(Entry_Date.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((BranchID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((long)(BranchID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ISCash.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((bool)(ISCash.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((ByScientificName.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[7].Value = ((bool)(ByScientificName.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((DiagHeaderCode.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((decimal)(DiagHeaderCode.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                // Clearing happens after the parameters are bound but before execution, so if the
                // query then fails the table is already empty.
                dataTable.Clear();
            }
            // The adapter opens the connection if it is closed and returns it to that state
            // afterwards. The count is the number of rows added or refreshed. With ClearBeforeFill
            // false and a primary key defined on the table, rows with matching keys are updated in
            // place rather than added again.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet_PatientVisitData.spGetTrnPharmacy_DetailDataTable GetData(string Patient_Code, string DoctorCode, string ClinicDept_Code, global::System.Nullable<System.DateTime> Entry_Date, global::System.Nullable<long> BranchID, global::System.Nullable<bool> ISCash, global::System.Nullable<bool> ByScientificName, global::System.Nullable<decimal> DiagHeaderCode) {
            // The binding is the same as in Fill, slot for slot, so a change to the parameter list
            // has to be made in both methods and in InitCommandCollection.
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
            if ((ClinicDept_Code == null)) {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = ((string)(ClinicDept_Code));
            }
            if ((Entry_Date.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((System.DateTime)(Entry_Date.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((BranchID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((long)(BranchID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ISCash.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((bool)(ISCash.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((ByScientificName.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[7].Value = ((bool)(ByScientificName.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((DiagHeaderCode.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((decimal)(DiagHeaderCode.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            // A new, empty table is created for each call, so ClearBeforeFill plays no part and
            // the caller owns the result.
            DataSet_PatientVisitData.spGetTrnPharmacy_DetailDataTable dataTable = new DataSet_PatientVisitData.spGetTrnPharmacy_DetailDataTable();
            // The row count returned by Fill is discarded here; callers can read the count from
            // the returned table's Rows.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

#pragma warning restore CS0414
    }
}
