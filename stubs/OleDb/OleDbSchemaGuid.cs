// Stand-in for System.Data.OleDb.OleDbSchemaGuid, for machines without the Jet OLE DB provider
// (compiled in off Windows only; see src/ExcelFileBO.csproj). Holds only the member ExcelFile uses.
using System;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        /// <summary>
        /// The tables schema (DBSCHEMA_TABLES): one row per worksheet.
        /// </summary>
        public static readonly Guid Tables = new Guid("c8b522d1-5cf3-11ce-ade5-00aa0044773d");
    }
}
