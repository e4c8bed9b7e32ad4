/*
 * Holds one worksheet name, read by ExcelFile from the TABLE_NAME column of the OLE DB schema
 * table; a caller can pass this name to GetWorkSheetByName.
 */
namespace ExcelFileBO
{
    public class WorkSheet
    {
        #region Private Variables

        private string _TableName;
        #endregion

        #region Public Properties
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        #endregion
        /// <summary>
        /// Class Constructor
        /// Required sets the TableName property
        /// </summary>
        public WorkSheet(string tableName)
        {
            // The name is set only here, at construction.
            this.TableName = tableName;
        }
    }
}
