// Stand-in for System.Data.OleDb.OleDbConnection over the Jet provider's Excel 8.0 driver, for
// machines without it (compiled in off Windows only; see src/ExcelFileBO.csproj). It reads the
// workbook named by Data Source with ExcelDataReader, and holds only the members ExcelFile uses.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private string _ConnectionString;
        private List<string> _TableNames;

        public OleDbConnection(string connectionString)
        {
            _ConnectionString = connectionString;
        }

        /// <summary>
        /// Reads the workbook's sheet names, closing the file again.
        /// </summary>
        public void Open()
        {
            _TableNames = ReadWorkbook(_ConnectionString, reader => {
                List<string> names = new List<string>();
                do {
                    names.Add(TableName(reader.Name));
                } while (reader.NextResult());
                return names;
            });
        }

        public void Close()
        {
            _TableNames = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Returns a table with a TABLE_NAME column, one row per worksheet.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables) {
                throw new NotSupportedException("Only the Tables schema is supported.");
            }
            DataTable tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME", typeof(string));
            foreach (string name in _TableNames) {
                tables.Rows.Add(name);
            }
            return tables;
        }

        /// <summary>
        /// Names a sheet as the provider does: its name plus "$", in single quotes when the name
        /// holds anything but letters, digits and underscores.
        /// </summary>
        internal static string TableName(string sheetName)
        {
            string name = sheetName + "$";
            return Regex.IsMatch(sheetName, @"^\w*$") ? name : "'" + name + "'";
        }

        /// <summary>
        /// Opens the .xls file named by the connection string's Data Source, hands it to read and
        /// closes it again.
        /// </summary>
        internal static T ReadWorkbook<T>(string connectionString, Func<IExcelDataReader, T> read)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            using (FileStream stream = File.OpenRead((string)builder["Data Source"]))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream)) {
                return read(reader);
            }
        }
    }
}
