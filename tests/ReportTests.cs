/*
 * Drives ReportMain.aspx and QueryData.aspx the way a browser does: it fetches a page, posts its
 * form back through Site.Post with some fields changed, and reads either the returned HTML or the
 * downloaded attachment. Excel downloads are opened with NPOI's XSSFWorkbook and read by A1-style
 * cell address, and Word downloads with XWPFDocument. ChoosePlace replays the cascading place
 * lists, where each choice posts back and the next post has to start from the HTML that came back.
 * Markets are seeded with Site.Save, so each expected count comes from the seeded values together
 * with Market's defaults.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using Xunit;

namespace QLC.Tests
{
    /// <summary>ReportMain.aspx's count, Excel and Word exports, and QueryData.aspx's yearly workbook.</summary>
    public class ReportTests
    {
        readonly Site site = new Site();
        /// <summary>
        /// Form fields inside the master page's content placeholder are posted under this prefix.
        /// </summary>
        const string P = Site.P;

        /// <summary>
        /// Only the sheet named Sheet1 is read. NPOI returns null for a missing sheet, so a renamed
        /// sheet fails at the first cell read.
        /// </summary>
        static ISheet Sheet(byte[] xlsx) => new XSSFWorkbook(new MemoryStream(xlsx)).GetSheet("Sheet1");

        /// <summary>
        /// CellReference turns "C12" into the zero-based row 11 and column 2. A missing row or cell
        /// reads as "", so an empty cell and an absent one compare equal.
        /// </summary>
        static string Cell(ISheet sheet, string address)
        {
            var a = new CellReference(address);
            return sheet.GetRow(a.Row)?.GetCell(a.Col)?.ToString() ?? "";
        }

        /// <summary>
        /// The column letters are separated by spaces and all use the same row, so Cells(sheet, 4,
        /// "A B J") reads A4, B4 and J4.
        /// </summary>
        static string[] Cells(ISheet sheet, int row, string columns) => columns.Split(' ').Select(c => Cell(sheet, c + row)).ToArray();

        byte[] Download(string page, string html, Dictionary<string, string> changes, string extension)
        {
            var r = site.Post(page, html, changes);
            // Checks that the response is an attachment whose file name is one word followed by
            // the expected extension.
            Assert.Matches("attachment; filename=\\w+\\." + extension, r.Content.Headers.ContentDisposition.ToString());
            return r.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>ReportMain.aspx after choosing a province, a district and a commune (each posts back).</summary>
        string ChoosePlace(string tinh, string huyen, string xa)
        {
            string html = site.Get("ReportMain.aspx");
            // Each choice is posted with __EVENTTARGET set to its list, the way an auto-postback
            // does it. The next post starts from the returned HTML, which holds the dependent
            // list's options for that choice. A null stops at the level before it, so
            // ChoosePlace("01", "002", null) chooses Hà Nội and then Hoàn Kiếm.
            foreach (var (list, value) in new[] { ("cboCho_Tinh", tinh), ("cboCho_Huyen", huyen), ("cboCho_Xa", xa) })
                if (value != null)
                    html = Site.Text(site.Post("ReportMain.aspx", html, new() { [P + list] = value }, P + list));
            return html;
        }

        static string ResultRow(string html) =>
            string.Join("|", Regex.Matches(Regex.Match(html, "<div id=\"result\">.*?</div>", RegexOptions.Singleline).Value, "<td[^>]*>([^<]*)</td>").Select(m => m.Groups[1].Value));

        [Fact]
        public void ReportMainExcelHoldsTheConditionsAndCount()
        {
            site.Save(800, ("cboCho_Hang", "2"));
            // Markets 800 and 802 keep Market's default place and 801 is elsewhere. Filtering on
            // rank 2 with no place should count 800 and 801, so row 4 shows "Cả nước", Hạng II and
            // 2.
            site.Save(801, ("cboCho_Hang", "2"), ("cboCho_Tinh", "79"), ("cboCho_Huyen", "760"), ("cboCho_Xa", "26734"));
            site.Save(802, ("cboCho_Hang", "1"));
            // Form leaves submit inputs out, so the clicked button is posted explicitly by its
            // name and caption.
            var sheet = Sheet(Download("ReportMain.aspx", site.Get("ReportMain.aspx"), new() { [P + "cboCho_Hang"] = "2", [P + "Button4"] = "Xuất Excel" }, "xlsx"));
            Assert.Equal("THỐNG KÊ SỐ LƯỢNG ĐIỂM CHỢ", Cell(sheet, "A1"));
            Assert.Equal(new[] { "Tỉnh/Thành", "Quận/Huyện", "Phường/Xã", "Hạng chợ", "Loại hình", "Thời gian hoạt động", "Phạm vị hoạt động", "ĐV quản lý", "QDVSATTP", "Số lượng" },
                Cells(sheet, 3, "A B C D E F G H I J"));
            Assert.Equal(new[] { "Cả nước", "", "", "Hạng II", "", "", "", "", "", "2" }, Cells(sheet, 4, "A B C D E F G H I J"));
        }

        [Fact]
        public void ReportMainWordHoldsTheTitleAndConditions()
        {
            site.Save(810, ("cboCho_ThoiGianHd", "P"));
            var doc = new XWPFDocument(new MemoryStream(Download("ReportMain.aspx", site.Get("ReportMain.aspx"),
                new() { [P + "cboCho_ThoiGianHd"] = "P", [P + "cboCho_QuyDinhVSATTP"] = "True", [P + "Button2"] = "Xuất Word" }, "docx")));
            Assert.Equal("THỐNG KÊ SỐ LƯỢNG ĐIỂM CHỢ", doc.Paragraphs[0].Text);
            var rows = Assert.Single(doc.Tables).Rows.Select(r => r.GetCell(0).GetText() + "=" + r.GetCell(1).GetText()).ToArray();
            // The posted codes come out as their names: "P" for time becomes "Phiên" and "True"
            // for food safety becomes "Có".
            Assert.Equal(new[] { "Tỉnh/Thành=Cả nước", "Quận/Huyện=", "Phường/Xã=", "Hạng chợ=", "Loại hình=", "Thời gian hoạt động=Phiên", "Phạm vị hoạt động=",
                "ĐV quản lý=", "QDVSATTP=Có", "Số lượng=1" }, rows);
        }

        [Fact]
        public void ReportMainPlaceNarrowsTheCountAndNamesIt()
        {
            // Market 820 keeps the default commune 00040. Market 821 is in commune 00037 of the
            // same district, 822 is in district 001 of Hà Nội, and 823 is in Hồ Chí Minh. Choosing
            // Hà Nội therefore counts 3 (820, 821, 822), Hoàn Kiếm 2 (820, 821) and Đồng Xuân 1
            // (820).
            site.Save(820);
            site.Save(821, ("cboCho_Xa", "00037"));
            site.Save(822, ("cboCho_Huyen", "001"), ("cboCho_Xa", "00001"));
            site.Save(823, ("cboCho_Tinh", "79"), ("cboCho_Huyen", "760"), ("cboCho_Xa", "26734"));
            string Count(string html) => ResultRow(Site.Text(site.Post("ReportMain.aspx", html, new() { [P + "Button1"] = "Tìm kiếm" })));
            Assert.Equal("Hà Nội|3", Count(ChoosePlace("01", null, null)));
            Assert.Equal("Hà Nội|Hoàn Kiếm|2", Count(ChoosePlace("01", "002", null)));
            string html = ChoosePlace("01", "002", "00040");
            Assert.Equal("Hà Nội|Hoàn Kiếm|Đồng Xuân|1", Count(html));
            // Both exports are posted from the page that already holds the chosen place, so they
            // repeat its names and its count of 1.
            var sheet = Sheet(Download("ReportMain.aspx", html, new() { [P + "Button4"] = "Xuất Excel" }, "xlsx"));
            Assert.Equal(new[] { "Hà Nội", "Hoàn Kiếm", "Đồng Xuân", "1" }, Cells(sheet, 4, "A B C J"));
            var doc = new XWPFDocument(new MemoryStream(Download("ReportMain.aspx", html, new() { [P + "Button2"] = "Xuất Word" }, "docx")));
            Assert.Equal(new[] { "Hà Nội", "Hoàn Kiếm", "Đồng Xuân" }, doc.Tables[0].Rows.Take(3).Select(r => r.GetCell(1).GetText()));
        }

        /// <summary>QueryData.aspx's workbook for a year, with some column groups unchecked and some fields changed.</summary>
        ISheet Yearly(string year, string[] off, params (string List, string Value)[] lists)
        {
            var changes = new Dictionary<string, string> { [P + "ddl_report_year"] = year, [P + "Button4"] = "Xuất Excel" };
            // Form posts only checked boxes, so removing a box's field is how it gets unchecked.
            foreach (var box in off) changes[P + box] = null;
            foreach (var (list, value) in lists) changes[P + list] = value;
            return Sheet(Download("QueryData.aspx", site.Get("QueryData.aspx"), changes, "xlsx"));
        }

        [Fact]
        public void QueryDataWorkbookListsRegionsProvincesAndMarkets()
        {
            // Markets 830 and 831 keep Market's default economic region and place, and 832 is in
            // Hồ Chí Minh under region 5.
            site.Save(830, ("txtCho_Ten", "Chợ Hà Nội 1"), ("txtCho_DonViKhaiThac_TenDonVi", "BQL chợ"), ("txtCho_DonViKhaiThac_TenLanhDao", "Lê Văn A"),
                ("txtCho_DonViKhaiThac_DiaChi", "Số 1"));
            site.Save(831, ("txtCho_Ten", "Chợ Hà Nội 2"));
            site.Save(832, ("txtCho_Ten", "Chợ Sài Gòn"), ("cboCho_VungKinhTe", "5"), ("cboCho_Tinh", "79"), ("cboCho_Huyen", "760"), ("cboCho_Xa", "26734"));
            // The two unchecked boxes hide columns R to V. The columns checked after them stay
            // visible.
            var sheet = Yearly("2020", new[] { "cb_hang_cho", "cb_toa_do" });
            Assert.Equal("BẢNG TỔNG HỢP CHỢ NĂM 2020", Cell(sheet, "N1"));
            Assert.Equal(new[] { "2018", "2019", "2020", "Nâng cấp", "Xây mới" }, new[] { Cell(sheet, "D5"), Cell(sheet, "E5"), Cell(sheet, "F5"), Cell(sheet, "G6"), Cell(sheet, "H6") });
            // Rows 8 to 20 list the nation, then each region, each province that has markets and
            // the numbered markets under it, and end with one blank row.
            string[] labels = Enumerable.Range(8, 13).Select(r => Cell(sheet, "A" + r) + "/" + Cell(sheet, "B" + r)).ToArray();
            Assert.Equal(new[] { "Cả nước/", "Trung du và miền núi phía Bắc/", "Đồng bằng sông Hồng/", "Hà Nội/", "1/Chợ Hà Nội 1", "2/Chợ Hà Nội 2",
                "Bắc Trung Bộ và duyên hải miền Trung/", "Tây Nguyên/", "Đông Nam Bộ/", "Hồ Chí Minh/", "1/Chợ Sài Gòn", "Đồng bằng sông Cửu Long/", "/" }, labels);
            // Column F counts markets open by 2020. All three markets open in 2010 by default, so
            // the totals are 3 for the nation, 2 for Hà Nội's region and province, and 1 for Hồ
            // Chí Minh's. Market rows are left blank in this column.
            Assert.Equal(new[] { "3", "0", "2", "2", "", "", "0", "0", "1", "1", "" }, Enumerable.Range(8, 11).Select(r => Cell(sheet, "F" + r)).ToArray());
            // Row 12 is the first Hà Nội market. Its region, province, district and commune names
            // are in columns C, K, L and M.
            Assert.Equal(new[] { "Đồng bằng sông Hồng", "Hà Nội", "Hoàn Kiếm", "Đồng Xuân" }, Cells(sheet, 12, "C K L M"));
            Assert.Equal(new[] { "Tên lãnh đạo", "Địa chỉ", "Tên đơn vị" }, Cells(sheet, 5, "CC CD CE"));
            Assert.Equal(new[] { "Lê Văn A", "Số 1", "BQL chợ" }, Cells(sheet, 12, "CC CD CE"));
            foreach (var col in new[] { "R", "S", "T", "U", "V" }) Assert.True(sheet.IsColumnHidden(new CellReference(col + "1").Col), col);
            foreach (var col in new[] { "D", "H", "Q", "W", "CJ" }) Assert.False(sheet.IsColumnHidden(new CellReference(col + "1").Col), col);

            // With a province chosen, the workbook lists only that province and its market, with
            // no national or region rows. The title follows the chosen year.
            sheet = Yearly("2021", new string[0], ("cboCho_Tinh", "79"));
            Assert.Equal("BẢNG TỔNG HỢP CHỢ NĂM 2021", Cell(sheet, "N1"));
            Assert.Equal(new[] { "Hồ Chí Minh/", "1/Chợ Sài Gòn", "/" }, Enumerable.Range(8, 3).Select(r => Cell(sheet, "A" + r) + "/" + Cell(sheet, "B" + r)));
        }

        [Fact]
        public void YearCountsFollowOpeningAndUpgradeYears()
        {
            site.Save(840, ("cboCho_NamHoatDong", "2017"));
            site.Save(841, ("cboCho_NamHoatDong", "2020"));
            site.Save(842, ("cboCho_NamHoatDong", "2019"), ("cboCho_NamCaiTao", "2020"));
            site.Save(843, ("cboCho_NamHoatDong", "2021"), ("cboCho_NamCaiTao", "2020"));
            // Market 840 is counted in D, E and F. Market 842 opened in 2019, so it is counted in
            // E and F and in G for its 2020 upgrade. Market 841 is counted in F and H. Market 843
            // opened in 2021, so it appears only in G.
            var sheet = Yearly("2020", new string[0]);
            // Up to 2018, up to 2019, up to 2020, upgraded in 2020, opened in 2020.
            Assert.Equal(new[] { "1", "2", "3", "2", "1" }, Cells(sheet, 8, "D E F G H"));
        }

        [Fact]
        public void GroupCountsFollowTheMarketsCodes()
        {
            site.Save(850, ("cboCho_KhuVuc", "TT"), ("cboCho_Hang", "1"), ("cboCho_LoaiHinh", "1"), ("cboCho_DonViQl", "DN"), ("cboCho_TinhChatXd", "KC"),
                ("cboCho_ThoiGianHd", "HN"), ("cboCho_PhamViHd", "1"), ("cboCho_DonViKhaiThac_MaDonVi", "1"), ("ckCho_CongTrinh_PhuongAnPCCC", true),
                ("cboCho_QuyDinhVSATTP", "True"), ("txtCho_TongVon_XdBanDau", "100.5"), ("ckCho_MatHang_Khac", true));
            site.Save(851, ("cboCho_KhuVuc", "NT"), ("cboCho_Hang", "0"), ("cboCho_LoaiHinh", "6"), ("cboCho_DonViQl", "TQL"), ("cboCho_TinhChatXd", "TAM"),
                ("cboCho_ThoiGianHd", "D"), ("cboCho_PhamViHd", "5"), ("cboCho_DonViKhaiThac_MaDonVi", "6"), ("ckCho_CongTrinh_NguonNuocSach", true),
                ("cboCho_QuyDinhVSATTP", "False"), ("txtCho_TongVon_XdBanDau", "50"), ("txtCho_TongVon_NangCapSuaChua", "20"));
            site.Save(852, ("cboCho_KhuVuc", "TT"), ("cboCho_Hang", "2"), ("ckCho_CongTrinh_PhuongAnPCCC", true), ("cboCho_QuyDinhVSATTP", ""),
                ("txtCho_TongVon_XdBanDau", "0.25"));
            var sheet = Yearly("2020", new string[0]);
            Assert.Equal(new[] { "Khu vệ sinh", "Thu gom xử lý rác thải", "Cấp thoát nước", "Có phương án và thiết bị phòng cháy chữa cháy" }, Cells(sheet, 5, "AV AW AX AY"));
            Assert.Equal(new[] { "2", "1" }, Cells(sheet, 8, "I J"));
            Assert.Equal(new[] { "1", "1", "0", "1" }, Cells(sheet, 8, "S T U V"));
            Assert.Equal(new[] { "1", "1", "1", "1", "2", "1", "2", "1", "1", "1", "1", "1", "1" },
                Cells(sheet, 8, "W AB AC AG AH AJ AK AM BD BH BW CB BN"));
            // The PCCC flag is set on 850 and 852, which gives 2 in AY. 851's clean-water flag
            // gives 1 in AX. No market sets the sanitation or waste flags.
            Assert.Equal(new[] { "0", "0", "1", "2" }, Cells(sheet, 8, "AV AW AX AY"));
            Assert.Equal(new[] { "1", "1" }, Cells(sheet, 8, "AZ BA"));
            // BB adds the initial investments, 100.5 + 50 + 0.25 = 150.75. BC is 20 because only
            // 851 has an upgrade amount.
            Assert.Equal(new[] { "150.75", "20" }, Cells(sheet, 8, "BB BC"));
            // The market rows mark the same columns.
            Assert.Equal(new[] { "x", "", "x", "", "", "x", "x", "", "100.5", "x" }, Cells(sheet, 12, "I J S V AX AY AZ BA BB BN"));
            // Row 13 is market 851, which is marked NT in J and clean water in AX.
            Assert.Equal(new[] { "", "x", "x", "" }, Cells(sheet, 13, "I J AX AY"));
        }
    }
}
