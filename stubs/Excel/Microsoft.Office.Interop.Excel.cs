// Stand-in for Microsoft Excel, the Office program that Microsoft.Office.Interop.Excel automates,
// which these machines don't have. It keeps the members that src/Module/Common/ExportFile.cs calls:
// a workbook with one sheet "Sheet1" holding cell values, fonts, merges, borders, alignment and
// hidden columns, and SaveAs writes them as a real .xlsx through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlRangeAutoFormat { xlRangeAutoFormatClassic1 = 1 }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();
        public Workbooks Workbooks { get { return workbooks; } }
        /// <summary>The sheets of the last workbook added.</summary>
        public Sheets Sheets { get { return workbooks.Last.Sheets; } }
        /// <summary>
        /// This always gives cell A1 of the last workbook added; in Excel, ActiveCell follows the
        /// selection.
        /// </summary>
        public Range ActiveCell { get { return workbooks.Last.Sheet.Cells[1, 1]; } }
        /// <summary>
        /// Quit does nothing here; Excel's Quit closes the application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        internal Workbook Last;
        /// <summary>A blank workbook with the sheet "Sheet1"; the template name is not used.</summary>
        public Workbook Add(object template)
        {
            Last = new Workbook();
            return Last;
        }
        /// <summary>
        /// Close does nothing here; Excel's Workbooks.Close closes every open workbook.
        /// </summary>
        public void Close() { }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet = new Worksheet();
        public Sheets Sheets { get { return new Sheets(Sheet); } }
    }

    public class Sheets
    {
        private readonly Worksheet sheet;
        internal Sheets(Worksheet sheet) { this.sheet = sheet; }
        public object this[object index]
        {
            get
            {
                // Only the name "Sheet1" finds the sheet here; Excel also accepts a 1-based number
                // such as 1, and its workbooks may hold other sheets.
                if ("Sheet1".Equals(index)) return sheet;
                throw new ArgumentException("No sheet " + index);
            }
        }
    }

    /// <summary>What one cell, or a whole row, holds.</summary>
    internal class CellData
    {
        public object Value, Bold, Size;
        public string FontName;
        public XlHAlign? Align;
        public bool Left, Top, Bottom, Right;
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxCol = 16384;
        internal readonly SortedDictionary<long, CellData> Data = new SortedDictionary<long, CellData>();
        internal readonly Dictionary<int, CellData> Rows = new Dictionary<int, CellData>();
        internal readonly List<int[]> Merges = new List<int[]>();
        internal readonly HashSet<int> Hidden = new HashSet<int>();

        internal CellData Cell(int row, int col)
        {
            long key = (long)row * MaxCol + col;
            CellData c;
            if (!Data.TryGetValue(key, out c)) Data[key] = c = new CellData();
            return c;
        }

        private Range All { get { return new Range(this, 1, 1, MaxRow, MaxCol); } }
        public Range Cells { get { return All; } }
        public Range Range { get { return All; } }
        public Range Columns { get { return All; } }
        public Range get_Range(object cell1, object cell2) { return All[cell1, cell2]; }

        /// <summary>Writes the sheet as an .xlsx file (strings as text) through NPOI.</summary>
        public void SaveAs(string fileName)
        {
            var book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            var styles = new Dictionary<string, ICellStyle>();
            foreach (var pair in Data)
            {
                int r = (int)(pair.Key / MaxCol), c = (int)(pair.Key % MaxCol);
                CellData d = pair.Value, rowStyle;
                Rows.TryGetValue(r, out rowStyle);
                rowStyle = rowStyle ?? new CellData();
                IRow row = sheet.GetRow(r - 1) ?? sheet.CreateRow(r - 1);
                ICell cell = row.CreateCell(c - 1);
                if (d.Value != null) cell.SetCellValue(Convert.ToString(d.Value));
                bool bold = Convert.ToBoolean(d.Bold ?? rowStyle.Bold ?? false);
                string font = d.FontName ?? rowStyle.FontName ?? "Calibri";
                double size = Convert.ToDouble(d.Size ?? rowStyle.Size ?? 11);
                XlHAlign? align = d.Align ?? rowStyle.Align;
                string key = string.Join("|", bold, font, size, align, d.Left, d.Top, d.Bottom, d.Right);
                ICellStyle style;
                if (!styles.TryGetValue(key, out style))
                {
                    style = book.CreateCellStyle();
                    IFont f = book.CreateFont();
                    f.IsBold = bold;
                    f.FontName = font;
                    f.FontHeightInPoints = size;
                    style.SetFont(f);
                    if (align.HasValue)
                        style.Alignment = align == XlHAlign.xlHAlignLeft ? HorizontalAlignment.Left
                            : align == XlHAlign.xlHAlignRight ? HorizontalAlignment.Right : HorizontalAlignment.Center;
                    if (d.Left) style.BorderLeft = BorderStyle.Thin;
                    if (d.Top) style.BorderTop = BorderStyle.Thin;
                    if (d.Bottom) style.BorderBottom = BorderStyle.Thin;
                    if (d.Right) style.BorderRight = BorderStyle.Thin;
                    styles[key] = style;
                }
                cell.CellStyle = style;
            }
            foreach (int[] m in Merges) sheet.AddMergedRegion(new CellRangeAddress(m[0] - 1, m[2] - 1, m[1] - 1, m[3] - 1));
            foreach (int col in Hidden) sheet.SetColumnHidden(col - 1, true);
            using (var file = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(file);
        }
    }

    /// <summary>A block of cells from (R1, C1) to (R2, C2), both 1-based.</summary>
    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        private readonly bool entireRow;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, bool entireRow = false)
        {
            Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.entireRow = entireRow;
        }

        public Worksheet Worksheet { get { return Sheet; } }

        /// <summary>
        /// [row, column] counted from this block's corner, or [address] ("N1", "A1:D1", or a column
        /// "d"), or [first address, last address]. Setting one stores its value.
        /// </summary>
        public dynamic this[object cell1, object cell2 = null]
        {
            get
            {
                if (cell1 is int && cell2 is int)
                {
                    int r = R1 + (int)cell1 - 1, c = C1 + (int)cell2 - 1;
                    return new Range(Sheet, r, c, r, c);
                }
                string address = cell1 + (cell2 is string ? ":" + cell2 : "");
                string[] parts = address.Split(':');
                int[] first = Parse(parts[0]), last = Parse(parts[parts.Length - 1]);
                return new Range(Sheet, first[0] == 0 ? 1 : first[0], first[1], last[0] == 0 ? Worksheet.MaxRow : last[0], last[1]);
            }
            set { ((Range)this[cell1, cell2]).Value2 = value; }
        }

        /// <summary>{row, column} of an address such as "cj12"; row 0 when only the column is given.</summary>
        private static int[] Parse(string address)
        {
            Match m = Regex.Match(address.Trim(), "^([A-Za-z]+)([0-9]*)$");
            if (!m.Success) throw new ArgumentException("Bad address " + address);
            int col = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + ch - 'A' + 1;
            return new[] { m.Groups[2].Value == "" ? 0 : int.Parse(m.Groups[2].Value), col };
        }

        /// <summary>Each cell of the block, or the row style for a whole row.</summary>
        internal IEnumerable<CellData> Each()
        {
            for (int r = R1; r <= R2; r++)
            {
                if (entireRow)
                {
                    CellData d;
                    if (!Sheet.Rows.TryGetValue(r, out d)) Sheet.Rows[r] = d = new CellData();
                    yield return d;
                    continue;
                }
                for (int c = C1; c <= C2; c++) yield return Sheet.Cell(r, c);
            }
        }

        public object Value2
        {
            // The getter gives only the top-left cell's value here; Excel's Value2 on a block of
            // several cells gives a two-dimensional array.
            get { return Sheet.Cell(R1, C1).Value; }
            set { foreach (CellData d in Each()) d.Value = value; }
        }
        public object Value { get { return Value2; } set { Value2 = value; } }

        public Range EntireRow { get { return new Range(Sheet, R1, 1, R2, Worksheet.MaxCol, true); } }
        public Font Font { get { return new Font(this); } }
        public Borders Borders { get { return new Borders(this); } }

        public object HorizontalAlignment
        {
            get { return Sheet.Cell(R1, C1).Align; }
            set { foreach (CellData d in Each()) d.Align = (XlHAlign)value; }
        }

        public object MergeCells
        {
            get { return Sheet.Merges.Exists(m => m[0] == R1 && m[1] == C1 && m[2] == R2 && m[3] == C2); }
            set { if (true.Equals(value) && !(bool)MergeCells) Sheet.Merges.Add(new[] { R1, C1, R2, C2 }); }
        }

        /// <summary>Hides or shows the block's columns.</summary>
        public object Hidden
        {
            get { return Sheet.Hidden.Contains(C1); }
            set
            {
                for (int c = C1; c <= C2; c++)
                {
                    if (true.Equals(value)) Sheet.Hidden.Add(c); else Sheet.Hidden.Remove(c);
                }
            }
        }

        /// <summary>
        /// Excel's built-in table looks only change colours and widths; the values, fonts, merges,
        /// borders and hidden columns that the file keeps stay as they are.
        /// </summary>
        public object AutoFormat(XlRangeAutoFormat format, object number, object font, object alignment, object border, object pattern, object width)
        {
            return true;
        }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }
        /// <summary>
        /// The getters of Name, Bold and Size give null here; Excel's give the block's font
        /// setting, and null only when its cells differ.
        /// </summary>
        public object Name { get { return null; } set { foreach (CellData d in range.Each()) d.FontName = Convert.ToString(value); } }
        public object Bold { get { return null; } set { foreach (CellData d in range.Each()) d.Bold = value; } }
        public object Size { get { return null; } set { foreach (CellData d in range.Each()) d.Size = value; } }
    }

    public class Borders
    {
        private readonly Range range;
        internal Borders(Range range) { this.range = range; }
        public Border this[XlBordersIndex index] { get { return new Border(range, index); } }
    }

    /// <summary>One outer edge of a block; a line style draws a thin line along it.</summary>
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex edge;
        internal Border(Range range, XlBordersIndex edge) { this.range = range; this.edge = edge; }

        /// <summary>
        /// Color is kept but SaveAs never reads it, so it does not reach the file; in Excel it
        /// colours the line.
        /// </summary>
        public object Color { get; set; }

        public object LineStyle
        {
            // The getter gives null here; Excel's gives the edge's line style.
            get { return null; }
            set
            {
                for (int r = range.R1; r <= range.R2; r++)
                {
                    for (int c = range.C1; c <= range.C2; c++)
                    {
                        CellData d = range.Sheet.Cell(r, c);
                        if (edge == XlBordersIndex.xlEdgeLeft && c == range.C1) d.Left = true;
                        if (edge == XlBordersIndex.xlEdgeRight && c == range.C2) d.Right = true;
                        if (edge == XlBordersIndex.xlEdgeTop && r == range.R1) d.Top = true;
                        if (edge == XlBordersIndex.xlEdgeBottom && r == range.R2) d.Bottom = true;
                    }
                }
            }
        }
    }
}
