/*
 * Tests ExcelFile against Book.xls in the test run's base directory. Opening a workbook fills
 * ExcelWorkSheets in sheet order, and GetWorkSheetByName returns a DataSet whose table is keyed by
 * the sheet name. Failures show up in ErrorMessage and leave ExcelWorkSheets null or the DataSet
 * empty.
 */
using System;
using System.Data;
using ExcelFileBO;
using Xunit;

namespace ExcelFileBO.Tests
{
    public class ExcelFileTests
    {
        // Book.xls holds two sheets: "People" (Name, Age: Ann 31, Bob 42) and "My Stock" (Item, Count: Bolts 120).
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";

        [Fact]
        public void OpeningAWorkbookListsItsWorksheetsAndReadsEach()
        {
            ExcelFile book = new ExcelFile(Dir, "Book.xls");

            Assert.Null(book.ErrorMessage);
            Assert.Equal(2, book.ExcelWorkSheets.Count);
            // Sheet names keep the trailing $, and a name with a space comes back in single
            // quotes.
            Assert.Equal("People$", book.ExcelWorkSheets[0].TableName);
            Assert.Equal("'My Stock$'", book.ExcelWorkSheets.getWorkSheet(1).TableName);

            DataTable people = book.GetWorkSheetByName("People$").Tables["People$"];
            Assert.Equal(new[] { "Name", "Age" }, new[] { people.Columns[0].ColumnName, people.Columns[1].ColumnName });
            // Numeric cells come back as double, so Age 31 compares as 31.0.
            Assert.Equal(new object[] { "Ann", 31.0 }, people.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Bob", 42.0 }, people.Rows[1].ItemArray);
            Assert.Equal(2, people.Rows.Count);

            DataTable stock = book.GetWorkSheetByName("'My Stock$'").Tables["'My Stock$'"];
            Assert.Equal("Item", stock.Columns[0].ColumnName);
            Assert.Equal(new object[] { "Bolts", 120.0 }, stock.Rows[0].ItemArray);
            Assert.Null(book.ErrorMessage);
        }

        [Fact]
        public void OnlyXlsFilesPassTheTypeCheck()
        {
            ExcelFile notes = new ExcelFile(Dir, "notes.txt");
            Assert.Equal("Wrong File Type Jerky", notes.ErrorMessage);
            Assert.Null(notes.ExcelWorkSheets);

            // The type check ignores case, so BOOK.XLS passes it, and any error it then gets is
            // not the type error.
            ExcelFile upper = new ExcelFile(Dir, "BOOK.XLS");
            Assert.NotEqual("Wrong File Type Jerky", upper.ErrorMessage);
        }

        [Fact]
        public void FileTypeIsTheTextAfterTheLastDot()
        {
            // FileType is the text after the last dot, so My.Book.xls gives xls, and a name with
            // no dot gives the whole name.
            Assert.Equal("xls", new ExcelFile(Dir, "My.Book.xls").FileType);
            ExcelFile noDot = new ExcelFile(Dir, "Book");
            Assert.Equal("Book", noDot.GetFileType());
        }

        [Fact]
        public void AMissingFileSetsErrorMessageNamingIt()
        {
            ExcelFile missing = new ExcelFile(Dir, "Missing.xls");

            Assert.Contains("Missing.xls", missing.ErrorMessage);
            Assert.Null(missing.ExcelWorkSheets);
        }

        [Fact]
        public void BadOrUnknownSheetNamesGiveAnEmptyDataSet()
        {
            ExcelFile book = new ExcelFile(Dir, "Book.xls");

            // A malformed name sets "Invalid worksheet name", while a well-formed but absent name
            // sets an error that names it.
            Assert.Empty(book.GetWorkSheetByName("People$] UNION SELECT * FROM [x").Tables);
            Assert.Equal("Invalid worksheet name", book.ErrorMessage);

            Assert.Empty(book.GetWorkSheetByName("Nothing$").Tables);
            Assert.Contains("Nothing$", book.ErrorMessage);
        }

        [Fact]
        public void SettingFileNameLaterReadsThatWorkbook()
        {
            ExcelFile book = new ExcelFile(Dir, "Missing.xls");
            // Assigning FileName after a failed open makes later reads use the new file.
            book.FileName = "Book.xls";

            Assert.Equal(2, book.GetWorkSheetByName("People$").Tables["People$"].Rows.Count);
        }
    }
}
