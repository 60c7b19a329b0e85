/*
 * Drives the import page end to end. Each test builds a workbook in memory with NPOI and posts it
 * to Tool_InportExecl.aspx as a multipart form, together with the form fields the page itself
 * served. It then pulls the result message and the error list out of the returned HTML. Stored
 * rows are read back as JSON objects through site.Find(), and in some checks through SQL on the
 * cho table. Workbook lays out the template's header rows, Row fills in each data row's default
 * columns, and Upload reports what the page answered.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace QLC.Tests
{
    /// <summary>Tool_InportExecl.aspx: workbooks in the import template, uploaded as a person would.</summary>
    public class ImportTests
    {
        /// <summary>
        /// xUnit creates a new ImportTests for each test, so each test gets its own Site.
        /// </summary>
        readonly Site site = new Site();

        /// <summary>A workbook in the template: the column names, six header rows, then the rows (column → value).</summary>
        static byte[] Workbook(bool xls, params Dictionary<int, object>[] rows)
        {
            // A true xls gives the binary .xls format (HSSF) and false gives .xlsx (XSSF), so the
            // same rows can cover both file types.
            IWorkbook book = xls ? new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow names = sheet.CreateRow(0);
            // Row 0 names 87 columns, Cot0 to Cot86, so the header reaches column 86, the last
            // column any test fills.
            for (int c = 0; c <= 86; c++) names.CreateCell(c).SetCellValue("Cot" + c);
            // Rows 1 to 6 carry only a title in column 1, so data starts at row index 7, the
            // eighth row of the sheet.
            for (int r = 1; r <= 6; r++) sheet.CreateRow(r).CreateCell(1).SetCellValue("Tiêu đề " + r);
            int i = 7;
            foreach (var row in rows)
            {
                IRow x = sheet.CreateRow(i++);
                foreach (var cell in row)
                {
                    // A double becomes a numeric cell and any other value is cast to string, so a
                    // value of another type, such as an int, throws InvalidCastException.
                    if (cell.Value is double d) x.CreateCell(cell.Key).SetCellValue(d);
                    else x.CreateCell(cell.Key).SetCellValue((string)cell.Value);
                }
            }
            // The using declaration disposes the stream when the method returns, after ToArray has
            // copied its bytes.
            using var ms = new MemoryStream();
            book.Write(ms);
            return ms.ToArray();
        }

        /// <summary>Uploads a file; the page's result message and error lines.</summary>
        (string Message, List<string> Errors) Upload(byte[] file, string name)
        {
            var form = new MultipartFormDataContent();
            // The fields from a fresh GET of the page are posted back with the file, as a browser
            // would send them.
            foreach (var f in Site.Form(site.Get("Tool_InportExecl.aspx")))
                form.Add(new StringContent(f.Value), f.Key);
            form.Add(new StringContent("Cập nhật"), "bt_submit");
            form.Add(new ByteArrayContent(file), "FileUpload1", name);
            string html = Site.Text(site.Http.PostAsync("Tool_InportExecl.aspx", form).Result);
            var message = Regex.Match(html, "id=\"messager_input_sus\"[^>]*>([^<]*)<");
            var errors = Regex.Matches(Regex.Match(html, "<ul id=\"errorList\".*?</ul>", RegexOptions.Singleline).Value, "<li>([^<]*)</li>")
                .Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
            // Message is null when the page has no messager_input_sus element, and Errors is empty
            // when it has no errorList.
            return (message.Success ? message.Groups[1].Value : null, errors);
        }

        static Dictionary<int, object> Row(string name, params (int Col, object Value)[] cells)
        {
            // Every row starts with 1.0 in column 0, the name in column 1 and "2" in column 2. A
            // later cell for the same column replaces these, so Row("X", (2, "5")) puts "5" in
            // column 2.
            var row = new Dictionary<int, object> { [0] = 1.0, [1] = name, [2] = "2" };
            foreach (var c in cells) row[c.Col] = c.Value;
            return row;
        }

        /// <summary>
        /// Joins eleven code properties with single spaces, so an empty code shows as two spaces in
        /// a row, as in the Chợ C expectation.
        /// </summary>
        static string Codes(JsonElement c) => string.Join(" ", new[] { "Cho_Tinh", "Cho_Huyen", "Cho_Xa", "Cho_KhuVuc", "Cho_Hang", "Cho_LoaiHinh", "Cho_DonViQuanLy",
            "Cho_TinhChatXd", "Cho_ThoiGianHd", "Cho_PhamViHd", "Cho_DonViKhaiThac_MaDonVi" }.Select(p => c.GetProperty(p).GetString()));

        /// <summary>
        /// Runs once as .xlsx and once as .xls. Chợ A gives only a ward code in column 7, yet its
        /// expected codes begin "01 002", so the province and district are expected to be filled in
        /// from that code. Chợ C gives no ward code, only numbers in columns 85 and 86, which the
        /// last assertion reads back as x and y.
        /// </summary>
        [Theory]
        [InlineData(false, "cho.xlsx")]
        [InlineData(true, "cho.xls")]
        public void WorkbookRowsAreStored(bool xls, string fileName)
        {
            var file = Workbook(xls,
                Row("Chợ A", (7, "00040"), (4, "x"), (13, "x"), (18, "x"), (24, "x"), (28, "x"), (31, "x"), (54, "x"), (73, "x"),
                    (33, 120.5), (36, 15.0), (40, 2015.0), (50, 1000.5), (9, "0241234567")),
                Row("Chợ B", (6, "79"), (5, "760"), (7, "26734"), (3, "x"), (12, "x"), (16, "x"), (22, "x"), (27, "x"), (30, "x"), (52, "x"), (71, "x")),
                Row("Chợ C", (6, "48"), (5, "492"), (85, 108.2), (86, 16.05), (4, "x"), (15, "x"), (21, "x"), (26, "x"), (29, "x"), (32, "x"), (56, "x"), (76, "x")));
            var (message, errors) = Upload(file, fileName);
            Assert.Equal("import được 3/3 bản ghi", message);
            Assert.Empty(errors);
            var found = site.Find().ToDictionary(c => c.GetProperty("Cho_Ten").GetString());
            Assert.Equal("01 002 00040 NT 2 3 HTX BKC P 3 3", Codes(found["Chợ A"]));
            Assert.Equal("79 760 26734 TT 1 1 DN KC HN 1 1", Codes(found["Chợ B"]));
            Assert.Equal("48 492  NT 0 6 TQL TAM D 5 6", Codes(found["Chợ C"]));
            Assert.Equal(120.5, found["Chợ A"].GetProperty("Cho_DienTich_SuDung_CoMaiChe").GetDouble());
            Assert.Equal(15, found["Chợ A"].GetProperty("Cho_KiOt_CoMaiChe").GetInt32());
            Assert.Equal(2015, found["Chợ A"].GetProperty("Cho_NamHoatDong").GetInt32());
            Assert.Equal(1000.5m, found["Chợ A"].GetProperty("Cho_TongVon_XdBanDau").GetDecimal());
            Assert.Equal("0241234567", found["Chợ A"].GetProperty("Cho_DienThoai").GetString());
            Assert.Equal("Đồng Xuân", found["Chợ A"].GetProperty("Cho_Xa_Ten").GetString());
            int fidC = found["Chợ C"].GetProperty("ogr_fid").GetInt32();
            Assert.Equal("108.2 16.05", Site.Sql("SELECT x || ' ' || y FROM cho WHERE ogr_fid = " + fidC));
        }

        [Fact]
        public void RowWithoutPlaceIsListedAndNotStored()
        {
            // The second data row has province "01" but the non-numeric x "abc". The expected
            // error names it "dòng thứ 2", so lines are counted from the first data row, not from
            // the top of the sheet.
            var (message, errors) = Upload(Workbook(false, Row("Chợ có xã", (7, "00001")), Row("Chợ không địa chỉ", (6, "01"), (85, "abc"), (86, 21.0))), "cho.xlsx");
            Assert.Equal("import được 1/2 bản ghi", message);
            Assert.Equal(new[] { "dòng thứ 2", "Trong file excel. Cẩn phải thêm tọa độ địa lý hoặc tỉnh/ huyện/ mã xã vào bản ghi" }, errors);
            Assert.Equal("Chợ có xã", Assert.Single(site.Find()).GetProperty("Cho_Ten").GetString());
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM cho"));
        }

        [Fact]
        public void NonExcelFileAndEmptySheetAreRefused()
        {
            // Two bytes under a .txt name are refused, and a workbook holding only the header rows
            // gives the no-data error. Neither case shows a result message, and nothing is stored.
            var (message, errors) = Upload(new byte[] { 65, 66 }, "cho.txt");
            Assert.Null(message);
            Assert.Equal(new[] { "Vui lòng upload file excel" }, errors);
            (message, errors) = Upload(Workbook(false), "cho.xlsx");
            Assert.Null(message);
            Assert.Equal(new[] { "Không có dữ liệu import" }, errors);
            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM cho"));
        }

        [Fact]
        public void CellsAreConverted()
        {
            // Text that is not a number, such as "abc", "1,5" with its comma, or "năm", is
            // expected to leave number fields null or 0. Numeric text such as "2019", "12.25" and
            // "3" is expected to be parsed as if it had been typed as a number.
            Upload(Workbook(false, Row("Chợ D", (7, "00040"), (3, "x"), (4, "x"), (12, "0"), (14, "X"), (33, "abc"), (34, "1,5"), (40, "năm"), (41, "2019"),
                (43, "x"), (44, "0"), (48, "false"), (57, "có"), (51, "12.25"), (80, "3"))), "cho.xlsx");
            var c = Assert.Single(site.Find());
            Assert.Equal("TT", c.GetProperty("Cho_KhuVuc").GetString());
            Assert.Equal("3", c.GetProperty("Cho_Hang").GetString());
            Assert.Equal("", c.GetProperty("Cho_LoaiHinh").GetString());
            Assert.Equal(JsonValueKind.Null, c.GetProperty("Cho_DienTich_SuDung_CoMaiChe").ValueKind);
            Assert.Equal(JsonValueKind.Null, c.GetProperty("Cho_DienTich_SuDung_KhongCoMaiChe").ValueKind);
            Assert.Equal(JsonValueKind.Null, c.GetProperty("Cho_KiOt_CoMaiChe").ValueKind);
            Assert.Equal(0, c.GetProperty("Cho_NamHoatDong").GetInt32());
            Assert.Equal(2019, c.GetProperty("Cho_NamCaiTao").GetInt32());
            Assert.True(c.GetProperty("Cho_CongTrinh_KhuVeSinh").GetBoolean());
            Assert.False(c.GetProperty("Cho_CongTrinh_ThuGomXl").GetBoolean());
            Assert.False(c.GetProperty("Cho_QuyDinhVSATTP").GetBoolean());
            Assert.True(c.GetProperty("Cho_MatHangChuYeu_TongHop").GetBoolean());
            Assert.Equal(12.25m, c.GetProperty("Cho_TongVon_NangCapSuaChua").GetDecimal());
            Assert.Equal(3, c.GetProperty("Cho_TongSoCanBo_SauDh").GetInt32());
        }
    }
}
