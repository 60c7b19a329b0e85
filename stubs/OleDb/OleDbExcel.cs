// Stand-in for the Jet/ACE OLE DB Excel driver behind System.Data.OleDb, which Mono lacks: the
// classes and members that Tool_InportExecl calls. It reads the workbook named by the connection
// string's Data Source (.xls or .xlsx) through NPOI, the sheet named in "SELECT * From [Name$]",
// with the first row as column names when the connection string says HDR=YES; cells come back
// as text. Compiled into the application, these types take the place of System.Data's (CS0436).
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private IWorkbook workbook;
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }

        private string Setting(string name)
        {
            Match m = Regex.Match(ConnectionString, name + @"\s*=\s*([^;'""]*)", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        public void Open()
        {
            using (var file = new FileStream(Setting("Data Source"), FileMode.Open, FileAccess.Read)) workbook = WorkbookFactory.Create(file);
        }

        public void Close() { workbook = null; }
        public void Dispose() { Close(); }

        /// <summary>One row per sheet, with its name as "Name$" in TABLE_NAME.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var dt = new DataTable();
            dt.Columns.Add("TABLE_NAME");
            for (int i = 0; i < workbook.NumberOfSheets; i++) dt.Rows.Add(workbook.GetSheetName(i) + "$");
            return dt;
        }

        /// <summary>Fills dt with the sheet that the query names; every cell as its displayed text.</summary>
        internal int Read(string commandText, DataTable dt)
        {
            string name = Regex.Match(commandText, @"\[(.*?)\$?\]").Groups[1].Value;
            ISheet sheet = workbook.GetSheet(name);
            if (sheet == null) throw new InvalidOperationException("The sheet '" + name + "' is not in the workbook.");
            bool header = Setting("HDR").Equals("YES", StringComparison.OrdinalIgnoreCase);
            var text = new DataFormatter(CultureInfo.InvariantCulture);
            int columns = 0;
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null) columns = Math.Max(columns, row.LastCellNum);
            }
            IRow names = header ? sheet.GetRow(0) : null;
            for (int c = 0; c < columns; c++)
            {
                string col = names == null ? "" : text.FormatCellValue(names.GetCell(c)).Trim();
                dt.Columns.Add(col == "" || dt.Columns.Contains(col) ? "F" + (c + 1) : col);
            }
            int count = 0;
            for (int r = header ? 1 : 0; r <= sheet.LastRowNum; r++, count++)
            {
                IRow row = sheet.GetRow(r);
                DataRow dr = dt.NewRow();
                for (int c = 0; c < columns; c++) dr[c] = row == null ? "" : text.FormatCellValue(row.GetCell(c));
                dt.Rows.Add(dr);
            }
            return count;
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public int Fill(DataTable dataTable)
        {
            return SelectCommand.Connection.Read(SelectCommand.CommandText, dataTable);
        }
    }
}
