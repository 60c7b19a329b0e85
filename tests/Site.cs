/*
 * A helper that each test class holds as a field, acting as a browser on the running site and as a
 * client of its database. Every test shares one site and one database, so the assembly attribute
 * turns off parallel test runs and the constructor empties the market tables. Get reads pages,
 * Form rebuilds what a page's form would post, and Post sends it back with ASP.NET's event fields.
 * Call posts JSON to a method under WebService/ and unwraps its "d" member. Market builds a full
 * save request from fixed defaults, which Save sends, and Find sends report filters and parses the
 * JSON array that comes back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QLC.Tests
{
    /// <summary>
    /// The running site (http://127.0.0.1:8080/QLC/) as a browser uses it: pages, postbacks that
    /// send back every field of the form, and the JSON calls of the pages' scripts; and its database.
    /// </summary>
    public class Site
    {
        public const string Base = "http://127.0.0.1:8080/QLC/";
        public const string P = "ctl00$ContentPlaceHolder$";
        const string Db = "Host=127.0.0.1;Port=5432;Database=qlc;Username=qlc;Password=qlc";

        /// <summary>
        /// The cookie container keeps session cookies between requests. Redirects are not followed,
        /// so tests can check a 302 and its Location header.
        /// </summary>
        public readonly HttpClient Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        { BaseAddress = new System.Uri(Base) };

        /// <summary>Starts each test without markets.</summary>
        public Site()
        {
            // This runs once for every test, because each test class builds a new Site per test.
            Sql("DELETE FROM cho_thongtin; DELETE FROM cho;");
        }

        public static object Sql(string sql)
        {
            // A new connection is opened for each statement. ExecuteScalar returns the first
            // column of the first row, so a count(*) comes back as a long.
            using var conn = new NpgsqlConnection(Db);
            conn.Open();
            return new NpgsqlCommand(sql, conn).ExecuteScalar();
        }

        /// <summary>
        /// The body is always decoded as UTF-8, whatever charset the response declares.
        /// </summary>
        public static string Text(HttpResponseMessage r) => Encoding.UTF8.GetString(r.Content.ReadAsByteArrayAsync().Result);

        public string Get(string page)
        {
            var r = Http.GetAsync(page).Result;
            // Any status other than 200 fails here, redirects included, so redirect tests use Http
            // directly.
            Assert.Equal(HttpStatusCode.OK, r.StatusCode);
            return Text(r);
        }

        /// <summary>What the form would post: its inputs (checked boxes only) and selected options.</summary>
        public static Dictionary<string, string> Form(string html)
        {
            var f = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input[^>]*>"))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = Attr(tag, "type");
                // Nameless inputs, submit buttons, file inputs and unchecked boxes are left out. A
                // checked box posts "on", and every other value is HTML-decoded the way a browser
                // would post it.
                if (name == null || type == "submit" || type == "file" || (type == "checkbox" && !tag.Contains("checked"))) continue;
                f[name] = type == "checkbox" ? "on" : WebUtility.HtmlDecode(Attr(tag, "value") ?? "");
            }
            // Only selects whose first attribute is name are found, matching the order the pages
            // render.
            foreach (Match m in Regex.Matches(html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
                f[m.Groups[1].Value] = Selected(m.Value);
            return f;
        }

        /// <summary>
        /// The attribute must have a leading space and double quotes. Without it the result is
        /// null, which Form treats as "no name" or an empty value.
        /// </summary>
        static string Attr(string tag, string name) => Regex.Match(tag, " " + name + "=\"([^\"]*)\"") is var a && a.Success ? a.Groups[1].Value : null;

        static string Selected(string select)
        {
            // The selected option is looked for with selected written before value. If there is
            // none, the first option's value is used, as a browser posts for a single select with
            // no selection.
            var s = Regex.Match(select, "<option selected=\"selected\" value=\"([^\"]*)\"");
            return WebUtility.HtmlDecode(s.Success ? s.Groups[1].Value : Regex.Match(select, "<option[^>]*value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>The options (value, text) of the list with this id.</summary>
        public static List<(string Value, string Text)> Options(string html, string id) =>
            Regex.Matches(Regex.Match(html, "<select[^>]*id=\"" + id + "\".*?</select>", RegexOptions.Singleline).Value, "<option[^>]*value=\"([^\"]*)\">([^<]*)<")
                .Select(m => (m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();

        /// <summary>Posts the form of html back with some fields changed (null removes one).</summary>
        public HttpResponseMessage Post(string page, string html, Dictionary<string, string> changes, string target = "")
        {
            var f = Form(html);
            foreach (var c in changes)
                if (c.Value == null) f.Remove(c.Key); else f[c.Key] = c.Value;
            // The target names the list that auto-posted back. For button clicks it stays empty,
            // and the button's own field in changes tells the page which button was pressed.
            f["__EVENTTARGET"] = target;
            f["__EVENTARGUMENT"] = "";
            return Http.PostAsync(page, new FormUrlEncodedContent(f)).Result;
        }

        /// <summary>A JSON call to WebService/method; the method's result ("d"), or null on an error.</summary>
        public string Call(string method, object args) => Call(method, args, out _);

        public string Call(string method, object args, out string error)
        {
            // On a non-success status the body's Message becomes error and the method returns
            // null. A body that is not JSON makes Parse throw, and a "d" that is not a string
            // makes GetString throw.
            var r = Http.PostAsync("WebService/" + method, new StringContent(JsonSerializer.Serialize(args), Encoding.UTF8, "application/json")).Result;
            using var json = JsonDocument.Parse(Text(r));
            error = r.IsSuccessStatusCode ? null : json.RootElement.GetProperty("Message").GetString();
            return r.IsSuccessStatusCode ? json.RootElement.GetProperty("d").GetString() : null;
        }

        /// <summary>
        /// These are the checkbox fields of a market. Market sets every one of them to false.
        /// </summary>
        public static readonly string[] Flags = {
            "ckCho_CongTrinh_KhuVeSinh", "ckCho_CongTrinh_ThuGomXl", "ckCho_CongTrinh_BaiDeXe", "ckCho_CongTrinh_PhuongAnPCCC", "ckCho_CongTrinh_NguonNuocSach",
            "ckCho_MatHang_TongHop", "ckCho_MatHang_NongSan", "ckCho_MatHang_ThuyHaiSan", "ckCho_MatHang_MayMac", "ckCho_MatHang_DienMay", "ckCho_MatHang_Khac",
            "ckCho_DichVuHoTro_BocXep", "ckCho_DichVuHoTro_ChoThueKho", "ckCho_DichVuHoTro_TaiChinh", "ckCho_DichVuHoTro_ThongTin", "ckCho_DichVuHoTro_DoLuongKtra", "ckCho_DichVuHoTro_Khac" };

        /// <summary>
        /// The arguments of CapNhatDiem.asmx/CapNhatThongTinCho for a market in Hoàn Kiếm (Hà Nội),
        /// with the given fields changed.
        /// </summary>
        public static Dictionary<string, object> Market(int fid, params (string Name, object Value)[] changes)
        {
            // Text fields default to "", numbers to "0", flags to false, and lists to fixed codes:
            // the default place is Hà Nội (01), Hoàn Kiếm (002), Đồng Xuân (00040); rank is 1,
            // food safety True, the opening year 2010, and there is no renovation year. The
            // changes then replace these values or add keys.
            var d = new Dictionary<string, object>();
            foreach (var n in "txtCho_Ten txtCho_DienThoai txtCho_Fax txtCho_Email txtCho_Duong txtCho_ToaDo txtCho_LanhDaoQuanLy_HoTen txtCho_DonViKhaiThac_TenDonVi txtCho_DonViKhaiThac_TenLanhDao txtCho_DonViKhaiThac_DiaChi".Split(' '))
                d[n] = "";
            foreach (var n in "txtCho_DienTich_SuDung_CoMaiChe txtCho_DienTich_SuDung_KhongCoMaiChe txtCho_DienTich_MoRong txtCho_KiOt_CoMaiChe txtCho_KiOt_KhongCoMaiChe txtCho_SoHoKd_CoMaiChe txtCho_SoHoKd_KhongCoMaiChe txtCho_DienTichBinhQuan txtCho_TongVon_XdBanDau txtCho_TongVon_NangCapSuaChua txtCho_TongSoCanBo_SauDh txtCho_TongSoCanBo_Dh txtCho_TongSoCanBo_Cd txtCho_TongSoCanBo_Tc txtCho_TongSoCanBo_Pt".Split(' '))
                d[n] = "0";
            foreach (var n in Flags) d[n] = false;
            d["txtCho_Ten"] = "Chợ " + fid;
            d["cboCho_VungKinhTe"] = "2"; d["cboCho_KhuVuc"] = "TT"; d["cboCho_Tinh"] = "01"; d["cboCho_Huyen"] = "002"; d["cboCho_Xa"] = "00040";
            d["cboCho_Hang"] = "1"; d["cboCho_LoaiHinh"] = "3"; d["cboCho_TinhChatXd"] = "KC"; d["cboCho_ThoiGianHd"] = "HN"; d["cboCho_PhamViHd"] = "2";
            d["cboCho_QuyDinhVSATTP"] = "True"; d["cboCho_DonViQl"] = "BQL"; d["cboCho_LanhDaoQuanLy_ChucVu"] = "GD"; d["cboCho_DonViKhaiThac_MaDonVi"] = "5";
            d["cboCho_NamHoatDong"] = "2010"; d["cboCho_NamCaiTao"] = ""; d["ogr_fid"] = fid.ToString();
            foreach (var c in changes) d[c.Name] = c.Value;
            return d;
        }

        /// <summary>
        /// Returns the service's result, which is the market's id, or null if the save failed. Each
        /// save sends the whole record, so a field left out falls back to Market's default.
        /// </summary>
        public string Save(int fid, params (string Name, object Value)[] changes) => Call("CapNhatDiem.asmx/CapNhatThongTinCho", Market(fid, changes));

        /// <summary>The filters of CapNhatDiem.asmx/GetByReport, all empty but the given ones.</summary>
        public static Dictionary<string, string> Filters(params (string Name, string Value)[] set)
        {
            // All nine filters are sent, with "" meaning no filter on that field.
            var d = "maTinh maHuyen maXa hang loaiHinh thoiGianHd phamVi donViQl quyDinhVsattp".Split(' ').ToDictionary(n => n, n => "");
            foreach (var s in set) d[s.Name] = s.Value;
            return d;
        }

        public List<JsonElement> Find(params (string Name, string Value)[] set)
        {
            string d = Call("CapNhatDiem.asmx/GetByReport", Filters(set));
            // The service returns "" when nothing matches, which is read as an empty list.
            return d == "" ? new List<JsonElement>() : JsonDocument.Parse(d).RootElement.EnumerateArray().ToList();
        }
    }
}
