using System;
using System.Data;
using System.Data.OleDb;
using Microsoft.VisualBasic;

namespace ExcelFileBO
{
    
    /// <summary>
    /// Represents an Excel File (Workbook)
    /// Allows for retrieval of Excel File attributes ie. FileName, FileType
    /// Allows for retrieval of Excel File worksheets
    /// </summary>
    public class ExcelFile
    {
        private string _ErrorMessage;
        private WorkSheets _ExcelWorkSheets;
        private string _FileName;
        private string _FileType;
        private string _Path;

        /// <summary>
        /// Built fresh on every read from Path and FileName, so setting either after construction
        /// changes which file later queries open.
        /// </summary>
        private string ConnectionString
        {
            get {
                // Path and FileName are joined with nothing between them, so Path must already end
                // with a directory separator.
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.Path + this.FileName + ";Extended Properties=Excel 8.0;";
            }
        }
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }
        public WorkSheets ExcelWorkSheets
        {
            get { return _ExcelWorkSheets; }
            set { _ExcelWorkSheets = value; }
        }
       

        /// <summary>
        /// The Excel File Name
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public string FileType
        {
            get {
                // Parsed once and cached; changing FileName afterwards leaves FileType at the old
                // extension.
                if (_FileType == null) {
                    GetFileType();
                }
                return _FileType;
            }
        }
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }
        /// <summary>
        /// Excel File Constructor
        /// Sets _Path and _FileName to the arguments passed in
        /// Validates passed in information represents an Excel file
        /// Loads all worksheets found in the Excel File
        /// </summary>
        public ExcelFile(string path, string fileName)
        {
                _Path = path;
                _FileName = fileName;

                // UCase makes the check case-insensitive, so "Book.xls" and "BOOK.XLS" both pass;
                // any other extension only sets ErrorMessage, and ExcelWorkSheets stays null.
                if (Strings.UCase(this.FileType) != "XLS") {
                    this.ErrorMessage = "Wrong File Type Jerky";
                } else {
                    LoadWorkSheetNames();
                }
        }
        /// <summary>
        /// Loads worksheet names found in Excel file
        /// Sets _ErrorMessage
        /// </summary>
        private void LoadWorkSheetNames()
        {
            DataTable schemaTable = null;
            short i = 0;
                        
            try {

                using (OleDbConnection objConn = new OleDbConnection(this.ConnectionString)) {
                objConn.Open();
                // Each sheet comes back as a table row whose TABLE_NAME is the name to pass to
                // GetWorkSheetByName.
                schemaTable = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                objConn.Close();
                }

                WorkSheets wsList = new WorkSheets();
                // With no rows, ExcelWorkSheets is left null rather than set to an empty
                // collection.
                if (schemaTable.Rows.Count > 0) {
                    // The index is a short, so more than 32767 schema rows would overflow it.
                    for (i = 0; i <= schemaTable.Rows.Count - 1; i++) {
                      wsList.add(new WorkSheet(schemaTable.Rows[i]["TABLE_NAME"].ToString()));
                    }
                _ExcelWorkSheets = wsList;
                }
            } catch (Exception e) {
                _ErrorMessage = e.Message;
            }
        }
        /// <summary>
        /// Returns a DataSet of data (NON WRITEABLE) from the specified Excel Worksheet
        /// </summary>
        public DataSet GetWorkSheetByName(string workSheetName)
        {
            DataSet thisSheet = new DataSet();

            // A ']' would close the bracketed name early and change the SQL text, so such names
            // are refused before any query runs.
            if (workSheetName != null && workSheetName.IndexOf(']') >= 0) {
                _ErrorMessage = "Invalid worksheet name";
                return thisSheet;
            }

            try {
                OleDbDataAdapter fillData = new OleDbDataAdapter("SELECT * FROM [" + workSheetName + "]", this.ConnectionString);
                // The filled table is named after the sheet rather than the adapter's default
                // "Table".
                fillData.TableMappings.Add("Table", workSheetName);
                fillData.Fill(thisSheet);
           
            } catch (Exception e) {
                // On failure the returned DataSet is empty and the reason is left in ErrorMessage.
                _ErrorMessage = e.Message;
            }

            return thisSheet;
        }
        /// <summary>
        /// Returns the text following the last . in FileName
        /// </summary>
        public string GetFileType()
        {
            // For "Book.xls", InStrRev gives 5 and Len gives 8, so Right takes 3 characters:
            // "xls". With no dot, the whole name is returned.
            _FileType = Strings.Right(this.FileName, Strings.Len(this.FileName) - Strings.InStrRev(this.FileName, ".", -1, CompareMethod.Binary));
            return _FileType;
        }
    }
}
