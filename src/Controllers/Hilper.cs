using System;
using System.Collections.Generic;
using System.Data;

namespace MitaRen.Controllers
{
    public static class Hilper
    {
        /// <summary>
        /// A table with one column per public property of T, in declaration order (a table-valued parameter binds its
        /// columns by position), and one row per item; null values become DBNull.
        /// </summary>
        public static DataTable ToDataTable<T>(List<T> items)
        {
            var table = new DataTable(typeof(T).Name);
            var properties = typeof(T).GetProperties();
            foreach (var property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            foreach (var item in items)
            {
                var row = table.NewRow();
                foreach (var property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
