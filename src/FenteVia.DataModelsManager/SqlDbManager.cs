using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenteVia.DataModelsManager
{
    /// <summary>
    /// Runs the stored procedures of the database named by a connection string of Web.config. The caller's
    /// SqlParameter objects are used as they are, so output parameters are read back from them, and they are
    /// detached after each call so that callers may pass them again. An input value of null is sent as SQL NULL.
    /// </summary>
    public class SqlDbManager
    {
        private readonly string connectionStringName;

        public SqlDbManager(string connectionStringName)
        {
            this.connectionStringName = connectionStringName;
        }

        private T Run<T>(string procName, SqlParameter[] parameters, Func<SqlCommand, T> action)
        {
            using (var connection = new SqlConnection(ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString))
            using (var command = new SqlCommand(procName, connection))
            {
                // a text query such as "select [Plus].[Ufn_...](@a)" runs as text, everything else as a procedure
                command.CommandType = procName.TrimStart().StartsWith("select ", StringComparison.OrdinalIgnoreCase)
                    ? CommandType.Text : CommandType.StoredProcedure;
                foreach (var p in parameters ?? new SqlParameter[0])
                {
                    p.ParameterName = p.ParameterName.Trim();
                    if (p.Value is JValue jvalue) p.Value = jvalue.Value;
                    if (p.Value == null && (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
                        p.Value = DBNull.Value;
                    command.Parameters.Add(p);
                }
                try
                {
                    connection.Open();
                    return action(command);
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        public DataTable ExecuteQueryStoredProcedure(string procName, params SqlParameter[] parameters)
        {
            return Run(procName, parameters, command =>
            {
                var table = new DataTable();
                using (var adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                return table;
            });
        }

        public int ExecuteNonQueryStoredProcedure(string procName, params SqlParameter[] parameters)
        {
            return Run(procName, parameters, command => command.ExecuteNonQuery());
        }

        public string ExecuteScalarStoredProcedure(string procName, params SqlParameter[] parameters)
        {
            return Run(procName, parameters, command => Convert.ToString(command.ExecuteScalar()));
        }

        public object ExecuteQueryFunction(string sqlText, params SqlParameter[] parameters)
        {
            return Run(sqlText, parameters, command =>
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        /// <summary>The rows of the first result set as a JSON array; each key is its column name with the first letter in lower case.</summary>
        public string GetStoredProcedureResultToJson(string procName, params SqlParameter[] parameters)
        {
            var table = ExecuteQueryStoredProcedure(procName, parameters);
            var rows = new JArray();
            foreach (DataRow row in table.Rows)
            {
                var item = new JObject();
                foreach (DataColumn column in table.Columns)
                {
                    var name = column.ColumnName.Length > 0 ? char.ToLowerInvariant(column.ColumnName[0]) + column.ColumnName.Substring(1) : "";
                    item[name] = row.IsNull(column) ? JValue.CreateNull() : JToken.FromObject(row[column]);
                }
                rows.Add(item);
            }
            return rows.ToString(Formatting.None);
        }

        /// <summary>The first row mapped to a new T by column name, or null when there is none.</summary>
        public T GetStoredProcedureResultToObject<T>(string procName, params SqlParameter[] parameters) where T : class, new()
        {
            return GetStoredProcedureResultToList<T>(procName, parameters).FirstOrDefault();
        }

        /// <summary>Every row mapped to a new T: each column fills the public property of the same name (case ignored).</summary>
        public List<T> GetStoredProcedureResultToList<T>(string procName, params SqlParameter[] parameters) where T : new()
        {
            var table = ExecuteQueryStoredProcedure(procName, parameters);
            var columns = table.Columns.Cast<DataColumn>()
                .Select(column => new { column, property = typeof(T).GetProperty(column.ColumnName,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase) })
                .Where(c => c.property != null && c.property.CanWrite)
                .Select(c => new { c.column, c.property, type = Nullable.GetUnderlyingType(c.property.PropertyType) ?? c.property.PropertyType })
                .ToList();
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var c in columns)
                {
                    if (row.IsNull(c.column)) continue;
                    c.property.SetValue(item, c.type.IsInstanceOfType(row[c.column]) ? row[c.column] : Convert.ChangeType(row[c.column], c.type));
                }
                list.Add(item);
            }
            return list;
        }
    }
}
