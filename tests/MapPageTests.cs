/*
 * Drives the map page the way its script does, reading the page's markup and replaying the JSON
 * calls to the CapNhatDiem service, with markets seeded through Site.Save. xUnit builds a new
 * instance for each test, so every test gets a fresh Site, whose constructor empties the market
 * tables, and a freshly fetched copy of the page. DialogFields rebuilds a save request from the
 * dialog's input and select ids and fills each one from a market read back through ByFid. The
 * tests therefore fail if the dialog's ids stop matching what the service stores and returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace QLC.Tests
{
    /// <summary>
    /// Index.aspx: the requests its script makes, built from the page's own fields (the search form's
    /// lists and the dialog's inputs, whose ids are the service's parameter names).
    /// </summary>
    public class MapPageTests
    {
        readonly Site site = new Site();
        readonly string page;

        public MapPageTests()
        {
            // The page is fetched after Site's constructor has cleared the tables, so any
            // server-side lists it renders come from the lookup data alone.
            page = site.Get("Index.aspx");
        }

        /// <summary>The dialog's fields as the script sends them, with the market's values and some changed.</summary>
        Dictionary<string, object> DialogFields(JsonElement cho, params (string Id, object Value)[] changes)
        {
            // These two ids differ from the stored property by more than the MatHang prefix. Every
            // other id maps by renaming "Cho_MatHang_" to "Cho_MatHangChuYeu_", so
            // ckCho_MatHang_Khac reads Cho_MatHangChuYeu_Khac.
            var rename = new Dictionary<string, string> { ["Cho_DonViQl"] = "Cho_DonViQuanLy", ["Cho_MatHang_NongSan"] = "Cho_MatHangChuYeu_NongSanTp" };
            // The lazy Singleline match runs from the dialog's opening div to its first button
            // input, so only the dialog's fields are collected and the search form's lists are
            // left out.
            string dialog = Regex.Match(page, "<div id=\"diemChoDialog\".*?<input type=\"button\"", RegexOptions.Singleline).Value;
            var data = new Dictionary<string, object>();
            // Group 2 is the whole id, which is sent as the key. Group 3 is its prefix and group 4
            // the name after it, so id="txtCho_DienThoai" gives key txtCho_DienThoai, prefix txt
            // and name Cho_DienThoai.
            foreach (Match m in Regex.Matches(dialog, "<(input|select)[^>]*id=\"((txt|cbo|ck)(Cho_\\w+))\""))
            {
                string field = rename.TryGetValue(m.Groups[4].Value, out var r) ? r : m.Groups[4].Value.Replace("Cho_MatHang_", "Cho_MatHangChuYeu_");
                // GetProperty throws when the market JSON lacks the mapped name, so a dialog field
                // the service does not return fails the test at this point.
                var v = cho.GetProperty(field);
                // Checkboxes send a bool. Every other field sends a string, with JSON null sent as
                // "" and JSON true/false capitalised to the "True"/"False" form that the select
                // values use.
                data[m.Groups[2].Value] = m.Groups[3].Value == "ck" ? v.GetBoolean() : v.ValueKind == JsonValueKind.Null ? "" : v.ToString().Replace("true", "True").Replace("false", "False");
            }
            // ogr_fid is not one of the dialog's fields, but the save call needs it to find the
            // market.
            data["ogr_fid"] = cho.GetProperty("ogr_fid").ToString();
            // Changes are applied last, so they override the market's values.
            foreach (var c in changes) data[c.Id] = c.Value;
            return data;
        }

        /// <summary>
        /// The result string is parsed as JSON, so this is only called for fids that were saved.
        /// </summary>
        JsonElement ByFid(int fid) => JsonDocument.Parse(site.Call("CapNhatDiem.asmx/ThongTinChoByFid", new { ogr_fid = fid.ToString() })).RootElement;

        [Fact]
        public void SearchListsTheMatchingMarkets()
        {
            // Market 900 keeps Site.Market's default place, which is Hoàn Kiếm in Hà Nội, and has
            // rank 2. Market 901 differs by rank and market 902 by province, so only 900 should
            // match.
            site.Save(900, ("txtCho_Ten", "Chợ Hạng II Hà Nội"), ("cboCho_Hang", "2"));
            site.Save(901, ("cboCho_Hang", "1"));
            site.Save(902, ("cboCho_Hang", "2"), ("cboCho_Tinh", "48"), ("cboCho_Huyen", "492"), ("cboCho_Xa", "20227"));
            // The filter values are taken from the page's own search lists by their text, so the
            // test also checks that those option values are the codes the service filters on.
            var tinh = Site.Options(page, "cboCho_TimKiem_Tinh").Single(o => o.Text == "Hà Nội").Value;
            var hang = Site.Options(page, "cboCho_TimKiem_Hang").Single(o => o.Text == "Hạng II").Value;
            var found = site.Find(("maTinh", tinh), ("hang", hang));
            Assert.Equal("Chợ Hạng II Hà Nội", Assert.Single(found).GetProperty("Cho_Ten").GetString());
            Assert.Equal("Hoàn Kiếm", found[0].GetProperty("Cho_Huyen_Ten").GetString());
            Assert.Contains("id=\"btnTimKiem\"", page);
            Assert.Contains("CapNhatDiem.asmx/GetByReport", page);
        }

        [Fact]
        public void ChosenMarketShowsItsDetails()
        {
            // The detail table writes some letters as numeric entities (ê as &#234;) and leaves
            // others literal, so the expected strings copy that form.
            site.Save(910, ("cboCho_LoaiHinh", "5"), ("cboCho_PhamViHd", "4"));
            string table = site.Call("CapNhatDiem.asmx/ThongTinChoChiTietByFid", new { ogr_fid = "910" });
            Assert.Contains("Chợ bi&#234;n giới", table);
            Assert.Contains("Tỉnh, th&#224;nh phố  / Li&#234;n tỉnh, th&#224;nh phố", table);
            Assert.Contains("id=\"chiTietCho\"", page);
        }

        [Fact]
        public void DialogSaveStoresTheChanges()
        {
            // A phone number, a produce flag and a renovation year are seeded to check that they
            // come through a round trip via the dialog.
            site.Save(920, ("txtCho_DienThoai", "0241111111"), ("ckCho_MatHang_NongSan", true), ("cboCho_NamCaiTao", "2015"));
            var data = DialogFields(ByFid(920), ("txtCho_DienThoai", "0249999999"), ("txtCho_DienTich_SuDung_CoMaiChe", "250.5"));
            // This pins the number of keys: the dialog's matched fields plus ogr_fid. The count
            // changes if the dialog gains or loses an input.
            Assert.Equal(59, data.Count);
            Assert.NotNull(site.Call("CapNhatDiem.asmx/CapNhatThongTinCho", data));
            var cho = ByFid(920);
            Assert.Equal("0249999999", cho.GetProperty("Cho_DienThoai").GetString());
            // The area is sent as the string "250.5" and comes back as a JSON number.
            Assert.Equal(250.5, cho.GetProperty("Cho_DienTich_SuDung_CoMaiChe").GetDouble());
            Assert.True(cho.GetProperty("Cho_MatHangChuYeu_NongSanTp").GetBoolean());
            Assert.Equal(2015, cho.GetProperty("Cho_NamCaiTao").GetInt32());
            // Commune 00040 is Market's default, so the search finds this market with its new
            // phone.
            Assert.Equal("0249999999", Assert.Single(site.Find(("maXa", "00040"))).GetProperty("Cho_DienThoai").GetString());
        }

        [Fact]
        public void EmptyYearIsAnErrorAndStoresNothingButEmptyOptionalNumbersAreStoredEmpty()
        {
            site.Save(930, ("txtCho_KiOt_CoMaiChe", "12"), ("txtCho_DienTich_MoRong", "3.5"), ("txtCho_TongVon_XdBanDau", "5"), ("txtCho_TongSoCanBo_Dh", "3"));
            // The phone is set to "0" only as a marker, so the test can check that the failed save
            // wrote nothing.
            var data = DialogFields(ByFid(930), ("txtCho_DienThoai", "0"), ("cboCho_NamHoatDong", ""));
            // Call returns null on a non-success status and puts the service's Message in error.
            Assert.Null(site.Call("CapNhatDiem.asmx/CapNhatThongTinCho", data, out string error));
            Assert.False(string.IsNullOrEmpty(error));
            Assert.Equal(12, ByFid(930).GetProperty("Cho_KiOt_CoMaiChe").GetInt32());
            Assert.NotEqual("0", ByFid(930).GetProperty("Cho_DienThoai").GetString());

            var fields = new[] { "Cho_KiOt_CoMaiChe", "Cho_DienTich_MoRong", "Cho_TongVon_XdBanDau", "Cho_TongSoCanBo_Dh" };
            // The second save keeps the year and sends the four optional numbers empty. Each one
            // must read back as JSON null, not as 0.
            Assert.NotNull(site.Call("CapNhatDiem.asmx/CapNhatThongTinCho", DialogFields(ByFid(930), fields.Select(f => ("txt" + f, (object)"")).ToArray())));
            var cho = ByFid(930);
            Assert.All(fields, f => Assert.Equal(JsonValueKind.Null, cho.GetProperty(f).ValueKind));
        }
    }
}
