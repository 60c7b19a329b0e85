// Stand-in for Microsoft Word, the program behind the project's own Word interface declarations
// (src/Microsoft/Office/Interop/Word), which these machines don't have. `new Application()` creates
// it: documents hold paragraphs and tables, and SaveAs2 writes a real .docx through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.XWPF.UserModel;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass : Application
    {
        private readonly DocumentsStub documents = new DocumentsStub();
        public Documents Documents { get { return documents; } }
        public bool Visible { get; set; }
        public bool ShowAnimation { get; set; }
        /// <summary>
        /// Quit does nothing here; Word's Quit closes the application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    internal class DocumentsStub : Documents
    {
        private readonly List<Document> open = new List<Document>();
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Template and the other arguments are ignored, so each call gives an empty document
            // with one blank paragraph; Word bases the new document on the named template.
            var doc = new DocumentStub();
            open.Add(doc);
            return doc;
        }
        public IEnumerator GetEnumerator() { return open.GetEnumerator(); }
    }

    /// <summary>
    /// The document's blocks in order: a paragraph is a string, a table a TableStub. A position
    /// counts the characters of the paragraphs, each with its paragraph mark.
    /// </summary>
    internal class DocumentStub : Document
    {
        internal readonly List<object> Blocks = new List<object> { "" };
        private readonly TablesStub tables;
        public DocumentStub() { tables = new TablesStub(this); }

        internal int Length
        {
            get
            {
                int n = 0;
                foreach (object b in Blocks) if (b is string) n += ((string)b).Length + 1;
                return n;
            }
        }

        /// <summary>The index of the paragraph that holds position pos (the last block past the end).</summary>
        internal int BlockAt(int pos)
        {
            int p = 0;
            for (int i = 0; i < Blocks.Count; i++)
            {
                string s = Blocks[i] as string;
                if (s == null) continue;
                if (pos <= p + s.Length) return i;
                p += s.Length + 1;
            }
            return Blocks.Count - 1;
        }

        public Tables Tables { get { return tables; } }
        public Range Content { get { return new RangeStub(this, 0, -1); } }
        public Range Range(ref object Start, ref object End)
        {
            int start = Start is int ? (int)Start : 0;
            return new RangeStub(this, start, End is int ? (int)End : start);
        }

        /// <summary>
        /// Only FileName is used, and the file is always written as .docx; in Word, FileFormat
        /// chooses the format and Password protects the file.
        /// </summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            var docx = new XWPFDocument();
            foreach (object block in Blocks)
            {
                var table = block as TableStub;
                if (table == null)
                {
                    docx.CreateParagraph().CreateRun().SetText((string)block);
                    continue;
                }
                XWPFTable t = docx.CreateTable(table.Cells.Count, table.Columns);
                for (int r = 0; r < table.Cells.Count; r++)
                    for (int c = 0; c < table.Columns; c++) t.GetRow(r).GetCell(c).SetText(table.Cells[r][c]);
                var line = table.BordersStub.Enable != 0 ? XWPFTable.XWPFBorderType.SINGLE : XWPFTable.XWPFBorderType.NONE;
                t.SetTopBorder(line, 4, 0, "000000");
                t.SetBottomBorder(line, 4, 0, "000000");
                t.SetLeftBorder(line, 4, 0, "000000");
                t.SetRightBorder(line, 4, 0, "000000");
                t.SetInsideHBorder(line, 4, 0, "000000");
                t.SetInsideVBorder(line, 4, 0, "000000");
            }
            using (var file = new FileStream(Convert.ToString(FileName), FileMode.Create, FileAccess.Write)) docx.Write(file);
        }

        /// <summary>
        /// Close does nothing here; Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    /// <summary>
    /// A place in a document (end -1: the whole document, whose end follows its length) or the
    /// text of one table cell.
    /// </summary>
    internal class RangeStub : Range
    {
        private readonly DocumentStub doc;
        private readonly int start, end;
        private readonly string[] cell;
        private readonly int column;

        public RangeStub(DocumentStub doc, int start, int end) { this.doc = doc; this.start = start; this.end = end; }
        public RangeStub(string[] cells, int column) { cell = cells; this.column = column; }

        /// <summary>Setting it replaces the cell's text, or the paragraph at the start with the lines of value.</summary>
        public string Text
        {
            get { return cell != null ? cell[column] : string.Join("\r", doc.Blocks.FindAll(b => b is string)); }
            set
            {
                if (cell != null) { cell[column] = value; return; }
                int i = doc.BlockAt(start);
                doc.Blocks.RemoveAt(i);
                doc.Blocks.InsertRange(i, value.TrimEnd('\r').Split('\r'));
            }
        }

        public int End { get { return end < 0 ? doc.Length : end; } }

        public void InsertParagraphAfter()
        {
            doc.Blocks.Insert(doc.BlockAt(End) + 1, "");
        }

        internal int Start { get { return start; } }
    }

    internal class TablesStub : Tables
    {
        private readonly DocumentStub doc;
        public TablesStub(DocumentStub doc) { this.doc = doc; }

        /// <summary>Puts the table in place of the empty paragraph at the range, or after its paragraph.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            var table = new TableStub(NumRows, NumColumns);
            int i = doc.BlockAt(((RangeStub)Range).Start);
            if ((string)doc.Blocks[i] == "") doc.Blocks[i] = table; else doc.Blocks.Insert(++i, table);
            if (i == doc.Blocks.Count - 1) doc.Blocks.Add("");
            return table;
        }

        public IEnumerator GetEnumerator() { return doc.Blocks.FindAll(b => b is TableStub).GetEnumerator(); }
    }

    internal class TableStub : Table, Rows, Row, Borders
    {
        internal readonly List<string[]> Cells = new List<string[]>();
        internal readonly int Columns;
        public TableStub(int rows, int columns)
        {
            Columns = columns;
            for (int r = 0; r < rows; r++) Cells.Add(NewRow());
        }
        private string[] NewRow()
        {
            var row = new string[Columns];
            for (int c = 0; c < Columns; c++) row[c] = "";
            return row;
        }

        internal Borders BordersStub { get { return this; } }
        public Rows Rows { get { return this; } }
        public Borders Borders { get { return this; } set { Enable = value.Enable; } }
        public int Enable { get; set; }
        public Cell Cell(int Row, int Column) { return new CellStub(new RangeStub(Cells[Row - 1], Column - 1)); }

        /// <summary>Adds an empty row at the end (BeforeRow is not used).</summary>
        public Row Add(ref object BeforeRow)
        {
            Cells.Add(NewRow());
            return this;
        }
        public Range Range { get { return new RangeStub(Cells[Cells.Count - 1], 0); } }
        public IEnumerator GetEnumerator() { return Cells.GetEnumerator(); }
    }

    internal class CellStub : Cell
    {
        private readonly Range range;
        public CellStub(Range range) { this.range = range; }
        public Range Range { get { return range; } }
    }
}
