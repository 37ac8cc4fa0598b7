/*
 * Runs the Plus.spRPTLabResultReport stored procedure against the database named by the
 * ClinicSystemConnectionString setting and loads its rows into a typed lab result report table.
 * The connection, the one-command array and the data adapter are each built lazily by their
 * property getters on first use, and the command is bound to whatever Connection returns at that
 * moment. Fill and GetData follow one path: point the adapter's select command at the
 * stored-procedure command, copy twelve arguments into parameters 1 through 12 with null becoming
 * DBNull, then let the adapter run the query. Fill loads a table the caller owns and clears it
 * first by default, while GetData returns a new table. The Connection and Transaction setters push
 * their value onto the stored-procedure command and onto any insert, delete or update command the
 * adapter holds.
 */
#pragma warning disable 1591

namespace MitaRen.Reports.DataSet_LabResultTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class spRPTLabResultReportTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on first read of Adapter by InitAdapter and then reused; it carries the table
        /// mappings, and during Fill and GetData its SelectCommand is pointed at
        /// CommandCollection[0].
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlDataAdapter _adapter;
        
        /// <summary>
        /// Stays null until Connection is first read or assigned; on a first read, InitConnection
        /// builds it from configuration, and the stored-procedure command is bound to this same
        /// instance.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlConnection _connection;
        
        /// <summary>
        /// Only the Transaction setter writes this; the constructor leaves it null, so commands run
        /// without an explicit transaction until one is assigned.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlTransaction _transaction;
        
        /// <summary>
        /// Holds a single command, the stored-procedure call at index 0, built on first read of
        /// CommandCollection; its parameter objects are reused by every Fill and GetData call,
        /// which overwrite their values each time.
        /// </summary>
        private global::Microsoft.Data.SqlClient.SqlCommand[] _commandCollection;

        /// <summary>
        /// Read only by Fill: true empties the caller's table before loading, while GetData fills a
        /// new table and never consults it.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public spRPTLabResultReportTableAdapter() {
            // Clearing is the default, so repeated Fill calls on the same table leave only the
            // rows from the latest call.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Microsoft.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                // Because the adapter is built once per instance, the mapping list in InitAdapter
                // runs a single time and later reads return the same adapter.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        /// <summary>
        /// Internal, so only code in the same assembly can read or swap the connection this adapter
        /// uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlConnection Connection {
            get {
                // Reading Connection before any assignment yields a connection built from
                // configuration; assigning a non-null connection first skips that lookup.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is set before the loops below read CommandCollection, so if that read
                // builds the command for the first time, InitCommandCollection already binds it to
                // the new connection.
                this._connection = value;
                // InitAdapter creates the adapter with no insert, delete or update command, so
                // these three branches act only if such commands are put on Adapter after
                // creation.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Rebinds each non-null stored-procedure command to the assigned connection; with
                // the single slot this updates CommandCollection[0].
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::Microsoft.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Fill and GetData never read this property directly; a transaction takes effect only
        /// through the commands the setter pushes it onto.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Microsoft.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                // SqlClient refuses to run a command on a connection with a pending local
                // transaction unless that transaction is set on the command, and the transaction
                // must belong to the command's connection, so Connection should point at the
                // transaction's connection when this is assigned; assigning null detaches it.
                this._transaction = value;
                // No null check is made here, which relies on InitCommandCollection filling every
                // slot of the array it creates; it creates one slot and fills it.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // Reading Adapter here builds it if needed, so the adapter's own commands pick up
                // the transaction too when they exist.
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
        
        /// <summary>
        /// Protected, so derived classes can reach the command and its parameters; the first read
        /// triggers InitCommandCollection, which in turn reads Connection.
        /// </summary>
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
        
        /// <summary>
        /// Public so callers can switch Fill to keeping existing rows; the setting lasts for every
        /// later Fill call on this instance.
        /// </summary>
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
            // Only mappings are configured on the new adapter; no insert, update or delete command
            // is created, and this class offers no method that writes rows back.
            this._adapter = new global::Microsoft.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name a data adapter gives the first result set when no source table
            // is named, so this mapping applies to the procedure's first result set and targets
            // the typed table spRPTLabResultReport.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spRPTLabResultReport";
            // Every mapping pairs a column name with itself, so the list renames nothing; under
            // the adapter's default pass-through handling, a result column missing from this list
            // still arrives under its own name.
            tableMapping.ColumnMappings.Add("Labtype", "Labtype");
            tableMapping.ColumnMappings.Add("Lab_No", "Lab_No");
            tableMapping.ColumnMappings.Add("Lab_Patno", "Lab_Patno");
            tableMapping.ColumnMappings.Add("LabTime", "LabTime");
            tableMapping.ColumnMappings.Add("Lab_ReportDate", "Lab_ReportDate");
            tableMapping.ColumnMappings.Add("Labage", "Labage");
            tableMapping.ColumnMappings.Add("Labsex", "Labsex");
            tableMapping.ColumnMappings.Add("Labdoc", "Labdoc");
            tableMapping.ColumnMappings.Add("Labclnk", "Labclnk");
            tableMapping.ColumnMappings.Add("Labnat", "Labnat");
            tableMapping.ColumnMappings.Add("Lab_DepartmentCode", "Lab_DepartmentCode");
            tableMapping.ColumnMappings.Add("Lab_DepartmentName", "Lab_DepartmentName");
            tableMapping.ColumnMappings.Add("Lab_GroupCode", "Lab_GroupCode");
            tableMapping.ColumnMappings.Add("Lab_TestCode", "Lab_TestCode");
            tableMapping.ColumnMappings.Add("Lab_GroupName", "Lab_GroupName");
            tableMapping.ColumnMappings.Add("Lab_TestName", "Lab_TestName");
            tableMapping.ColumnMappings.Add("Lab_TestResult", "Lab_TestResult");
            tableMapping.ColumnMappings.Add("Lab_TestHL", "Lab_TestHL");
            tableMapping.ColumnMappings.Add("Lab_TestMinRange", "Lab_TestMinRange");
            tableMapping.ColumnMappings.Add("Lab_TestUnit", "Lab_TestUnit");
            tableMapping.ColumnMappings.Add("Lab_TestMaxRange", "Lab_TestMaxRange");
            tableMapping.ColumnMappings.Add("Lab_Remarks", "Lab_Remarks");
            tableMapping.ColumnMappings.Add("LabDoctorName", "LabDoctorName");
            tableMapping.ColumnMappings.Add("LabClinicName", "LabClinicName");
            tableMapping.ColumnMappings.Add("LabPatientName", "LabPatientName");
            tableMapping.ColumnMappings.Add("Lab_RefText", "Lab_RefText");
            tableMapping.ColumnMappings.Add("Lab_GroupSubCode", "Lab_GroupSubCode");
            tableMapping.ColumnMappings.Add("Lab_GroupSubName", "Lab_GroupSubName");
            tableMapping.ColumnMappings.Add("Lab_Report_Result", "Lab_Report_Result");
            tableMapping.ColumnMappings.Add("Sex", "Sex");
            tableMapping.ColumnMappings.Add("ID_Number", "ID_Number");
            tableMapping.ColumnMappings.Add("Patient_Mobile", "Patient_Mobile");
            tableMapping.ColumnMappings.Add("Patient_Age_Day", "Patient_Age_Day");
            tableMapping.ColumnMappings.Add("Patient_Age_Month", "Patient_Age_Month");
            tableMapping.ColumnMappings.Add("Patient_Age_Year", "Patient_Age_Year");
            tableMapping.ColumnMappings.Add("Lab_Report_Result1", "Lab_Report_Result1");
            tableMapping.ColumnMappings.Add("Ins_Company_Code", "Ins_Company_Code");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_Ar", "Ins_Company_Name_Ar");
            tableMapping.ColumnMappings.Add("Ins_Company_Name_En", "Ins_Company_Name_En");
            tableMapping.ColumnMappings.Add("User_ID_confirmed", "User_ID_confirmed");
            tableMapping.ColumnMappings.Add("Usr_User_Name", "Usr_User_Name");
            tableMapping.ColumnMappings.Add("ResultBy_UserID", "ResultBy_UserID");
            tableMapping.ColumnMappings.Add("ResultBy_UserName", "ResultBy_UserName");
            tableMapping.ColumnMappings.Add("Lab_RequestNo", "Lab_RequestNo");
            tableMapping.ColumnMappings.Add("Policy_Number", "Policy_Number");
            tableMapping.ColumnMappings.Add("Ins_PolicyName", "Ins_PolicyName");
            tableMapping.ColumnMappings.Add("IDNo", "IDNo");
            // Signature image columns go through the same name-to-name mapping as the text fields;
            // the mappings carry no types, which come from the typed table's column definitions.
            tableMapping.ColumnMappings.Add("Signature_Img", "Signature_Img");
            tableMapping.ColumnMappings.Add("Signature_Img_Name", "Signature_Img_Name");
            tableMapping.ColumnMappings.Add("Lab_RequestDate", "Lab_RequestDate");
            tableMapping.ColumnMappings.Add("Lab_Count", "Lab_Count");
            tableMapping.ColumnMappings.Add("ResultByDoctorName", "ResultByDoctorName");
            tableMapping.ColumnMappings.Add("ResultByDoctor_Signature_Img", "ResultByDoctor_Signature_Img");
            tableMapping.ColumnMappings.Add("ResultByDoctor_Signature_Img_Name", "ResultByDoctor_Signature_Img_Name");
            tableMapping.ColumnMappings.Add("ResultByDoctor_Code", "ResultByDoctor_Code");
            tableMapping.ColumnMappings.Add("ResultByDoctor_MOHNo", "ResultByDoctor_MOHNo");
            tableMapping.ColumnMappings.Add("specimen_Date", "specimen_Date");
            tableMapping.ColumnMappings.Add("Confirmation_Date", "Confirmation_Date");
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("Visit_Date", "Visit_Date");
            tableMapping.ColumnMappings.Add("Is_Urgent", "Is_Urgent");
            tableMapping.ColumnMappings.Add("Alternative_Lab_No", "Alternative_Lab_No");
            tableMapping.ColumnMappings.Add("Old_Lab_TestName", "Old_Lab_TestName");
            tableMapping.ColumnMappings.Add("Patient_History", "Patient_History");
            tableMapping.ColumnMappings.Add("Significant_Signs", "Significant_Signs");
            tableMapping.ColumnMappings.Add("Visit_DateTime", "Visit_DateTime");
            tableMapping.ColumnMappings.Add("Result_DateTime", "Result_DateTime");
            tableMapping.ColumnMappings.Add("Sample_Place", "Sample_Place");
            tableMapping.ColumnMappings.Add("Sample_Status", "Sample_Status");
            tableMapping.ColumnMappings.Add("ConfirmByDoctor_Signature_Img_Name", "ConfirmByDoctor_Signature_Img_Name");
            tableMapping.ColumnMappings.Add("ConfirmByDoctor_Signature_Img", "ConfirmByDoctor_Signature_Img");
            tableMapping.ColumnMappings.Add("Lab_GroupLayout", "Lab_GroupLayout");
            tableMapping.ColumnMappings.Add("DOB_Gregorian", "DOB_Gregorian");
            tableMapping.ColumnMappings.Add("CountryNameEn", "CountryNameEn");
            tableMapping.ColumnMappings.Add("Patient_ID_Type", "Patient_ID_Type");
            tableMapping.ColumnMappings.Add("QrScannerText", "QrScannerText");
            tableMapping.ColumnMappings.Add("Patient_Name_Ar", "Patient_Name_Ar");
            tableMapping.ColumnMappings.Add("Patient_Name_En", "Patient_Name_En");
            tableMapping.ColumnMappings.Add("PDF_FileName", "PDF_FileName");
            tableMapping.ColumnMappings.Add("Patient_BirthDate", "Patient_BirthDate");
            tableMapping.ColumnMappings.Add("StaffID", "StaffID");
            tableMapping.ColumnMappings.Add("ClinicDept_Code", "ClinicDept_Code");
            tableMapping.ColumnMappings.Add("DoctorNameAr", "DoctorNameAr");
            tableMapping.ColumnMappings.Add("DoctorNameEn", "DoctorNameEn");
            tableMapping.ColumnMappings.Add("Patient_FirstName_Ar", "Patient_FirstName_Ar");
            tableMapping.ColumnMappings.Add("Patient_FirstName_En", "Patient_FirstName_En");
            tableMapping.ColumnMappings.Add("PanicLab_MaleMinRange", "PanicLab_MaleMinRange");
            tableMapping.ColumnMappings.Add("PanicLab_MaleMaxRange", "PanicLab_MaleMaxRange");
            tableMapping.ColumnMappings.Add("PanicLab_FemaleMinRange", "PanicLab_FemaleMinRange");
            tableMapping.ColumnMappings.Add("PanicLab_FemaleMaxRange", "PanicLab_FemaleMaxRange");
            tableMapping.ColumnMappings.Add("IsPanicValue", "IsPanicValue");
            tableMapping.ColumnMappings.Add("MinPanicRange", "MinPanicRange");
            tableMapping.ColumnMappings.Add("MaxPanicRange", "MaxPanicRange");
            tableMapping.ColumnMappings.Add("ProviderNo_Source", "ProviderNo_Source");
            tableMapping.ColumnMappings.Add("ProviderNo_Target", "ProviderNo_Target");
            tableMapping.ColumnMappings.Add("Shared_RequestNo", "Shared_RequestNo");
            tableMapping.ColumnMappings.Add("Fk_Pat_ID", "Fk_Pat_ID");
            tableMapping.ColumnMappings.Add("Bill_No", "Bill_No");
            tableMapping.ColumnMappings.Add("MaxMinRange", "MaxMinRange");
            tableMapping.ColumnMappings.Add("Request_DateTime", "Request_DateTime");
            tableMapping.ColumnMappings.Add("ResultTime", "ResultTime");
            tableMapping.ColumnMappings.Add("SampleType_Name", "SampleType_Name");
            tableMapping.ColumnMappings.Add("SampleType_ID", "SampleType_ID");
            tableMapping.ColumnMappings.Add("ShowCommentsLabel", "ShowCommentsLabel");
            tableMapping.ColumnMappings.Add("EmployerID_Number", "EmployerID_Number");
            tableMapping.ColumnMappings.Add("Lab_ReportDateType", "Lab_ReportDateType");
            tableMapping.ColumnMappings.Add("IsCredit", "IsCredit");
            tableMapping.ColumnMappings.Add("ConfirmByDoctor_DoctorNameEn", "ConfirmByDoctor_DoctorNameEn");
            tableMapping.ColumnMappings.Add("ConfirmByDoctor_MOHNo", "ConfirmByDoctor_MOHNo");
            tableMapping.ColumnMappings.Add("MainDoctor_MOHNo", "MainDoctor_MOHNo");
            tableMapping.ColumnMappings.Add("Diag_Det_Code", "Diag_Det_Code");
            tableMapping.ColumnMappings.Add("InteriorNotes", "InteriorNotes");
            // Registering the mapping on the adapter is what routes the first result set's columns
            // into the typed table by these names during Fill.
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            // The connection is created closed; the adapter's Fill opens it for the duration of a
            // fill and closes it again when it was closed beforehand.
            this._connection = new global::Microsoft.Data.SqlClient.SqlConnection();
            // The connection string comes from the ClinicSystemConnectionString entry in the
            // application's configuration, read when the connection is first needed.
            this._connection.ConnectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings["ClinicSystemConnectionString"].ConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // One slot because this adapter issues a single query; both Fill and GetData use index
            // 0.
            this._commandCollection = new global::Microsoft.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::Microsoft.Data.SqlClient.SqlCommand();
            // Reading Connection here builds it from configuration when nothing was assigned yet,
            // so the command and the Connection property share one connection object.
            this._commandCollection[0].Connection = this.Connection;
            // With CommandType.StoredProcedure the schema-qualified name is called directly and
            // the parameters travel by name, not embedded in SQL text.
            this._commandCollection[0].CommandText = "Plus.spRPTLabResultReport";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            global::Microsoft.Data.SqlClient.SqlParameter param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // The return-value parameter occupies index 0, which is why Fill and GetData write the
            // twelve inputs at indexes 1 through 12 in the order declared here; inserting or
            // reordering a parameter shifts every index those methods use.
            param.ParameterName = "@RETURN_VALUE";
            param.DbType = global::System.Data.DbType.Int32;
            param.SqlDbType = global::System.Data.SqlDbType.Int;
            param.Size = 4;
            param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // Input parameters leave Direction at its default of Input; together with IsNullable,
            // the DBNull handling in Fill and GetData lets any of them reach the procedure as SQL
            // NULL.
            param.ParameterName = "@Lab_No";
            param.DbType = global::System.Data.DbType.Int32;
            param.SqlDbType = global::System.Data.SqlDbType.Int;
            param.Size = 4;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@LabPatient";
            param.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            // With an explicit Size of 10 on an NVarChar parameter, SqlClient sends at most 10
            // characters, so a 12-character patient value reaches the procedure as its first 10.
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Lab_Type";
            param.DbType = global::System.Data.DbType.Int32;
            param.SqlDbType = global::System.Data.SqlDbType.Int;
            param.Size = 4;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // BigInt, so the branch id travels as a 64-bit value matching the long? argument of
            // Fill and GetData.
            param.ParameterName = "@Fk_Branch_ID";
            param.DbType = global::System.Data.DbType.Int64;
            param.SqlDbType = global::System.Data.SqlDbType.BigInt;
            param.Size = 8;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // Bit parameters receive bool values, sent as 1 for true and 0 for false, with a null
            // argument becoming DBNull in Fill and GetData.
            param.ParameterName = "@IS_EngLang";
            param.DbType = global::System.Data.DbType.Boolean;
            param.SqlDbType = global::System.Data.SqlDbType.Bit;
            param.Size = 1;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Lab_RequestNo";
            param.DbType = global::System.Data.DbType.Decimal;
            param.SqlDbType = global::System.Data.SqlDbType.Decimal;
            param.Size = 9;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Lab_GroupCode";
            param.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            // Group codes share the same 10-character limit as @LabPatient; longer text is cut to
            // its first 10 characters.
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@AllinBill_No";
            param.DbType = global::System.Data.DbType.Boolean;
            param.SqlDbType = global::System.Data.SqlDbType.Bit;
            param.Size = 1;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@ForPrint";
            param.DbType = global::System.Data.DbType.Boolean;
            param.SqlDbType = global::System.Data.SqlDbType.Bit;
            param.Size = 1;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Lab_RequestDate";
            param.SqlDbType = global::System.Data.SqlDbType.NVarChar;
            // The request date is passed as text of at most 10 characters rather than as a date
            // type, so its format is settled between the caller and the procedure, and longer text
            // is cut to the first 10 characters.
            param.Size = 10;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            // The last two inputs follow the same layout: Fill and GetData write @Screen_ID at
            // index 11 and @Diag_Header_Code at index 12, matching their position in this list.
            param.ParameterName = "@Screen_ID";
            param.DbType = global::System.Data.DbType.Int32;
            param.SqlDbType = global::System.Data.SqlDbType.Int;
            param.Size = 4;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
            param = new global::Microsoft.Data.SqlClient.SqlParameter();
            param.ParameterName = "@Diag_Header_Code";
            param.DbType = global::System.Data.DbType.Decimal;
            param.SqlDbType = global::System.Data.SqlDbType.Decimal;
            param.Size = 9;
            param.IsNullable = true;
            param.SourceColumn = null;
            this._commandCollection[0].Parameters.Add(param);
        }
        
        /// <summary>
        /// Marked as the default fill method for data-bound designers; the caller owns and supplies
        /// the table that receives the rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(DataSet_LabResult.spRPTLabResultReportDataTable dataTable, global::System.Nullable<int> Lab_No, string LabPatient, global::System.Nullable<int> Lab_Type, global::System.Nullable<long> Fk_Branch_ID, global::System.Nullable<bool> IS_EngLang, global::System.Nullable<decimal> Lab_RequestNo, string Lab_GroupCode, global::System.Nullable<bool> AllinBill_No, global::System.Nullable<bool> ForPrint, string Lab_RequestDate, global::System.Nullable<int> Screen_ID, global::System.Nullable<decimal> Diag_Header_Code) {
            // Repointing SelectCommand on every call ties the shared adapter to the
            // stored-procedure command before any parameter value is set.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Each nullable argument maps to one parameter: a present value is written as-is and a
            // missing one as DBNull.Value, so Lab_No = 42 sets Parameters[1] to 42 while Lab_No =
            // null sends SQL NULL.
            if ((Lab_No.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(Lab_No.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            // Strings are tested against null instead of HasValue; an empty string is not null and
            // is sent as empty NVarChar text, not as NULL.
            if ((LabPatient == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(LabPatient));
            }
            if ((Lab_Type.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((int)(Lab_Type.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            // The long cast matches the BigInt parameter; since every index from 1 to 12 is
            // written on each call, no value from an earlier call is left behind.
            if ((Fk_Branch_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((long)(Fk_Branch_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((IS_EngLang.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((bool)(IS_EngLang.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Lab_RequestNo.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((decimal)(Lab_RequestNo.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((Lab_GroupCode == null)) {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = ((string)(Lab_GroupCode));
            }
            if ((AllinBill_No.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((bool)(AllinBill_No.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((ForPrint.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[9].Value = ((bool)(ForPrint.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((Lab_RequestDate == null)) {
                this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[10].Value = ((string)(Lab_RequestDate));
            }
            if ((Screen_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[11].Value = ((int)(Screen_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((Diag_Header_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[12].Value = ((decimal)(Diag_Header_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // Clearing happens only after all parameters are set, just before the query; with
            // ClearBeforeFill false the existing rows stay and the returned rows are loaded into
            // the table alongside them.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The adapter's Fill returns the number of rows added to or refreshed in the table,
            // opens the connection if it is closed and closes it afterwards; a database error from
            // the procedure surfaces as an exception from this call.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Marked as the default select method; unlike Fill, it builds and returns its own table
        /// and leaves the caller's tables untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual DataSet_LabResult.spRPTLabResultReportDataTable GetData(global::System.Nullable<int> Lab_No, string LabPatient, global::System.Nullable<int> Lab_Type, global::System.Nullable<long> Fk_Branch_ID, global::System.Nullable<bool> IS_EngLang, global::System.Nullable<decimal> Lab_RequestNo, string Lab_GroupCode, global::System.Nullable<bool> AllinBill_No, global::System.Nullable<bool> ForPrint, string Lab_RequestDate, global::System.Nullable<int> Screen_ID, global::System.Nullable<decimal> Diag_Header_Code) {
            // The parameter setup below mirrors Fill step for step, including @RETURN_VALUE at
            // index 0, so a change to the parameter list has to be made in both methods.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((Lab_No.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(Lab_No.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            // As in Fill, a null string becomes DBNull while an empty string is sent as empty
            // text.
            if ((LabPatient == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(LabPatient));
            }
            if ((Lab_Type.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((int)(Lab_Type.Value));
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
            if ((IS_EngLang.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((bool)(IS_EngLang.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Lab_RequestNo.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[6].Value = ((decimal)(Lab_RequestNo.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((Lab_GroupCode == null)) {
                this.Adapter.SelectCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[7].Value = ((string)(Lab_GroupCode));
            }
            if ((AllinBill_No.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[8].Value = ((bool)(AllinBill_No.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((ForPrint.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[9].Value = ((bool)(ForPrint.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((Lab_RequestDate == null)) {
                this.Adapter.SelectCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[10].Value = ((string)(Lab_RequestDate));
            }
            if ((Screen_ID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[11].Value = ((int)(Screen_ID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((Diag_Header_Code.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[12].Value = ((decimal)(Diag_Header_Code.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            // A fresh table for each call means ClearBeforeFill plays no part here and two calls
            // never share rows.
            DataSet_LabResult.spRPTLabResultReportDataTable dataTable = new DataSet_LabResult.spRPTLabResultReportDataTable();
            // Only the table is returned, so callers take the row count from the returned table's
            // Rows.Count.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
