/*
 * Builds market-statistics reports through Office automation and sends them to the browser as
 * attachment downloads. Each public export starts Excel or Word, fills a new document, saves it as
 * a key-named file under ExportTemplate/Report, quits the application, then streams that file into
 * the current HTTP response and ends it. TruyVanDuLieuCho lays out a fixed grid of columns A to
 * CJ: title rows 1-2, a three-row header at 4-6, column numbers at 7, then total rows from
 * XuLySoLieuTong and per-market rows from addRowType3. One DisableColumm object decides, group by
 * group, what the header, numbering, both row kinds and the final column hiding touch, so their
 * column letters must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Module.DAO;
using Module.MODEL;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace Module.Common
{
    /// <summary>
    /// Holds no fields; every method works only on the worksheet, table or row passed in, or on the
    /// response reached through HttpContext.Current.
    /// </summary>
    public class ExportFile
    {
        /// <summary>
        /// Writes a one-row summary sheet: ten fixed headings on row 3 and, on row 4, column 1 of
        /// dt rows 0 to 9 placed across A to J. The table must therefore hold at least ten rows,
        /// one value per heading in heading order. With fewer rows the row indexer throws, the
        /// catch closes Excel and false is returned. An empty table returns false with no file and
        /// no response output. On success the response is ended, so the request finishes inside
        /// this call.
        /// </summary>
        public static bool XuatDuLieuDiemChoRaExcel(string key, DataTable dt)
        {
            // All three exports write into this same mapped folder; only the suffix on the file
            // name keeps their temporary files apart.
            string exportFolder = System.Web.HttpContext.Current.Server.MapPath(@"//ExportTemplate//Report//");
            // The key keeps callers apart: two calls with the same key write, overwrite and stream
            // the same path.
            string SaveTempFileName = key + "_tem_excel_point.xlsx";
            // Declared before the try so the catch can close an Excel instance that was already
            // started.
            Excel.Application xlApp = null;
            try
            {
                // An empty table skips all work; control falls through to the return false after
                // this block.
                if (dt.Rows.Count > 0)
                {
                    // SaveAs needs the folder to exist, so it is created on first use.
                    if (!Directory.Exists(exportFolder))
                    {
                        Directory.CreateDirectory(exportFolder);
                    }
                    // From here until the quit below, every failure must close the workbooks and
                    // quit Excel; the catch does that while xlApp is still set.
                    xlApp = new Excel.Application();
                    xlApp.Workbooks.Add("");
                    // The worksheet is found by name, so this depends on the new workbook
                    // containing a sheet called Sheet1.
                    Excel.Worksheet xlWorkSheetToExport = (Excel.Worksheet)xlApp.Sheets["Sheet1"];
                    xlWorkSheetToExport.Cells[1, 1] = "THỐNG KÊ SỐ LƯỢNG ĐIỂM CHỢ";
                    // The font settings apply to the whole of row 1, so anything else later
                    // written into row 1 would also be Times New Roman, bold, size 16.
                    var dataReportRange = xlWorkSheetToExport.Cells[1, 1] as Excel.Range;
                    dataReportRange.EntireRow.Font.Name = "Times New Roman";
                    dataReportRange.EntireRow.Font.Bold = true;
                    dataReportRange.EntireRow.Font.Size = 16;
                    // Headings go on row 3, leaving row 2 empty between the title and the table;
                    // the values go on row 4.
                    int Index_First_Table_Row = 3;
                    // Each heading is a single bold cell with a black outline; the empty merge
                    // column means no merge, so the addmerge value 0 has no effect.
                    createCell(xlWorkSheetToExport, "Tỉnh/Thành", "a", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Quận/Huyện", "b", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Phường/Xã", "c", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Hạng chợ", "d", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Loại hình", "e", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Thời gian hoạt động", "f", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Phạm vị hoạt động", "g", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "ĐV quản lý", "h", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "QDVSATTP", "i", "", Index_First_Table_Row, 0, true);
                    createCell(xlWorkSheetToExport, "Số lượng", "j", "", Index_First_Table_Row, 0, true);
                    // Row 4 now takes the values under the headings, using the same columns A to
                    // J.
                    Index_First_Table_Row += 1;
                    // Values come from column index 1 of successive rows, not from the columns of
                    // one row: dt row 0 fills A4, row 1 fills B4 and so on up to row 9 in J4. Rows
                    // after the tenth are never read.
                    createCell(xlWorkSheetToExport, dt.Rows[0][1].ToString(), "a", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[1][1].ToString(), "b", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[2][1].ToString(), "c", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[3][1].ToString(), "d", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[4][1].ToString(), "e", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[5][1].ToString(), "f", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[6][1].ToString(), "g", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[7][1].ToString(), "h", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[8][1].ToString(), "i", "", Index_First_Table_Row, 0);
                    createCell(xlWorkSheetToExport, dt.Rows[9][1].ToString(), "j", "", Index_First_Table_Row, 0);

                    // ActiveCell.Worksheet is the sheet just filled, the only one worked on here.
                    // Excel applies AutoFormat on the single cell A4 to the block of filled cells
                    // around it, A3:J4; the title in row 1 stays outside because row 2 is empty.
                    Excel.Range tableheaderRange = xlApp.ActiveCell.Worksheet.Cells[4, 1] as Excel.Range;
                    tableheaderRange.AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1, true, false, true, false, true, true);
                    // File.Delete does nothing when the file is absent; removing an earlier file
                    // under this key lets SaveAs write the path anew.
                    File.Delete(exportFolder + SaveTempFileName);
                    xlWorkSheetToExport.SaveAs(exportFolder + SaveTempFileName);
                    // Excel is closed before the file is streamed, so TransmitFile reads a
                    // finished file that Excel no longer holds open.
                    xlApp.Workbooks.Close();
                    xlApp.Quit();
                    // Clearing xlApp stops the catch from closing an instance that has already
                    // quit, which matters because Response.End below raises an exception that the
                    // catch sees.
                    xlApp = null;
                    xlWorkSheetToExport = null;
                    // The download name carries a timestamp; hh is the 12-hour hour with no AM/PM
                    // part, so 09:15:30 and 21:15:30 both give 091530.
                    string outname = "so_luong_diem_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xlsx";
                    // The content type is that of an .xlsx workbook, matching the extension of the
                    // download name.
                    System.Web.HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    System.Web.HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment; filename=" + outname);
                    // TransmitFile sends the saved file from disk to the client; the file itself
                    // stays in the folder until a later export with the same key deletes it.
                    System.Web.HttpContext.Current.Response.TransmitFile(exportFolder + SaveTempFileName);
                    // Response.End finishes the request by raising a thread abort; the catch-all
                    // below sees it with xlApp already null, so it only runs its return while the
                    // abort carries on, and the return true is normally not reached.
                    System.Web.HttpContext.Current.Response.End();
                    return true;
                }
                return false;
            }
            catch
            {
                // xlApp is non-null only from the Excel start until the quit above, so only a
                // failure in that span closes workbooks and quits; any other failure just returns
                // false.
                if (xlApp != null)
                {
                    xlApp.Workbooks.Close();
                    xlApp.Quit();
                }
                return false;
            }
        }
        /// <summary>
        /// Writes the title and one title/content table row per row of dt into a Word document,
        /// saves it under ExportTemplate/Report and sends it as an attachment. Returns false when dt
        /// is empty, or when any exception is thrown.
        /// </summary>
        public static bool XuatDuLieuRaWord(string key, DataTable dt)
        {
            // Same folder as the Excel exports; the _tem_word_point suffix gives the Word export
            // its own temporary file per key.
            string exportFolder = System.Web.HttpContext.Current.Server.MapPath(@"//ExportTemplate//Report//");
            string SaveTempFileName = key + "_tem_word_point.docx";
            // Missing.Value fills every optional COM argument left to Word's default; the interop
            // signatures take these as ref object, so one boxed variable is passed everywhere.
            object missing = Missing.Value;
            // Declared before the try so the catch can quit a Word instance that was already
            // started.
            Word.Application wordApp = null;
            try
            {
                if (dt.Rows.Count > 0)
                {
                    if (!Directory.Exists(exportFolder))
                    {
                        Directory.CreateDirectory(exportFolder);
                    }
                    // Word is kept hidden and without animation; nothing here uses its window.
                    wordApp = new Word.Application();
                    wordApp.Visible = false;
                    wordApp.ShowAnimation = false;
                    // Four missing arguments create a blank document from Word's default template.
                    Word.Document document = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                    // Content covers the whole new, empty document, so setting its Text makes the
                    // title the first paragraph.
                    Word.Range titleRange = document.Content;
                    titleRange.Text = "THỐNG KÊ SỐ LƯỢNG ĐIỂM CHỢ";
                    // The paragraph mark closes the title, so the table placed at the end of the
                    // content starts on a paragraph of its own instead of inside the title.
                    titleRange.InsertParagraphAfter();
                    // The table goes after the title, at the end of the document; its rows are
                    // added one by one below the first.
                    object tableStart = document.Content.End;
                    // A collapsed range at the end position places a one-row, two-column table
                    // there with Word's default formatting.
                    Word.Table table = document.Tables.Add(document.Range(ref tableStart, ref tableStart), 1, 2, ref missing, ref missing);
                    // Turning Borders.Enable on draws lines around every cell of the table.
                    table.Borders.Enable = 1;
                    // Column 0 of each dt row goes to the left cell and column 1 to the right;
                    // Word cells are 1-based, hence i + 1. With three dt rows the table starts
                    // with one row, gains two, and ends with three.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The first row already exists from Tables.Add; adding one for i = 0 as
                        // well would leave an empty row at the end.
                        if (i > 0)
                        {
                            table.Rows.Add(ref missing);
                        }
                        table.Cell(i + 1, 1).Range.Text = dt.Rows[i][0].ToString();
                        table.Cell(i + 1, 2).Range.Text = dt.Rows[i][1].ToString();
                    }
                    // Deleting first clears a file from an earlier export under this key;
                    // File.Delete is silent when there is none.
                    File.Delete(exportFolder + SaveTempFileName);
                    // SaveAs2 takes the path as ref object, so the string is boxed into an object
                    // variable first.
                    object fileName = exportFolder + SaveTempFileName;
                    document.SaveAs2(ref fileName);
                    // Document and application are closed before streaming, so the file is
                    // complete and released when TransmitFile reads it.
                    document.Close(ref missing, ref missing, ref missing);
                    wordApp.Quit(ref missing, ref missing, ref missing);
                    // Clearing wordApp keeps the catch from calling Quit on an instance that has
                    // already quit, including when the thread abort from Response.End passes
                    // through it.
                    wordApp = null;
                    // Same 12-hour timestamp as the Excel export, with a .docx extension and the
                    // matching content type below.
                    string outname = "so_luong_diem_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".docx";
                    System.Web.HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                    System.Web.HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment; filename=" + outname);
                    System.Web.HttpContext.Current.Response.TransmitFile(exportFolder + SaveTempFileName);
                    System.Web.HttpContext.Current.Response.End();
                    return true;
                }
                return false;
            }
            catch
            {
                // Failures before Word starts, such as creating the folder, return false with
                // nothing to close; after the start, Word is told to quit.
                if (wordApp != null)
                {
                    wordApp.Quit(ref missing, ref missing, ref missing);
                }
                return false;
            }
        }
        /// <summary>
        /// Builds the full market query workbook for parameter and streams it; the only return is
        /// true, and any exception from the data calls or Excel leaves the method. The row layout
        /// follows the filters: with no province and no region, a national total, then each region
        /// with its provinces and their markets; with a region only, that region and its provinces;
        /// with a province, its total and every fetched row. Rows are written top-down through
        /// Index_First_Table_Row, which always holds the next free row.
        /// </summary>
        public static bool TruyVanDuLieuCho(string key, ThongTinChoModel_Parameter parameter)
        {
            string exportFolder = System.Web.HttpContext.Current.Server.MapPath(@"//ExportTemplate//Report//");
            // The point2 suffix keeps this file apart from the summary export's file for the same
            // key.
            string SaveTempFileName = key + "_tem_excel_point2.xlsx";
            ThongTinChoModel model = new ThongTinChoModel();
            ProvinceModel _ls_tinh = new ProvinceModel();
            VungKinhTe _ls_vung = new VungKinhTe();
            // The market rows are fetched once; every total and every detail row below is computed
            // from this same in-memory table.
            DataTable _datacho = model.LayThongTinCho(parameter);
            // Provinces and regions are used in the order GetAll returns them, and that order
            // becomes the order of the groups on the sheet.
            IEnumerable<province> _data_tinh = _ls_tinh.GetAll();
            IEnumerable<Item> _ls_data_vung = _ls_vung.GetAll();
            if (!Directory.Exists(exportFolder))
            {
                Directory.CreateDirectory(exportFolder);
            }
            // One Excel instance per call; it stays open until the quit after SaveAs.
            Excel.Application xlApp = new Excel.Application();
            xlApp.Workbooks.Add("");
            // The sheet is found by name, so the new workbook must contain a sheet called Sheet1.
            Excel.Worksheet xlWorkSheetToExport = (Excel.Worksheet)xlApp.Sheets["Sheet1"];
            // Writes the title rows 1-2 and the yearly caption in N1.
            CreateHeader(xlWorkSheetToExport, parameter.nam_set);
            // Writes header rows 4-6 for the enabled groups only; columns of disabled groups stay
            // empty until they are hidden.
            CreateTableHeader(xlWorkSheetToExport, parameter.disableColumm, parameter.nam_set);
            int Index_First_Table_Row = 7;
            // The post-increment writes the column numbers on row 7 and leaves the counter at 8
            // for the first data row.
            addIndexColumm(xlWorkSheetToExport, Index_First_Table_Row++, parameter.disableColumm);
            // With no fetched rows the sheet keeps only titles, headers and numbers, and is still
            // saved and sent.
            if (_datacho.Rows.Count > 0)
            {
                // A province filter takes priority: when Cho_Tinh is set, the region filter only
                // narrows the province total, and the branch at the end lists every fetched row.
                if (string.IsNullOrEmpty(parameter.Cho_Tinh))
                {
                    if (string.IsNullOrEmpty(parameter.Khu_Vuc_Kinh_Te))
                    {
                        // The national row passes an empty region and province, which
                        // XuLySoLieuTong reads as no filter, so it totals every fetched row.
                        InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, "Cả nước", "", "", parameter.nam_set);

                        // Each region gets a total row even when no fetched row belongs to it; its
                        // counts are then all zero and no province follows it.
                        foreach (var _Vung_KinhTe in _ls_data_vung)
                        {
                            InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, _Vung_KinhTe.Text, _Vung_KinhTe.Value, "", parameter.nam_set);
                            // Every province is tried against every region, so the work grows with
                            // regions times provinces times rows; a province appears under a
                            // region only if some row carries both codes.
                            foreach (var p in _data_tinh)
                            {
                                // kiemTraTonTaiVungKT_Tinh takes the region before the province,
                                // while kiemTraTonTaiRow_khu_vuc_Tinh takes the province first;
                                // each call passes its arguments in its own order.
                                if (kiemTraTonTaiVungKT_Tinh(_datacho, _Vung_KinhTe.Value, p.code_2004))
                                {
                                    if (_datacho.Rows.Count == 0)
                                    {
                                        break;
                                    }
                                    // The province total is filtered on both the region and the
                                    // province code, so a province whose markets span two regions
                                    // gets a separate total under each.
                                    InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, p.name_vn, _Vung_KinhTe.Value, p.code_2004, parameter.nam_set);
                                    // Detail numbering in column A restarts at 1 under each
                                    // province.
                                    var sub_index_row = 1;
                                    // Detail rows keep the order of _datacho within the province.
                                    foreach (DataRow row in _datacho.Rows)
                                    {
                                        if (kiemTraTonTaiRow_khu_vuc_Tinh(row, p.code_2004, _Vung_KinhTe.Value))
                                        {
                                            // Each detail row takes the next sheet row; the
                                            // post-increments keep the counter on the next free
                                            // row after every write.
                                            addRowType3(xlWorkSheetToExport, row, Index_First_Table_Row++, parameter.disableColumm, sub_index_row++);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // An unknown region code keeps an empty label. Its Value stays null, so
                        // the province checks below match nothing and only the region total row is
                        // written. That total is still filtered by parameter.Khu_Vuc_Kinh_Te.
                        var _Vung_KinhTe = _ls_data_vung.FirstOrDefault(p => p.Value == parameter.Khu_Vuc_Kinh_Te);
                        if (_Vung_KinhTe == null)
                        {
                            _Vung_KinhTe = new Item() { Text = "" };
                        }
                        InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, _Vung_KinhTe.Text, parameter.Khu_Vuc_Kinh_Te, "", parameter.nam_set);
                        // Same province grouping as the national branch, limited to this one
                        // region.
                        foreach (var p in _data_tinh)
                        {
                            if (kiemTraTonTaiVungKT_Tinh(_datacho, _Vung_KinhTe.Value, p.code_2004))
                            {
                                // The province total here is filtered on the region's list Value;
                                // with an unknown region that Value is null and this call is never
                                // reached.
                                InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, p.name_vn, _Vung_KinhTe.Value, p.code_2004, parameter.nam_set);
                                var sub_index_row = 1;
                                foreach (DataRow row in _datacho.Rows)
                                {
                                    if (kiemTraTonTaiRow_khu_vuc_Tinh(row, p.code_2004, _Vung_KinhTe.Value))
                                    {
                                        addRowType3(xlWorkSheetToExport, row, Index_First_Table_Row++, parameter.disableColumm, sub_index_row++);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The province is looked up by its code; a missing one gets a blank name and a
                    // null code.
                    var _tinh = _ls_tinh.GetByCode2004(parameter.Cho_Tinh);
                    if (_tinh == null)
                    {
                        _tinh = new province() { name_vn = "" };
                    }
                    // With a null code the total is not filtered by province; the region filter
                    // still applies when Khu_Vuc_Kinh_Te is set.
                    InsertThongKeVung(xlWorkSheetToExport, _datacho, Index_First_Table_Row++, parameter.disableColumm, _tinh.name_vn, parameter.Khu_Vuc_Kinh_Te, _tinh.code_2004, parameter.nam_set);
                    var sub_index_row = 1;
                    // Every fetched row is listed under this province with no per-row province or
                    // region check here, so the listing is exactly what LayThongTinCho returned.
                    foreach (DataRow row in _datacho.Rows)
                    {
                        addRowType3(xlWorkSheetToExport, row, Index_First_Table_Row++, parameter.disableColumm, sub_index_row++);
                    }
                }
            }
            // Disabled groups have empty cells; hiding their columns instead of deleting them
            // keeps every column letter in place, so the fixed range below still covers the table.
            deleteColumnNotSelect(xlWorkSheetToExport, parameter.disableColumm);
            try
            {
                // Index_First_Table_Row is now the next free row, so the range A4:CJ runs one row
                // past the last written row and also spans the hidden columns.
                var tableheaderRange = xlWorkSheetToExport.get_Range("a4", "cj" + Index_First_Table_Row.ToString()) as Excel.Range;
                // A failing AutoFormat is ignored, so the file is still saved, just without the
                // table style.
                tableheaderRange.AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1, true, false, true, false, true, true);
            }
            catch
            {
            }
            // Clears any earlier file for this key; File.Delete is silent when there is none.
            File.Delete(exportFolder + SaveTempFileName);
            xlWorkSheetToExport.SaveAs(exportFolder + SaveTempFileName);
            // Excel is closed before streaming so the file is finished and released when
            // TransmitFile reads it.
            xlApp.Workbooks.Close();
            xlApp.Quit();
            xlApp = null;
            xlWorkSheetToExport = null;
            // The truy_van_cho prefix separates this download from the summary exports; the
            // timestamp uses the same 12-hour format.
            string outname = "truy_van_cho_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xlsx";
            System.Web.HttpContext.Current.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            System.Web.HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment; filename=" + outname);
            System.Web.HttpContext.Current.Response.TransmitFile(exportFolder + SaveTempFileName);
            // Response.End finishes the request by raising a thread abort, so the return after it
            // is normally not reached.
            System.Web.HttpContext.Current.Response.End();
            return true;
        }

        #region tiện ích
        /// <summary>
        /// Writes cel_text into the cell at column cel_index, row row_index, and draws a black
        /// outline around either that cell or a merged block. When cel_merge is not empty the block
        /// runs to column cel_merge and addmerge rows further down: ("STT", "a", "a", 4, 2) merges
        /// A4:A6, and ("Khu vực", "i", "j", 4, 0) merges I4:J4. Column letters may be upper or
        /// lower case, since Excel addresses ignore case.
        /// </summary>
        private static void createCell(Excel.Worksheet xlWorkSheetToExport, string cel_text, string cel_index, string cel_merge, int row_index, int addmerge, bool? bold = null, int? horizontal = null)
        {
            // Missing.Value as the second bound makes this the single cell, so the text lands in
            // the top-left cell, which is the one Excel keeps when the block is merged.
            xlWorkSheetToExport.Range[cel_index + row_index.ToString(), Missing.Value].Value2 = cel_text;
            // Bold is only ever switched on; null or false leaves the cell's font as it already
            // is.
            if (bold != null && bold == true)
            {
                xlWorkSheetToExport.Range[cel_index + row_index.ToString(), Missing.Value].Font.Bold = true;
            }
            // The merge and the outline use the same address, so the border is drawn around the
            // whole merged block rather than just its first cell.
            if (!String.IsNullOrEmpty(cel_merge)) xlWorkSheetToExport.Range[cel_index + row_index.ToString(), cel_merge + (row_index + addmerge).ToString()].MergeCells = true;
            Excel.Range range;
            if (!String.IsNullOrEmpty(cel_merge))
                range = xlWorkSheetToExport.Range[cel_index + row_index.ToString(), cel_merge + (row_index + addmerge).ToString()];
            else
                range = xlWorkSheetToExport.Range[cel_index + row_index.ToString(), Missing.Value];
            Excel.Border border = range.Borders[Excel.XlBordersIndex.xlEdgeRight];
            // Only the four outer edges are set, each to a continuous black line; lines inside a
            // block are not drawn.
            border.LineStyle = Excel.XlLineStyle.xlContinuous;
            border.Color = Color.Black;
            border = range.Borders[Excel.XlBordersIndex.xlEdgeLeft];
            border.LineStyle = Excel.XlLineStyle.xlContinuous;
            border.Color = Color.Black;
            border = range.Borders[Excel.XlBordersIndex.xlEdgeTop];
            border.LineStyle = Excel.XlLineStyle.xlContinuous;
            border.Color = Color.Black;
            border = range.Borders[Excel.XlBordersIndex.xlEdgeBottom];
            border.LineStyle = Excel.XlLineStyle.xlContinuous;
            border.Color = Color.Black;
            // horizontal 0 aligns left, 1 centers and 2 aligns right; null or any other value
            // leaves Excel's default. In this class only the year cell over F:H passes a value.
            if (horizontal != null)
            {
                if (horizontal.Value == 0)
                {
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                }
                else if (horizontal.Value == 1)
                {
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                }
                else if (horizontal.Value == 2)
                {
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
            }
        }
        private static void addRowType1(Excel.Worksheet xlWorkSheetToExport, DataRow loai1, int index)
        {
        }
        private static void addRowType2(Excel.Worksheet xlWorkSheetToExport, DataRow loai2, int index)
        {
        }
        /// <summary>
        /// Writes one detail row for a market at sheet row index: A gets indexSubRow, B the name, C
        /// the region label, then each enabled group its cells. Coded fields become an x in the
        /// column of the matching code, so Cho_Hang "2" puts x in T and leaves S, U and V empty;
        /// measured fields are copied as text. Every cell goes through createCell, so each cell of
        /// an enabled group is outlined even when empty.
        /// </summary>
        private static void addRowType3(Excel.Worksheet xlWorkSheetToExport, DataRow loai3, int index, DisableColumm dis_col, int indexSubRow)
        {
            createCell(xlWorkSheetToExport, indexSubRow.ToString(), "A", "", index, 0);
            createCell(xlWorkSheetToExport, loai3["Cho_Ten"].ToString(), "B", "", index, 0);
            VungKinhTe vungKinhTe = new VungKinhTe();

            // A new VungKinhTe is created for every row to turn the stored region code into its
            // display text.
            createCell(xlWorkSheetToExport, vungKinhTe.GetByValue(loai3["Cho_VungKinhTe"].ToString()).Text, "c", "", index, 0);
            if (dis_col.thong_ke_so_cho)
            {
                // Count columns D-H hold values only on total rows; detail rows leave them blank
                // but outlined so the grid stays closed.
                createCell(xlWorkSheetToExport, "", "d", "", index, 0);
                createCell(xlWorkSheetToExport, "", "e", "", index, 0);
                createCell(xlWorkSheetToExport, "", "f", "", index, 0);
                createCell(xlWorkSheetToExport, "", "g", "", index, 0);
                createCell(xlWorkSheetToExport, "", "h", "", index, 0);
            }
            if (dis_col.khu_vuc)
            {
                // TT and NT are compared case-sensitively as stored; any other code marks neither
                // column.
                createCell(xlWorkSheetToExport, loai3["Cho_KhuVuc"].ToString() == "TT" ? "x" : "", "i", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_KhuVuc"].ToString() == "NT" ? "x" : "", "j", "", index, 0);
            }
            if (dis_col.dia_ly)
            {
                // Province, district and ward names are read as text columns of the row, not
                // looked up here.
                createCell(xlWorkSheetToExport, loai3["ten_tinh"].ToString(), "k", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["ten_huyen"].ToString(), "l", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["ten_xa"].ToString(), "m", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Duong"].ToString(), "n", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DienThoai"].ToString(), "o", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Fax"].ToString(), "p", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Email"].ToString(), "q", "", index, 0);
            }
            if (dis_col.toa_do)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_toado"].ToString(), "r", "", index, 0);
            }
            if (dis_col.hang_cho)
            {
                // Cho_Hang codes 1, 2, 3 and 0 map to S, T, U and V, the same order as the headers
                // Hạng I, Hạng II, Hạng III and Tạm.
                createCell(xlWorkSheetToExport, loai3["Cho_Hang"].ToString() == "1" ? "x" : "", "s", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Hang"].ToString() == "2" ? "x" : "", "t", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Hang"].ToString() == "3" ? "x" : "", "u", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_Hang"].ToString() == "0" ? "x" : "", "v", "", index, 0);
            }
            if (dis_col.loai_hinh_cho)
            {
                // Cho_LoaiHinh codes 1 to 6 fill W through AB in the order of the row-5 headers.
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "1" ? "x" : "", "w", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "2" ? "x" : "", "x", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "3" ? "x" : "", "y", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "4" ? "x" : "", "z", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "5" ? "x" : "", "aa", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LoaiHinh"].ToString() == "6" ? "x" : "", "ab", "", index, 0);
            }
            if (dis_col.mo_hinh_quan_ly)
            {
                // Management codes DN, LHHTX, HTX, BQL and TQL map to AC-AG, compared
                // case-sensitively as stored.
                createCell(xlWorkSheetToExport, loai3["Cho_DonViQuanLy"].ToString() == "DN" ? "x" : "", "ac", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViQuanLy"].ToString() == "LHHTX" ? "x" : "", "ad", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViQuanLy"].ToString() == "HTX" ? "x" : "", "ae", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViQuanLy"].ToString() == "BQL" ? "x" : "", "af", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViQuanLy"].ToString() == "TQL" ? "x" : "", "ag", "", index, 0);
            }
            if (dis_col.tinh_chat_xay_dung)
            {
                // Construction codes KC, BKC and TAM map to AH, AI and AJ; hours codes below map
                // HN, P and D to AK, AL and AM.
                createCell(xlWorkSheetToExport, loai3["Cho_TinhChatXd"].ToString() == "KC" ? "x" : "", "ah", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TinhChatXd"].ToString() == "BKC" ? "x" : "", "ai", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TinhChatXd"].ToString() == "TAM" ? "x" : "", "aj", "", index, 0);
            }
            if (dis_col.thoi_gian_hoat_dong)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_ThoiGianHd"].ToString() == "HN" ? "x" : "", "ak", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_ThoiGianHd"].ToString() == "P" ? "x" : "", "al", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_ThoiGianHd"].ToString() == "D" ? "x" : "", "am", "", index, 0);
            }
            if (dis_col.dien_tich_cho)
            {
                // Area, kiosk, household and average figures are copied as the stored text, not
                // parsed or summed here.
                createCell(xlWorkSheetToExport, loai3["Cho_DienTich_SuDung_CoMaiChe"].ToString(), "an", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DienTich_SuDung_KhongCoMaiChe"].ToString(), "ao", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DienTich_MoRong"].ToString(), "ap", "", index, 0);
            }
            if (dis_col.ki_ot_cho)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_KiOt_CoMaiChe"].ToString(), "aq", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_KiOt_KhongCoMaiChe"].ToString(), "ar", "", index, 0);
            }
            if (dis_col.ho_kinh_doanh)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_SoHoKd_CoMaiChe"].ToString(), "as", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_SoHoKd_KhongCoMaiChe"].ToString(), "at", "", index, 0);
            }
            if (dis_col.dien_tich_binh_quan)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_DienTichBinhQuan"].ToString(), "au", "", index, 0);
            }
            if (dis_col.cong_trinh_ve_sinh)
            {
                // Bit columns read as "True" or "False" through ToString, hence the upper-casing
                // before comparing with TRUE; a DBNull cell gives an empty string and marks
                // nothing.
                createCell(xlWorkSheetToExport, loai3["Cho_CongTrinh_KhuVeSinh"].ToString().ToUpper() == "TRUE" ? "x" : "", "av", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_CongTrinh_ThuGomXl"].ToString().ToUpper() == "TRUE" ? "x" : "", "aw", "", index, 0);
                // PCCC goes to AY and clean water to AX, matching the headers where AX is Cấp
                // thoát nước and AY the fire-safety column.
                createCell(xlWorkSheetToExport, loai3["Cho_CongTrinh_PhuongAnPCCC"].ToString().ToUpper() == "TRUE" ? "x" : "", "ay", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_CongTrinh_NguonNuocSach"].ToString().ToUpper() == "TRUE" ? "x" : "", "ax", "", index, 0);
            }
            if (dis_col.atvstp)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_QuyDinhVSATTP"].ToString().ToUpper() == "TRUE" ? "x" : "", "az", "", index, 0);
                // The double negation reduces to "empty or FALSE", so Không in BA is marked for an
                // explicit false and also for an empty value, while Có in AZ needs TRUE; an empty
                // value therefore marks BA only.
                createCell(xlWorkSheetToExport, !(!string.IsNullOrEmpty(loai3["Cho_QuyDinhVSATTP"].ToString()) && !(loai3["Cho_QuyDinhVSATTP"].ToString().ToUpper() == "FALSE")) ? "x" : "", "ba", "", index, 0);
            }
            if (dis_col.dau_tu_xay_dung_cho)
            {
                // Investment amounts are copied as stored; only the total rows sum them.
                createCell(xlWorkSheetToExport, loai3["Cho_TongVon_XdBanDau"].ToString(), "bb", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TongVon_NangCapSuaChua"].ToString(), "bc", "", index, 0);
            }
            if (dis_col.pham_vi_hoat_dong)
            {
                // Cho_PhamViHd codes 1 to 5 map to BD through BH in the order of the row-5
                // headers.
                createCell(xlWorkSheetToExport, loai3["Cho_PhamViHd"].ToString() == "1" ? "x" : "", "bd", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_PhamViHd"].ToString() == "2" ? "x" : "", "be", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_PhamViHd"].ToString() == "3" ? "x" : "", "bf", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_PhamViHd"].ToString() == "4" ? "x" : "", "bg", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_PhamViHd"].ToString() == "5" ? "x" : "", "bh", "", index, 0);
            }
            if (dis_col.mat_hang_chu_yeu)
            {
                // Goods and service flags each mark their own column, so one market can carry
                // several x marks within these groups, unlike the single-code groups above.
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_TongHop"].ToString().ToUpper() == "TRUE" ? "x" : "", "bi", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_NongSanTp"].ToString().ToUpper() == "TRUE" ? "x" : "", "bj", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_ThuyHaiSan"].ToString().ToUpper() == "TRUE" ? "x" : "", "bk", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_MayMac"].ToString().ToUpper() == "TRUE" ? "x" : "", "bl", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_DienMay"].ToString().ToUpper() == "TRUE" ? "x" : "", "bm", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_MatHangChuYeu_Khac"].ToString().ToUpper() == "TRUE" ? "x" : "", "bn", "", index, 0);
            }
            if (dis_col.dich_Vu_ho_tro)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_BocXep"].ToString().ToUpper() == "TRUE" ? "x" : "", "bo", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_ChoThueKho"].ToString().ToUpper() == "TRUE" ? "x" : "", "bp", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_TaiChinh"].ToString().ToUpper() == "TRUE" ? "x" : "", "bq", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_ThongTin"].ToString().ToUpper() == "TRUE" ? "x" : "", "br", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_DoLuongKtra"].ToString().ToUpper() == "TRUE" ? "x" : "", "bs", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DichVuHoTro_Khac"].ToString().ToUpper() == "TRUE" ? "x" : "", "bt", "", index, 0);
            }
            if (dis_col.lanh_dao_don_vi_chu_quan)
            {
                createCell(xlWorkSheetToExport, loai3["Cho_LanhDaoQuanLy_HoTen"].ToString(), "bu", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_LanhDaoQuanLy_ChucVu"].ToString(), "bv", "", index, 0);
            }
            if (dis_col.don_vi_khai_thac)
            {
                // Operating-unit codes 1 to 6 map to BW through CB in the order of the row-6
                // headers.
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "1" ? "x" : "", "bw", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "2" ? "x" : "", "bx", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "3" ? "x" : "", "by", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "4" ? "x" : "", "bz", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "5" ? "x" : "", "ca", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_MaDonVi"].ToString() == "6" ? "x" : "", "cb", "", index, 0);
            }
            if (dis_col.lanh_dao_quan_ly_cho)
            {
                // Within this group the unit name goes to CE, the leader name to CC and the
                // address to CD, matching the header order Tên lãnh đạo, Địa chỉ, Tên đơn vị.
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_TenDonVi"].ToString(), "ce", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_TenLanhDao"].ToString(), "cc", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_DonViKhaiThac_DiaChi"].ToString(), "cd", "", index, 0);
            }
            if (dis_col.tong_so_can_bo)
            {
                // Staff counts per education level go to CF through CJ as stored.
                createCell(xlWorkSheetToExport, loai3["Cho_TongSoCanBo_SauDh"].ToString(), "cf", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TongSoCanBo_Dh"].ToString(), "cg", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TongSoCanBo_Cd"].ToString(), "ch", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TongSoCanBo_Tc"].ToString(), "ci", "", index, 0);
                createCell(xlWorkSheetToExport, loai3["Cho_TongSoCanBo_Pt"].ToString(), "cj", "", index, 0);
            }
        }
        /// <summary>
        /// Hides, group by group, the columns whose flag is false, using the same letters as
        /// CreateTableHeader and addRowType3. It runs after every row is written, so the hidden
        /// columns only ever hold empty cells. With only dia_ly off, for example, K through Q are
        /// hidden and R appears right after J.
        /// </summary>
        private static void deleteColumnNotSelect(Excel.Worksheet xlWorkSheetToExport, DisableColumm dis_col)
        {
            if (!dis_col.thong_ke_so_cho)
            {
                delCell(xlWorkSheetToExport, "d");
                delCell(xlWorkSheetToExport, "e");
                delCell(xlWorkSheetToExport, "f");
                delCell(xlWorkSheetToExport, "g");
                delCell(xlWorkSheetToExport, "h");
            }
            if (!dis_col.khu_vuc)
            {
                delCell(xlWorkSheetToExport, "i");
                delCell(xlWorkSheetToExport, "j");
            }
            if (!dis_col.dia_ly)
            {
                delCell(xlWorkSheetToExport, "k");
                delCell(xlWorkSheetToExport, "l");
                delCell(xlWorkSheetToExport, "m");
                delCell(xlWorkSheetToExport, "n");
                delCell(xlWorkSheetToExport, "o");
                delCell(xlWorkSheetToExport, "p");
                delCell(xlWorkSheetToExport, "q");
            }
            if (!dis_col.toa_do)
            {
                delCell(xlWorkSheetToExport, "r");
            }
            if (!dis_col.hang_cho)
            {
                delCell(xlWorkSheetToExport, "s");
                delCell(xlWorkSheetToExport, "t");
                delCell(xlWorkSheetToExport, "u");
                delCell(xlWorkSheetToExport, "v");
            }
            if (!dis_col.loai_hinh_cho)
            {
                delCell(xlWorkSheetToExport, "w");
                delCell(xlWorkSheetToExport, "x");
                delCell(xlWorkSheetToExport, "y");
                delCell(xlWorkSheetToExport, "z");
                delCell(xlWorkSheetToExport, "aa");
                delCell(xlWorkSheetToExport, "ab");
            }
            if (!dis_col.mo_hinh_quan_ly)
            {
                delCell(xlWorkSheetToExport, "ac");
                delCell(xlWorkSheetToExport, "ad");
                delCell(xlWorkSheetToExport, "ae");
                delCell(xlWorkSheetToExport, "af");
                delCell(xlWorkSheetToExport, "ag");
            }
            if (!dis_col.tinh_chat_xay_dung)
            {
                delCell(xlWorkSheetToExport, "ah");
                delCell(xlWorkSheetToExport, "ai");
                delCell(xlWorkSheetToExport, "aj");
            }
            if (!dis_col.thoi_gian_hoat_dong)
            {
                delCell(xlWorkSheetToExport, "ak");
                delCell(xlWorkSheetToExport, "al");
                delCell(xlWorkSheetToExport, "am");
            }
            if (!dis_col.dien_tich_cho)
            {
                delCell(xlWorkSheetToExport, "an");
                delCell(xlWorkSheetToExport, "ao");
                delCell(xlWorkSheetToExport, "ap");
            }
            if (!dis_col.ki_ot_cho)
            {
                delCell(xlWorkSheetToExport, "aq");
                delCell(xlWorkSheetToExport, "ar");
            }
            if (!dis_col.ho_kinh_doanh)
            {
                delCell(xlWorkSheetToExport, "as");
                delCell(xlWorkSheetToExport, "at");
            }
            if (!dis_col.dien_tich_binh_quan)
            {
                delCell(xlWorkSheetToExport, "au");
            }
            if (!dis_col.cong_trinh_ve_sinh)
            {
                delCell(xlWorkSheetToExport, "av");
                delCell(xlWorkSheetToExport, "aw");
                delCell(xlWorkSheetToExport, "ax");
                delCell(xlWorkSheetToExport, "ay");
            }
            if (!dis_col.atvstp)
            {
                delCell(xlWorkSheetToExport, "az");
                delCell(xlWorkSheetToExport, "ba");
            }
            if (!dis_col.dau_tu_xay_dung_cho)
            {
                delCell(xlWorkSheetToExport, "bb");
                delCell(xlWorkSheetToExport, "bc");
            }
            if (!dis_col.pham_vi_hoat_dong)
            {
                delCell(xlWorkSheetToExport, "bd");
                delCell(xlWorkSheetToExport, "be");
                delCell(xlWorkSheetToExport, "bf");
                delCell(xlWorkSheetToExport, "bg");
                delCell(xlWorkSheetToExport, "bh");
            }
            if (!dis_col.mat_hang_chu_yeu)
            {
                delCell(xlWorkSheetToExport, "bi");
                delCell(xlWorkSheetToExport, "bj");
                delCell(xlWorkSheetToExport, "bk");
                delCell(xlWorkSheetToExport, "bl");
                delCell(xlWorkSheetToExport, "bm");
                delCell(xlWorkSheetToExport, "bn");
            }
            if (!dis_col.dich_Vu_ho_tro)
            {
                delCell(xlWorkSheetToExport, "bo");
                delCell(xlWorkSheetToExport, "bp");
                delCell(xlWorkSheetToExport, "bq");
                delCell(xlWorkSheetToExport, "br");
                delCell(xlWorkSheetToExport, "bs");
                delCell(xlWorkSheetToExport, "bt");
            }
            if (!dis_col.lanh_dao_don_vi_chu_quan)
            {
                delCell(xlWorkSheetToExport, "bu");
                delCell(xlWorkSheetToExport, "bv");
            }
            if (!dis_col.don_vi_khai_thac)
            {
                delCell(xlWorkSheetToExport, "bw");
                delCell(xlWorkSheetToExport, "bx");
                delCell(xlWorkSheetToExport, "by");
                delCell(xlWorkSheetToExport, "bz");
                delCell(xlWorkSheetToExport, "ca");
                delCell(xlWorkSheetToExport, "cb");
            }
            if (!dis_col.lanh_dao_quan_ly_cho)
            {
                delCell(xlWorkSheetToExport, "cc");
                delCell(xlWorkSheetToExport, "cd");
                delCell(xlWorkSheetToExport, "ce");
            }
            if (!dis_col.tong_so_can_bo)
            {
                delCell(xlWorkSheetToExport, "cf");
                delCell(xlWorkSheetToExport, "cg");
                delCell(xlWorkSheetToExport, "ch");
                delCell(xlWorkSheetToExport, "ci");
                delCell(xlWorkSheetToExport, "cj");
            }
        }
        /// <summary>
        /// Numbers the columns that stay visible, left to right, on sheet row index. j advances
        /// only for enabled groups, so after hiding the numbers run without gaps: with only khu_vuc
        /// enabled, A-C get 1-3 and I, J get 4 and 5. The groups are handled in column order, which
        /// keeps the numbers rising from left to right.
        /// </summary>
        private static void addIndexColumm(Excel.Worksheet xlWorkSheetToExport, int index, DisableColumm dis_col)
        {
            var j = 1;
            createCell(xlWorkSheetToExport, (j++).ToString(), "A", "", index, 0, true);
            createCell(xlWorkSheetToExport, (j++).ToString(), "B", "", index, 0, true);
            createCell(xlWorkSheetToExport, (j++).ToString(), "c", "", index, 0, true);
            if (dis_col.thong_ke_so_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "d", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "e", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "f", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "g", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "h", "", index, 0, true);
            }
            if (dis_col.khu_vuc)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "i", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "j", "", index, 0, true);
            }
            if (dis_col.dia_ly)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "k", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "l", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "m", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "n", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "o", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "p", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "q", "", index, 0, true);
            }
            if (dis_col.toa_do)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "r", "", index, 0, true);
            }
            if (dis_col.hang_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "s", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "t", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "u", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "v", "", index, 0, true);
            }
            if (dis_col.loai_hinh_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "w", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "x", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "y", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "z", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "aa", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ab", "", index, 0, true);
            }
            if (dis_col.mo_hinh_quan_ly)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "ac", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ad", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ae", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "af", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ag", "", index, 0, true);
            }
            if (dis_col.tinh_chat_xay_dung)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "ah", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ai", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "aj", "", index, 0, true);
            }
            if (dis_col.thoi_gian_hoat_dong)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "ak", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "al", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "am", "", index, 0, true);
            }
            if (dis_col.dien_tich_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "an", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ao", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ap", "", index, 0, true);
            }
            if (dis_col.ki_ot_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "aq", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ar", "", index, 0, true);

            }
            if (dis_col.ho_kinh_doanh)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "as", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "at", "", index, 0, true);
            }
            if (dis_col.dien_tich_binh_quan)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "au", "", index, 0, true);
            }
            if (dis_col.cong_trinh_ve_sinh)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "av", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "aw", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ax", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ay", "", index, 0, true);
            }
            if (dis_col.atvstp)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "az", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ba", "", index, 0, true);
            }
            if (dis_col.dau_tu_xay_dung_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bb", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bc", "", index, 0, true);
            }
            if (dis_col.pham_vi_hoat_dong)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bd", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "be", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bf", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bg", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bh", "", index, 0, true);
            }
            if (dis_col.mat_hang_chu_yeu)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bi", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bj", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bk", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bl", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bm", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bn", "", index, 0, true);
            }
            if (dis_col.dich_Vu_ho_tro)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bo", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bp", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bq", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "br", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bs", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bt", "", index, 0, true);
            }
            if (dis_col.lanh_dao_don_vi_chu_quan)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bu", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bv", "", index, 0, true);
            }
            if (dis_col.don_vi_khai_thac)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "bw", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bx", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "by", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "bz", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ca", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "cb", "", index, 0, true);
            }
            if (dis_col.lanh_dao_quan_ly_cho)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "cc", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "cd", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ce", "", index, 0, true);
            }
            if (dis_col.tong_so_can_bo)
            {
                createCell(xlWorkSheetToExport, (j++).ToString(), "cf", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "cg", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ch", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "ci", "", index, 0, true);
                createCell(xlWorkSheetToExport, (j++).ToString(), "cj", "", index, 0, true);
            }
        }
        /// <summary>
        /// Draws header rows 4-6 for the enabled groups. A group name spans its columns on row 4;
        /// sub-headers sit on row 5 and, where there is no third level, are merged down to row 6
        /// with addmerge 1. Single-column groups such as the coordinates or the kiosk average merge
        /// rows 4-6 with addmerge 2.
        /// </summary>
        private static void CreateTableHeader(Excel.Worksheet xlWorkSheetToExport, DisableColumm dis_col, int nam_set)
        {
            var row_index = 4;
            // STT, name and region span rows 4-6 in A, B and C whatever the flags, and these three
            // columns are never hidden.
            createCell(xlWorkSheetToExport, "STT", "a", "a", row_index, 2, true);
            createCell(xlWorkSheetToExport, "Tên chợ", "b", "b", row_index, 2, true);
            createCell(xlWorkSheetToExport, "Vùng", "c", "c", row_index, 2, true);
            if (dis_col.thong_ke_so_cho)
            {
                createCell(xlWorkSheetToExport, "Tổng số chợ", "d", "h", row_index, 0, true);
                // With nam_set 2020, D5:D6 shows 2018, E5:E6 shows 2019, and F5:H5 shows 2020
                // centered over its three row-6 parts Tổng, Nâng cấp and Xây mới; total rows put
                // the matching counts under each.
                createCell(xlWorkSheetToExport, (nam_set - 2).ToString(), "d", "d", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, (nam_set - 1).ToString(), "e", "e", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, (nam_set).ToString(), "f", "h", row_index + 1, 0, true, 1);
                createCell(xlWorkSheetToExport, "Tổng", "f", "", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Nâng cấp", "g", "", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Xây mới", "h", "", row_index + 2, 0, true);
            }
            if (dis_col.khu_vuc)
            {
                // Two-level groups follow one pattern: the group name over its columns on row 4,
                // each sub-header merged over rows 5-6.
                createCell(xlWorkSheetToExport, "Khu vực", "i", "j", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Thành thị", "i", "i", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Nông thôn", "j", "j", row_index + 1, 1, true);
            }
            if (dis_col.dia_ly)
            {
                createCell(xlWorkSheetToExport, "Địa chỉ liên hệ", "k", "q", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Tỉnh/thành phố", "k", "k", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Quận/huyện", "l", "l", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Phường/xã", "m", "m", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Đường/phố", "n", "n", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Điện thoại", "o", "o", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Fax", "p", "p", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Email", "q", "q", row_index + 1, 1, true);
            }
            if (dis_col.toa_do)
            {
                createCell(xlWorkSheetToExport, "Tọa độ trên bản đồ", "r", "r", row_index, 2, true);
            }
            if (dis_col.hang_cho)
            {
                createCell(xlWorkSheetToExport, "Hạng chợ", "s", "v", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Hạng I", "s", "s", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Hạng II", "t", "t", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Hạng III", "u", "u", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tạm", "v", "v", row_index + 1, 1, true);
            }
            if (dis_col.loai_hinh_cho)
            {
                createCell(xlWorkSheetToExport, "Loại hình chợ", "w", "ab", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Chợ đầu mối", "w", "w", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Chợ chuyên doanh", "x", "x", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Chợ dân sinh", "y", "y", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Chợ trên sông", "z", "z", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Chợ biên giới", "aa", "aa", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Chợ cửa khẩu", "ab", "ab", row_index + 1, 1, true);
            }
            if (dis_col.mo_hinh_quan_ly)
            {
                createCell(xlWorkSheetToExport, "Mô hình quản lý", "ac", "ag", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Doanh nghiệp", "ac", "ac", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Liên hiệp HTX", "ad", "ad", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "HTX", "ae", "ae", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Ban quản lý", "af", "af", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tổ quản lý", "ag", "ag", row_index + 1, 1, true);
            }
            if (dis_col.tinh_chat_xay_dung)
            {
                createCell(xlWorkSheetToExport, "Tính chất xây dựng", "ah", "aj", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Kiến cố", "ah", "ah", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Bán kiên cố", "ai", "ai", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tạm", "aj", "aj", row_index + 1, 1, true);
            }
            if (dis_col.thoi_gian_hoat_dong)
            {
                createCell(xlWorkSheetToExport, "Thời gian hoạt động của chợ", "ak", "am", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Ngày", "ak", "ak", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Phiên", "al", "al", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Đêm", "am", "am", row_index + 1, 1, true);
            }
            if (dis_col.dien_tich_cho)
            {
                createCell(xlWorkSheetToExport, "Diện tích chợ", "an", "ap", row_index, 0, true);
                // Area is the one group with a third level: AN:AO on row 5 splits into roofed and
                // unroofed on row 6, while AP spans rows 5-6 on its own.
                createCell(xlWorkSheetToExport, "Đang sử dụng", "an", "ao", row_index + 1, 0, true);
                createCell(xlWorkSheetToExport, "Có mái che", "an", "", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Không có mái che", "ao", "", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Có thể mở rộng", "ap", "ap", row_index + 1, 1, true);
            }
            if (dis_col.ki_ot_cho)
            {
                createCell(xlWorkSheetToExport, "Tổng số ki ốt trong chợ", "aq", "ar", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Có mái che", "aq", "aq", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Không có mái che", "ar", "ar", row_index + 1, 1, true);
            }
            if (dis_col.ho_kinh_doanh)
            {
                createCell(xlWorkSheetToExport, "Số hộ kinh doanh cố định", "as", "at", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Có mái che", "as", "as", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Không có mái che", "at", "at", row_index + 1, 1, true);
            }
            if (dis_col.dien_tich_binh_quan)
            {
                createCell(xlWorkSheetToExport, "Diện tích bình quân ki ốt trong chợ", "au", "au", row_index, 2, true);
            }
            if (dis_col.cong_trinh_ve_sinh)
            {
                createCell(xlWorkSheetToExport, "Công trình kỹ thuật, VS môi trường", "av", "ay", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Khu vệ sinh", "av", "av", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Thu gom xử lý rác thải", "aw", "aw", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Cấp thoát nước", "ax", "ax", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Có phương án và thiết bị phòng cháy chữa cháy", "ay", "ay", row_index + 1, 1, true);
            }
            if (dis_col.atvstp)
            {
                createCell(xlWorkSheetToExport, "Quy định về VSATTP", "az", "ba", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Có", "az", "az", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Không", "ba", "ba", row_index + 1, 1, true);
            }
            if (dis_col.dau_tu_xay_dung_cho)
            {
                createCell(xlWorkSheetToExport, "Tổng vốn đầu tư xây dựng chợ", "bb", "bc", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Xây dựng ban đầu", "bb", "bb", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Nâng cấp, sửa chữa", "bc", "bc", row_index + 1, 1, true);
            }
            if (dis_col.pham_vi_hoat_dong)
            {
                createCell(xlWorkSheetToExport, "Phạm vi hoạt động", "bd", "bh", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Xã/phường", "bd", "bd", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Liên xã / liên phường", "be", "be", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Huyện, quận /Liên huyện liên quận", "bf", "bf", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tỉnh, thành phố  / Liên tỉnh, thành phố", "bg", "bg", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Liên vùng", "bh", "bh", row_index + 1, 1, true);
            }
            if (dis_col.mat_hang_chu_yeu)
            {
                createCell(xlWorkSheetToExport, "Những mặt hàng chủ yếu", "bi", "bn", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Tổng hợp", "bi", "bi", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Nông sản, thực phẩm", "bj", "bj", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Thủy, hải sản", "bk", "bk", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "May mặc", "bl", "bl", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Điện máy, cơ khi", "bm", "bm", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Khác", "bn", "bn", row_index + 1, 1, true);
            }
            if (dis_col.dich_Vu_ho_tro)
            {
                createCell(xlWorkSheetToExport, "Dịch vụ hỗ trợ", "bo", "bt", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Bốc xếp", "bo", "bo", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Cho thuê kho", "bp", "bp", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "tài chính", "bq", "bq", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Thông tin", "br", "br", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Đo lường, kiểm tra", "bs", "bs", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Khác", "bt", "bt", row_index + 1, 1, true);
            }
            if (dis_col.lanh_dao_don_vi_chu_quan)
            {
                createCell(xlWorkSheetToExport, "Lãnh đạo đơn vị chủ quản", "bu", "bv", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Họ và tên", "bu", "bu", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tổng Giám đốc/ giám đốc", "bv", "bv", row_index + 1, 1, true);
            }
            if (dis_col.don_vi_khai_thac)
            {
                // This row-4 header spans BW to CE, which includes the three CC-CE columns of
                // lanh_dao_quan_ly_cho; that group writes only rows 5-6, so with don_vi_khai_thac
                // off its row-4 cells stay empty.
                createCell(xlWorkSheetToExport, "Đơn vị khai thác vận hành chợ", "bw", "ce", row_index, 0, true);
                // Row 5 covers BW-CB for the unit kinds, which are written on row 6 only, with
                // addmerge 0 so each stays a single cell.
                createCell(xlWorkSheetToExport, "Đơn vị ", "bw", "cb", row_index + 1, 0, true);
                createCell(xlWorkSheetToExport, "UBND tỉnh, thành phố/ Huyện, Quận/ Phường, xã", "bw", "bw", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "DN", "bx", "bx", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Liên hiệp HTX", "by", "by", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "HTX", "bz", "bz", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Ban quản lý", "ca", "ca", row_index + 2, 0, true);
                createCell(xlWorkSheetToExport, "Tổ quản lý", "cb", "cb", row_index + 2, 0, true);
            }
            if (dis_col.lanh_dao_quan_ly_cho)
            {
                createCell(xlWorkSheetToExport, "Tên lãnh đạo", "cc", "cc", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Địa chỉ", "cd", "cd", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Tên đơn vị", "ce", "ce", row_index + 1, 1, true);
            }
            if (dis_col.tong_so_can_bo)
            {
                createCell(xlWorkSheetToExport, "Tổng số cán bộ quản lý chợ", "cf", "cj", row_index, 0, true);
                createCell(xlWorkSheetToExport, "Sau đại học", "cf", "cf", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Đại học", "cg", "cg", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Cao đăng", "ch", "ch", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Trung cấp", "ci", "ci", row_index + 1, 1, true);
                createCell(xlWorkSheetToExport, "Phổ thông", "cj", "cj", row_index + 1, 1, true);
            }
        }
        /// <summary>
        /// Writes the caption block at the top left and the yearly title in N1. Row 1 is set to
        /// Calibri and centered across its whole width before N1 is written, so N1 takes both
        /// settings.
        /// </summary>
        private static void CreateHeader(Excel.Worksheet xlWorkSheetToExport, int nam_set)
        {
            xlWorkSheetToExport.Cells[1, 1] = "BỘ CÔNG THƯƠNG";
            var dataReportRange = xlWorkSheetToExport.Cells[1, 1] as Excel.Range;
            dataReportRange.EntireRow.Font.Name = "Calibri";
            dataReportRange.EntireRow.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // Merging after writing keeps the text, since A1 is the top-left cell of A1:D1.
            xlWorkSheetToExport.Range["A1:D1"].MergeCells = true;
            xlWorkSheetToExport.Cells[2, 1] = "VỤ THỊ TRƯỜNG TRONG NƯỚC";
            // Only A2 is bold; the rest of row 2 keeps Excel's default font.
            xlWorkSheetToExport.Cells[2, 1].Font.Bold = true;
            // The year shown here is the same nam_set that labels D-F in the header.
            xlWorkSheetToExport.Range["N1"].Value = "BẢNG TỔNG HỢP CHỢ NĂM " + nam_set.ToString();

        }
        /// <summary>
        /// Hides the whole column named by its letters; cells keep any content and the letters of
        /// later columns do not shift.
        /// </summary>
        private static void delCell(Excel.Worksheet xlWorkSheetToExport, string cel_text)
        {
            xlWorkSheetToExport.Columns[cel_text].Hidden = true;
        }
        /// <summary>
        /// Writes a bold total row at sheet row index: ten_vung merged over A:C and, per enabled
        /// group, counts from XuLySoLieuTong filtered on khu_vuc_kinh_te and tinh, where an empty
        /// or null filter means all. Groups with no total, such as addresses, areas and staff, get
        /// empty outlined cells so the row keeps its grid. Each call scans dt once.
        /// </summary>
        private static void InsertThongKeVung(Excel.Worksheet xlWorkSheetToExport, DataTable dt, int index, DisableColumm dis_col, string ten_vung, string khu_vuc_kinh_te, string tinh, int year)
        {
            // The totals are computed in one pass over dt before any cell is written.
            Thong_Ke_Vung t = XuLySoLieuTong(dt, year, khu_vuc_kinh_te, tinh);
            // Merging A:C leaves no sequence number on total rows; detail rows use A for it.
            createCell(xlWorkSheetToExport, ten_vung, "A", "c", index, 0, true);
            if (dis_col.thong_ke_so_cho)
            {
                createCell(xlWorkSheetToExport, t.truoc2nam.ToString(), "d", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.truoc1nam.ToString(), "e", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.hientai.ToString(), "f", "", index, 0, true);
                // moixay goes to H, Xây mới, and nangcap to G, Nâng cấp, following the row-6
                // headers rather than the order of the calls.
                createCell(xlWorkSheetToExport, t.moixay.ToString(), "h", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.nangcap.ToString(), "g", "", index, 0, true);
            }
            if (dis_col.khu_vuc)
            {
                createCell(xlWorkSheetToExport, t.thanhthi.ToString(), "i", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.nongthon.ToString(), "j", "", index, 0, true);
            }
            if (dis_col.dia_ly)
            {
                // One empty merged block K:Q stands for the seven address columns on total rows.
                createCell(xlWorkSheetToExport, "", "k", "q", index, 0, true);
            }
            if (dis_col.toa_do)
            {
                createCell(xlWorkSheetToExport, "", "r", "", index, 0, true);
            }
            if (dis_col.hang_cho)
            {
                createCell(xlWorkSheetToExport, t.hangcho1.ToString(), "s", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.hangcho2.ToString(), "t", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.hangcho3.ToString(), "u", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.hangcho0.ToString(), "v", "", index, 0, true);
            }
            if (dis_col.loai_hinh_cho)
            {
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh1.ToString(), "w", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh2.ToString(), "x", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh3.ToString(), "y", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh4.ToString(), "z", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh5.ToString(), "aa", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_LoaiHinh6.ToString(), "ab", "", index, 0, true);
            }
            if (dis_col.mo_hinh_quan_ly)
            {
                createCell(xlWorkSheetToExport, t.Cho_DonViQuanLy_DN.ToString(), "ac", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViQuanLy_LHHTX.ToString(), "ad", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViQuanLy_HTX.ToString(), "ae", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViQuanLy_BQL.ToString(), "af", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViQuanLy_TQL.ToString(), "ag", "", index, 0, true);
            }
            if (dis_col.tinh_chat_xay_dung)
            {
                createCell(xlWorkSheetToExport, t.Cho_TinhChatXd_KC.ToString(), "ah", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_TinhChatXd_BKC.ToString(), "ai", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_TinhChatXd_TAM.ToString(), "aj", "", index, 0, true);
            }
            if (dis_col.thoi_gian_hoat_dong)
            {
                createCell(xlWorkSheetToExport, t.Cho_ThoiGianHd_HN.ToString(), "ak", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_ThoiGianHd_P.ToString(), "al", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_ThoiGianHd_D.ToString(), "am", "", index, 0, true);
            }
            if (dis_col.dien_tich_cho)
            {
                // Area, kiosk and household figures are not totalled; their cells on total rows
                // stay blank.
                createCell(xlWorkSheetToExport, "", "an", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ao", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ap", "", index, 0, true);
            }
            if (dis_col.ki_ot_cho)
            {
                createCell(xlWorkSheetToExport, "", "aq", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ar", "", index, 0, true);
            }
            if (dis_col.ho_kinh_doanh)
            {
                createCell(xlWorkSheetToExport, "", "as", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "at", "", index, 0, true);
            }
            if (dis_col.dien_tich_binh_quan)
            {
                createCell(xlWorkSheetToExport, "", "au", "", index, 0, true);
            }
            if (dis_col.cong_trinh_ve_sinh)
            {
                createCell(xlWorkSheetToExport, t.Cho_CongTrinh_KhuVeSinh.ToString(), "av", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_CongTrinh_ThuGomXl.ToString(), "aw", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_CongTrinh_PhuongAnPCCC.ToString(), "ay", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_CongTrinh_NguonNuocSach.ToString(), "ax", "", index, 0, true);
            }
            if (dis_col.atvstp)
            {
                // Cho_QuyDinhVSATTP_0 counts TRUE and fills Có in AZ; Cho_QuyDinhVSATTP_1 counts
                // FALSE and fills Không in BA.
                createCell(xlWorkSheetToExport, t.Cho_QuyDinhVSATTP_0.ToString(), "az", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_QuyDinhVSATTP_1.ToString(), "ba", "", index, 0, true);
            }
            if (dis_col.dau_tu_xay_dung_cho)
            {
                // Investment totals are decimal sums written with the current culture's number
                // format.
                createCell(xlWorkSheetToExport, t.Cho_TongVon_XdBanDau.ToString(), "bb", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_TongVon_NangCapSuaChua.ToString(), "bc", "", index, 0, true);
            }
            if (dis_col.pham_vi_hoat_dong)
            {
                createCell(xlWorkSheetToExport, t.Cho_PhamViHd_1.ToString(), "bd", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_PhamViHd_2.ToString(), "be", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_PhamViHd_3.ToString(), "bf", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_PhamViHd_4.ToString(), "bg", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_PhamViHd_5.ToString(), "bh", "", index, 0, true);
            }
            if (dis_col.mat_hang_chu_yeu)
            {
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_TongHop.ToString(), "bi", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_NongSanTp.ToString(), "bj", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_ThuyHaiSan.ToString(), "bk", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_MayMac.ToString(), "bl", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_DienMay.ToString(), "bm", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_MatHangChuYeu_Khac.ToString(), "bn", "", index, 0, true);
            }
            if (dis_col.dich_Vu_ho_tro)
            {
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_BocXep.ToString(), "bo", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_ChoThueKho.ToString(), "bp", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_TaiChinh.ToString(), "bq", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_ThongTin.ToString(), "br", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_DoLuongKtra.ToString(), "bs", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DichVuHoTro_Khac.ToString(), "bt", "", index, 0, true);
            }
            if (dis_col.lanh_dao_don_vi_chu_quan)
            {
                createCell(xlWorkSheetToExport, "", "bu", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "bv", "", index, 0, true);
            }
            if (dis_col.don_vi_khai_thac)
            {
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_1.ToString(), "bw", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_2.ToString(), "bx", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_3.ToString(), "by", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_4.ToString(), "bz", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_5.ToString(), "ca", "", index, 0, true);
                createCell(xlWorkSheetToExport, t.Cho_DonViKhaiThac_MaDonVi_6.ToString(), "cb", "", index, 0, true);
            }
            if (dis_col.lanh_dao_quan_ly_cho)
            {
                createCell(xlWorkSheetToExport, "", "cc", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "cd", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ce", "", index, 0, true);
            }
            if (dis_col.tong_so_can_bo)
            {
                createCell(xlWorkSheetToExport, "", "cf", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "cg", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ch", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "ci", "", index, 0, true);
                createCell(xlWorkSheetToExport, "", "cj", "", index, 0, true);
            }
        }
        /// <summary>
        /// Counts rows that were operating by year: a parsable Cho_NamHoatDong no later than year,
        /// or a value that does not parse at all, which includes an empty or null cell. With year
        /// 2020 and values 2019, 2021 and empty, the result is 2.
        /// </summary>
        public static int tongChoTheoNamCu(DataTable data, int year, string khu_vuc_kinh_te, string tinh)
        {
            int k = 0;
            int b;
            foreach (DataRow p in data.Rows)
            {
                // A row without the column throws on the indexer; the catch skips that row and
                // counting continues with the next.
                try
                {
                    if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out b))
                    {
                        if (b <= year)
                        {
                            k++;
                        }
                    }
                    else
                    {
                        k++;
                    }
                }
                catch
                {
                }
            }
            return k;
        }
        /// <summary>
        /// With new_maket true, counts rows whose Cho_NamHoatDong equals year exactly; an
        /// unparsable year is not counted. With it false, counts rows whose Cho_NamCaiTao is at
        /// most year, plus rows where that value does not parse. For year 2020 and Cho_NamCaiTao
        /// values 2018, 2021 and empty, the false branch returns 2.
        /// </summary>
        public static int tongChoTheoNamMoi(DataTable data, int year, bool new_maket, string khu_vuc_kinh_te, string tinh)
        {
            int k = 0;
            int b;
            foreach (DataRow p in data.Rows)
            {
                try
                {
                    if (new_maket)
                    {
                        if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out b))
                        {
                            if (b == year)
                            {
                                k++;
                            }
                        }
                    }
                    else
                    {
                        if (int.TryParse(p["Cho_NamCaiTao"].ToString(), out b))
                        {
                            if (b <= year)
                            {
                                k++;
                            }
                        }
                        else
                        {
                            k++;
                        }
                    }
                }
                catch
                {
                }
            }
            return k;
        }

        /// <summary>
        /// Returns true as soon as one row carries both the region code and the province code. Both
        /// are compared as exact strings after ToString, so a DBNull cell matches only an empty
        /// code and a null code matches nothing.
        /// </summary>
        private static bool kiemTraTonTaiVungKT_Tinh(DataTable data, string khu_vuc_kinh_te, string tinh)
        {
            if (data.Rows.Count > 0)
            {
                foreach (DataRow p in data.Rows)
                {
                    if (p["Cho_VungKinhTe"].ToString() == khu_vuc_kinh_te && p["Cho_Tinh"].ToString() == tinh)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The per-row form of the check above, taking the province before the region; both callers
        /// pass them in that order.
        /// </summary>
        private static bool kiemTraTonTaiRow_khu_vuc_Tinh(DataRow row, string tinh, string khu_vuc_kinh_te)
        {
            if (row["Cho_VungKinhTe"].ToString() == khu_vuc_kinh_te && row["Cho_Tinh"].ToString() == tinh)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Aggregates the rows that pass the region and province filters into one Thong_Ke_Vung; an
        /// empty or null filter lets every row through. Each row adds 1 to every counter whose code
        /// it carries and adds its parsable investment amounts. Within a single-code field such as
        /// Cho_Hang at most one counter rises per row, while each flag field has its own counter.
        /// </summary>
        private static Thong_Ke_Vung XuLySoLieuTong(DataTable data, int year, string khu_vuc_kinh_te, string tinh)
        {
            Thong_Ke_Vung t = new Thong_Ke_Vung();
            foreach (DataRow p in data.Rows)
            {
                if (string.IsNullOrEmpty(khu_vuc_kinh_te) || khu_vuc_kinh_te == p["Cho_VungKinhTe"].ToString())
                {
                    // The column is named Cho_tinh here; DataRow lookup by name falls back to a
                    // case-insensitive match, so it reads the same column as Cho_Tinh elsewhere.
                    if (string.IsNullOrEmpty(tinh) || tinh == p["Cho_tinh"].ToString())
                    {
                        // A row missing any looked-up column throws partway; counters already
                        // raised for that row stay, and the rest of that row is skipped.
                        try
                        {
                            int temp_nam_HD;
                            // The thresholds make D-F cumulative: for year 2020, a market opened
                            // in 2018 counts in truoc2nam, truoc1nam and hientai; one opened in
                            // 2019 only in the last two; one opened in 2020 only in hientai and
                            // moixay.
                            if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out temp_nam_HD))
                            {
                                if (temp_nam_HD <= year - 2)
                                {
                                    t.truoc2nam += 1;
                                }
                            }
                            if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out temp_nam_HD))
                            {
                                if (temp_nam_HD <= year - 1)
                                {
                                    t.truoc1nam += 1;
                                }
                            }

                            if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out temp_nam_HD))
                            {
                                if (temp_nam_HD <= year)
                                {
                                    t.hientai += 1;
                                }
                            }
                            else
                            {
                                // A row whose opening year does not parse is added to truoc1nam
                                // only, not to truoc2nam, hientai or moixay.
                                t.truoc1nam += 1;
                            }

                            if (int.TryParse(p["Cho_NamHoatDong"].ToString(), out temp_nam_HD))
                            {
                                if (temp_nam_HD == year)
                                {
                                    t.moixay += 1;
                                }
                            }

                            // nangcap counts rows whose Cho_NamCaiTao equals year; the same parse
                            // variable is reused for it.
                            if (int.TryParse(p["Cho_NamCaiTao"].ToString(), out temp_nam_HD))
                            {
                                if (temp_nam_HD == year)
                                {
                                    t.nangcap += 1;
                                }
                            }

                            // Codes are upper-cased before comparing, so tt and TT count alike;
                            // for digit codes the upper-casing changes nothing.
                            if (p["Cho_KhuVuc"].ToString().ToUpper() == "TT")
                            {
                                t.thanhthi += 1;
                            }
                            if (p["Cho_KhuVuc"].ToString().ToUpper() == "NT")
                            {
                                t.nongthon += 1;
                            }


                            if (p["Cho_Hang"].ToString().ToUpper() == "1")
                            {
                                t.hangcho1 += 1;
                            }
                            if (p["Cho_Hang"].ToString().ToUpper() == "2")
                            {
                                t.hangcho2 += 1;
                            }
                            if (p["Cho_Hang"].ToString().ToUpper() == "3")
                            {
                                t.hangcho3 += 1;
                            }
                            if (p["Cho_Hang"].ToString().ToUpper() == "0")
                            {
                                t.hangcho0 += 1;
                            }


                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "1")
                            {
                                t.Cho_LoaiHinh1 += 1;
                            }
                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "2")
                            {
                                t.Cho_LoaiHinh2 += 1;
                            }
                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "3")
                            {
                                t.Cho_LoaiHinh3 += 1;
                            }
                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "4")
                            {
                                t.Cho_LoaiHinh4 += 1;
                            }
                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "5")
                            {
                                t.Cho_LoaiHinh5 += 1;
                            }
                            if (p["Cho_LoaiHinh"].ToString().ToUpper() == "6")
                            {
                                t.Cho_LoaiHinh6 += 1;
                            }
                            if (p["Cho_DonViQuanLy"].ToString().ToUpper() == "DN")
                            {
                                t.Cho_DonViQuanLy_DN += 1;
                            }
                            if (p["Cho_DonViQuanLy"].ToString().ToUpper() == "LHHTX")
                            {
                                t.Cho_DonViQuanLy_LHHTX += 1;
                            }
                            if (p["Cho_DonViQuanLy"].ToString().ToUpper() == "HTX")
                            {
                                t.Cho_DonViQuanLy_HTX += 1;
                            }
                            if (p["Cho_DonViQuanLy"].ToString().ToUpper() == "BQL")
                            {
                                t.Cho_DonViQuanLy_BQL += 1;
                            }
                            if (p["Cho_DonViQuanLy"].ToString().ToUpper() == "TQL")
                            {
                                t.Cho_DonViQuanLy_TQL += 1;
                            }
                            if (p["Cho_TinhChatXd"].ToString().ToUpper() == "KC")
                            {
                                t.Cho_TinhChatXd_KC += 1;
                            }
                            if (p["Cho_TinhChatXd"].ToString().ToUpper() == "BKC")
                            {
                                t.Cho_TinhChatXd_BKC += 1;
                            }
                            if (p["Cho_TinhChatXd"].ToString().ToUpper() == "TAM")
                            {
                                t.Cho_TinhChatXd_TAM += 1;
                            }
                            if (p["Cho_ThoiGianHd"].ToString().ToUpper() == "HN")
                            {
                                t.Cho_ThoiGianHd_HN += 1;
                            }
                            if (p["Cho_ThoiGianHd"].ToString().ToUpper() == "P")
                            {
                                t.Cho_ThoiGianHd_P += 1;
                            }
                            if (p["Cho_ThoiGianHd"].ToString().ToUpper() == "D")
                            {
                                t.Cho_ThoiGianHd_D += 1;
                            }
                            // Bit columns give "True" or "False" through ToString; upper-casing
                            // lets them match TRUE and FALSE, and a DBNull cell gives an empty
                            // string that matches neither.
                            if (p["Cho_CongTrinh_KhuVeSinh"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_CongTrinh_KhuVeSinh += 1;
                            }
                            if (p["Cho_CongTrinh_ThuGomXl"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_CongTrinh_ThuGomXl += 1;
                            }
                            if (p["Cho_CongTrinh_PhuongAnPCCC"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_CongTrinh_PhuongAnPCCC += 1;
                            }
                            if (p["Cho_CongTrinh_NguonNuocSach"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_CongTrinh_NguonNuocSach += 1;
                            }
                            // An empty value counts in neither _0 nor _1.
                            if (p["Cho_QuyDinhVSATTP"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_QuyDinhVSATTP_0 += 1;
                            }
                            if (p["Cho_QuyDinhVSATTP"].ToString().ToUpper() == "FALSE")
                            {
                                t.Cho_QuyDinhVSATTP_1 += 1;
                            }
                            if (p["Cho_PhamViHd"].ToString().ToUpper() == "1")
                            {
                                t.Cho_PhamViHd_1 += 1;
                            }
                            if (p["Cho_PhamViHd"].ToString().ToUpper() == "2")
                            {
                                t.Cho_PhamViHd_2 += 1;
                            }
                            if (p["Cho_PhamViHd"].ToString().ToUpper() == "3")
                            {
                                t.Cho_PhamViHd_3 += 1;
                            }
                            if (p["Cho_PhamViHd"].ToString().ToUpper() == "4")
                            {
                                t.Cho_PhamViHd_4 += 1;
                            }
                            if (p["Cho_PhamViHd"].ToString().ToUpper() == "5")
                            {
                                t.Cho_PhamViHd_5 += 1;
                            }
                            if (p["Cho_MatHangChuYeu_TongHop"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_TongHop += 1;
                            }
                            if (p["Cho_MatHangChuYeu_NongSanTp"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_NongSanTp += 1;
                            }
                            if (p["Cho_MatHangChuYeu_ThuyHaiSan"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_ThuyHaiSan += 1;
                            }
                            if (p["Cho_MatHangChuYeu_MayMac"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_MayMac += 1;
                            }
                            if (p["Cho_MatHangChuYeu_DienMay"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_DienMay += 1;
                            }
                            if (p["Cho_MatHangChuYeu_Khac"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_MatHangChuYeu_Khac += 1;
                            }
                            if (p["Cho_DichVuHoTro_BocXep"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_BocXep += 1;
                            }
                            if (p["Cho_DichVuHoTro_ChoThueKho"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_ChoThueKho += 1;
                            }
                            if (p["Cho_DichVuHoTro_TaiChinh"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_TaiChinh += 1;
                            }
                            if (p["Cho_DichVuHoTro_ThongTin"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_ThongTin += 1;
                            }
                            if (p["Cho_DichVuHoTro_DoLuongKtra"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_DoLuongKtra += 1;
                            }
                            if (p["Cho_DichVuHoTro_Khac"].ToString().ToUpper() == "TRUE")
                            {
                                t.Cho_DichVuHoTro_Khac += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "1")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_1 += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "2")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_2 += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "3")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_3 += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "4")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_4 += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "5")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_5 += 1;
                            }
                            if (p["Cho_DonViKhaiThac_MaDonVi"].ToString().ToUpper() == "6")
                            {
                                t.Cho_DonViKhaiThac_MaDonVi_6 += 1;
                            }
                            decimal temp;
                            // TryParse skips empty or non-numeric amounts instead of failing the
                            // row; parsing follows the current culture.
                            if (decimal.TryParse(p["Cho_TongVon_XdBanDau"].ToString(), out temp))
                            {
                                t.Cho_TongVon_XdBanDau += temp;
                            }
                            if (decimal.TryParse(p["Cho_TongVon_NangCapSuaChua"].ToString(), out temp))
                            {
                                t.Cho_TongVon_NangCapSuaChua += temp;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

            }
            return t;
        }
        #endregion


    }
}
