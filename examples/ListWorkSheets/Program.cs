/*
 * Prints every worksheet of one workbook with its rows. The folder and file name from the command
 * line open an ExcelFile. A set ErrorMessage ends the run with exit code 1, and a wrong argument
 * count ends it with exit code 2.
 */
using System;
using System.Data;
using ExcelFileBO;

namespace ListWorkSheets
{
    /// <summary>
    /// Prints each worksheet of a workbook and its rows: ListWorkSheets.exe folder/ Book.xls
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2) {
                Console.Error.WriteLine("usage: ListWorkSheets.exe <folder ending in a separator> <file name>");
                return 2;
            }
            ExcelFile book = new ExcelFile(args[0], args[1]);
            if (book.ErrorMessage != null) {
                Console.WriteLine(book.ErrorMessage);
                return 1;
            }
            foreach (WorkSheet sheet in book.ExcelWorkSheets) {
                Console.WriteLine(sheet.TableName);
                // Each sheet is read again by its TableName, such as 'My Stock$', and every table
                // in the returned set is printed.
                foreach (DataTable table in book.GetWorkSheetByName(sheet.TableName).Tables) {
                    foreach (DataRow row in table.Rows) {
                        Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
                    }
                }
            }
            return 0;
        }
    }
}
