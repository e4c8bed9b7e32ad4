// Stand-in for System.Data.OleDb.OleDbDataAdapter over the Jet provider's Excel 8.0 driver, for
// machines without it (compiled in off Windows only; see src/ExcelFileBO.csproj). It runs the one
// query form ExcelFile builds, "SELECT * FROM [table]", and holds only the members ExcelFile uses.
using System.Data.Common;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private string _SelectCommandText;
        private string _SelectConnectionString;
        private DataTableMappingCollection _TableMappings = new DataTableMappingCollection();

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            _SelectCommandText = selectCommandText;
            _SelectConnectionString = selectConnectionString;
        }

        public DataTableMappingCollection TableMappings
        {
            get { return _TableMappings; }
        }

        /// <summary>
        /// Adds the worksheet's rows to dataSet as one table, named by the mapping for "Table".
        /// The sheet's first row gives the column names; returns the number of rows added.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            Match query = Regex.Match(_SelectCommandText, @"^SELECT \* FROM \[(.*)\]$", RegexOptions.IgnoreCase);
            if (!query.Success) {
                throw new NotSupportedException("Unsupported query: " + _SelectCommandText);
            }
            string tableName = query.Groups[1].Value;
            return OleDbConnection.ReadWorkbook(_SelectConnectionString, reader => {
                while (!string.Equals(OleDbConnection.TableName(reader.Name), tableName, StringComparison.OrdinalIgnoreCase)) {
                    if (!reader.NextResult()) {
                        throw new InvalidOperationException("The workbook holds no worksheet '" + tableName + "'.");
                    }
                }
                DataTable table = dataSet.Tables.Add(DataTableMappingCollection.GetTableMappingBySchemaAction(
                    _TableMappings, "Table", "Table", MissingMappingAction.Passthrough).DataSetTable);
                if (!reader.Read()) {
                    return 0;
                }
                for (int i = 0; i < reader.FieldCount; i++) {
                    object header = reader.GetValue(i);
                    table.Columns.Add(header == null ? "F" + (i + 1) : header.ToString(), typeof(object));
                }
                while (reader.Read()) {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                return table.Rows.Count;
            });
        }
    }
}
