/*
 * Smoke tests of the running site's pages and services, each test starting with no markets through
 * its Site field. They cover the redirects from the home page, the menu with exactly one marked
 * section, the lists filled from the lookup tables, and the cascading location service. They also
 * cover CapNhatDiem's save, read, detail and filter calls, the Export page, the ReportMain search,
 * and the redirects for an unknown page.
 */
using System.Linq;
using System.Net;
using System.Text.Json;
using Xunit;

namespace QLC.Tests
{
    /// <summary>The pages, menus, lists and web services of the site (build, start, data layer).</summary>
    public class SiteTests
    {
        readonly Site site = new Site();

        [Fact]
        public void HomeRedirectsToIndex()
        {
            foreach (var page in new[] { "", "Default.aspx" })
            {
                // Site.Http does not follow redirects, so the 302 and its Location header can be
                // checked.
                var r = site.Http.GetAsync(page).Result;
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Equal("/QLC/Index.aspx", r.Headers.Location.OriginalString);
            }
        }

        [Theory]
        [InlineData("Index.aspx", "/QLC/Index.aspx", null)]
        [InlineData("Report.aspx", "/QLC/Report.aspx", "/QLC/QueryData.aspx")]
        [InlineData("ReportMain.aspx", "/QLC/Report.aspx", "/QLC/ReportMain.aspx")]
        [InlineData("Tool.aspx", "/QLC/Tool.aspx", "/QLC/Tool_InportExecl.aspx")]
        [InlineData("Tool_User.aspx", "/QLC/Tool.aspx", "/QLC/Tool_User.aspx")]
        [InlineData("Tool_InportExecl.aspx", "/QLC/Tool.aspx", "/QLC/Tool_User.aspx")]
        public void PagesShowTheMenuWithTheirSectionMarked(string page, string current, string leftLink)
        {
            string html = site.Get(page);
            // The Index link has the class "nbdl current" only on Index itself, and an empty class
            // on every other page.
            Assert.Contains("<a href=\"/QLC/Index.aspx\" class=\"" + (current == "/QLC/Index.aspx" ? "nbdl current" : "") + "\">Bản đồ điểm chợ</a>", html);
            Assert.Contains("<a href=\"" + current + "\" class=\"nbdl current\">", html);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(html, "nbdl current"));
            Assert.Contains("<a href=\"/QLC/Tool.aspx\"", html);
            if (leftLink != null)
            {
                // The page's left menu must contain the link, and Get asserts that following it
                // returns 200.
                Assert.Contains("<a href=\"" + leftLink + "\" class=\"file\">", html);
                site.Get(leftLink.Substring("/QLC/".Length));
            }
        }

        [Theory]
        [InlineData("Index.aspx", "cboCho_TimKiem_Tinh cboCho_TimKiem_Hang cboCho_TimKiem_LoaiHinh cboCho_TimKiem_ThoiGianHd cboCho_TimKiem_PhamViHd cboCho_TimKiem_DonViQl cboCho_VungKinhTe cboCho_KhuVuc cboCho_Tinh cboCho_Hang cboCho_LoaiHinh cboCho_TinhChatXd cboCho_ThoiGianHd cboCho_PhamViHd cboCho_DonViQl cboCho_LanhDaoQuanLy_ChucVu cboCho_DonViKhaiThac_MaDonVi", "cboCho_TimKiem_QuyDinhVSATTP")]
        [InlineData("ReportMain.aspx", "cboCho_Tinh cboCho_Hang cboCho_LoaiHinh cboCho_ThoiGianHd cboCho_PhamViHd cboCho_DonViQl", "cboCho_QuyDinhVSATTP")]
        [InlineData("QueryData.aspx", "cboKhu_vuc_kinh_te cboCho_Tinh cboCho_Hang cboCho_LoaiHinh cboCho_ThoiGianHd cboCho_PhamViHd cboCho_DonViQl", "cboCho_QuyDinhVSATTP")]
        public void ListsAreFilledFromTheDatabase(string page, string lists, string foodSafety)
        {
            string html = site.Get(page);
            foreach (var id in lists.Split(' '))
            {
                var options = Site.Options(html, id);
                // The first option of each list is a blank placeholder. More than two options
                // means at least two real entries were loaded.
                Assert.Equal(("", "Lựa chọn"), options[0]);
                Assert.True(options.Count > 2, id);
            }
            // Index's search lists use TimKiem ids, while the other pages use the plain ids.
            Assert.Contains(("2", "Hạng II"), Site.Options(html, page == "Index.aspx" ? "cboCho_TimKiem_Hang" : "cboCho_Hang"));
            Assert.Contains(("01", "Hà Nội"), Site.Options(html, page == "Index.aspx" ? "cboCho_TimKiem_Tinh" : "cboCho_Tinh"));
            Assert.Equal(new[] { ("", "Lựa chọn"), ("True", "Có"), ("False", "Không") }, Site.Options(html, foodSafety));
        }

        [Fact]
        public void LocationChangedGivesDistrictsOrCommunes()
        {
            // Index "1" lists the districts of a province and "2" the communes of a district.
            // Index "3" must return an empty JSON array, because Parse would throw on an empty
            // string.
            string Names(string code, string index) => string.Join(",", JsonDocument.Parse(site.Call("Location.asmx/LocationChanged", new { code2004 = code, index }))
                .RootElement.EnumerateArray().Select(v => v.GetProperty("Code2004").GetString() + ":" + v.GetProperty("Name").GetString()));
            Assert.Equal("001:Ba Đình,002:Hoàn Kiếm", Names("01", "1"));
            Assert.Equal("00037:Phúc Tân,00040:Đồng Xuân", Names("002", "2"));
            Assert.Equal("", Names("01", "3"));
        }

        [Fact]
        public void CapNhatThongTinChoStoresAndUpdatesOneMarketPerPoint()
        {
            string id = site.Save(700, ("txtCho_Ten", "Chợ Hôm"), ("txtCho_DienTich_SuDung_CoMaiChe", "120.5"));
            // Saving fid 700 a second time returns the same id and keeps a single row. The area
            // reads back as 0 because the second save sends Market's default, not the earlier
            // 120.5.
            Assert.Equal(id, site.Save(700, ("txtCho_Ten", "Chợ Hôm mới"), ("cboCho_NamCaiTao", "2019")));
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM cho_thongtin WHERE ogr_fid = 700"));
            var cho = JsonDocument.Parse(site.Call("CapNhatDiem.asmx/ThongTinChoByFid", new { ogr_fid = "700" })).RootElement;
            Assert.Equal(int.Parse(id), cho.GetProperty("ChoId").GetInt32());
            Assert.Equal("Chợ Hôm mới", cho.GetProperty("Cho_Ten").GetString());
            Assert.Equal(2019, cho.GetProperty("Cho_NamCaiTao").GetInt32());
            Assert.Equal(0, cho.GetProperty("Cho_DienTich_SuDung_CoMaiChe").GetDouble());
            Assert.True(cho.GetProperty("Cho_QuyDinhVSATTP").GetBoolean());
            // An empty or unknown fid returns "" rather than JSON.
            Assert.Equal("", site.Call("CapNhatDiem.asmx/ThongTinChoByFid", new { ogr_fid = "" }));
            Assert.Equal("", site.Call("CapNhatDiem.asmx/ThongTinChoByFid", new { ogr_fid = "701" }));
        }

        [Fact]
        public void ThongTinChoChiTietByFidNamesTheCodes()
        {
            site.Save(710, ("txtCho_Ten", "Chợ <Đồng Xuân>"), ("cboCho_KhuVuc", "NT"), ("cboCho_Hang", "0"), ("ckCho_MatHang_DienMay", true));
            string html = site.Call("CapNhatDiem.asmx/ThongTinChoChiTietByFid", new { ogr_fid = "710" });
            // The expected strings are the names behind the saved codes, with "<" and ">" escaped
            // and some letters as numeric entities. The set flag shows as its label in a span.
            foreach (var name in new[] { "Chợ &lt;Đồng Xu&#226;n&gt;", "Đồng bằng s&#244;ng Hồng", "N&#244;ng th&#244;n", "H&#224; Nội", "Ho&#224;n Kiếm", "Đồng Xu&#226;n",
                "Tạm", "Chợ d&#226;n sinh", "Kiến cố", "Ng&#224;y", "Li&#234;n x&#227; / li&#234;n phường", "Ban quản l&#253;", "Gi&#225;m đốc", "<span>Điện máy</span>", ">Có<" })
                Assert.Contains(name, html);
            Assert.Equal("", site.Call("CapNhatDiem.asmx/ThongTinChoChiTietByFid", new { ogr_fid = "711" }));
        }

        [Fact]
        public void GetByReportFiltersMarkets()
        {
            Assert.Empty(site.Find());
            site.Save(720, ("cboCho_Hang", "1"));
            site.Save(721, ("cboCho_Hang", "2"), ("cboCho_QuyDinhVSATTP", "False"));
            site.Save(722, ("cboCho_Tinh", "79"), ("cboCho_Huyen", "760"), ("cboCho_Xa", "26734"), ("cboCho_DonViQl", "DN"));
            // Results come back in fid order and the filters combine. maTinh 01 with hang 2 leaves
            // only 721, and quyDinhVsattp True matches 720 and 722 through Market's default.
            int[] Fids(params (string, string)[] f) => site.Find(f).Select(c => c.GetProperty("ogr_fid").GetInt32()).ToArray();
            Assert.Equal(new[] { 720, 721, 722 }, Fids());
            Assert.Equal(new[] { 720, 721 }, Fids(("maTinh", "01")));
            Assert.Equal(new[] { 722 }, Fids(("maXa", "26734")));
            Assert.Equal(new[] { 721 }, Fids(("maTinh", "01"), ("hang", "2")));
            Assert.Equal(new[] { 721 }, Fids(("quyDinhVsattp", "False")));
            Assert.Equal(new[] { 720, 722 }, Fids(("quyDinhVsattp", "True")));
            Assert.Equal(new[] { 722 }, Fids(("donViQl", "DN")));
            // A filter that matches nothing returns "" rather than an empty array.
            Assert.Equal("", site.Call("CapNhatDiem.asmx/GetByReport", Site.Filters(("maTinh", "48"))));
            Assert.Equal("Hồ Chí Minh", site.Find(("maTinh", "79"))[0].GetProperty("Cho_Tinh_Ten").GetString());
        }

        [Fact]
        public void ExportListsTheMatchingMarketsDetails()
        {
            site.Save(730, ("txtCho_Ten", "Chợ Bến Thành"), ("cboCho_Tinh", "79"), ("cboCho_Huyen", "760"), ("cboCho_Xa", "26734"));
            site.Save(731);
            // Export.aspx takes its filters from the query string and returns a JSON array of full
            // market details, including place names.
            var list = JsonDocument.Parse(site.Get("Export.aspx?maTinh=79")).RootElement.EnumerateArray().ToList();
            Assert.Single(list);
            Assert.Equal("Chợ Bến Thành", list[0].GetProperty("Cho_Ten").GetString());
            Assert.Equal("Tân Định", list[0].GetProperty("Cho_Xa_Ten").GetString());
        }

        [Fact]
        public void ReportMainSearchCountsTheMarkets()
        {
            site.Save(740, ("cboCho_Hang", "3"));
            site.Save(741, ("cboCho_Hang", "3"), ("cboCho_Tinh", "48"), ("cboCho_Huyen", "492"), ("cboCho_Xa", "20227"));
            site.Save(742, ("cboCho_Hang", "1"));
            string html = site.Get("ReportMain.aspx");
            // No place is chosen, so the count of 2 includes market 741 from another province,
            // shown under "Cả nước".
            string table = Site.Text(site.Post("ReportMain.aspx", html, new() { [Site.P + "cboCho_Hang"] = "3", [Site.P + "Button1"] = "Tìm kiếm" }));
            Assert.Matches("<th[^>]*>Tỉnh/Thành</th><th[^>]*>Hạng Chợ</th><th[^>]*>Số lượng</th></tr><tr><td[^>]*>Cả nước</td><td[^>]*>Hạng III</td><td[^>]*>2</td>", table);
        }

        [Fact]
        public void UnknownPageShowsThe404Page()
        {
            var r = site.Http.GetAsync("nothere.aspx").Result;
            Assert.Equal(HttpStatusCode.Found, r.StatusCode);
            string to = r.Headers.Location.OriginalString;
            // Redirects are followed by hand, one hop at a time, until the Location header points
            // at the 404 page. The final Get then checks its message.
            while (!to.Contains("/QLC/404.aspx"))
                to = site.Http.GetAsync(to).Result.Headers.Location.OriginalString;
            Assert.Contains("404 - Không tìm thấy trang", site.Get(to));
        }
    }
}
