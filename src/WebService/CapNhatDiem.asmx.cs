/*
 * Serves market (chợ) records to script clients through four session-enabled web methods.
 * GetByReport takes the report filters, gets matching Cho_ThongTin entities from ThongTinChoModel,
 * turns them into detail objects with ThongTinChoChiTiet.GetThongTinChoChiTiet, and returns them
 * as JSON through Common.ReturnJson. ThongTinChoByFid returns one entity as JSON.
 * ThongTinChoChiTietByFid renders one detail object as an HTML table fragment. CapNhatThongTinCho
 * loads or creates the entity for a feature id, copies every form field onto it, and hands it to
 * the model's Add. Every read method returns an empty string when the input is empty or nothing is
 * found, so callers must check for that before parsing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using Module.DAO;
using Module.MODEL;

namespace TramBTS.WebService
{
    using Common = global::Common;

    /// <summary>
    /// Summary description for CapNhatDiem
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class CapNhatDiem : System.Web.Services.WebService
    {
        /// <summary>
        /// Shared by ThongTinChoByFid, ThongTinChoChiTietByFid and CapNhatThongTinCho. It is
        /// readonly, so the constructor is the only place it is assigned.
        /// </summary>
        private readonly ThongTinChoModel _thongTinChoModel = null;

        public CapNhatDiem()
        {
            // Must run before any web method that reads the field, or calls on it would throw
            // NullReferenceException.
            _thongTinChoModel = new ThongTinChoModel();
        }

        /// <summary>
        /// Tìm chợ
        /// </summary>
        /// <param name="maTinh">Mã tỉnh</param>
        /// <param name="maHuyen">Mã huyện</param>
        /// <param name="maXa">Mã xã</param>
        /// <param name="hang">Hạng</param>
        /// <param name="loaiHinh">Loại hình</param>
        /// <param name="thoiGianHd">Thời gian hỗ trợ</param>
        /// <param name="phamVi">Phạm vi</param>
        /// <param name="donViQl">Đơn vị quản lý</param>
        /// <param name="quyDinhVsattp">Quy định vsattp</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string GetByReport(string maTinh, string maHuyen, string maXa, string hang, string loaiHinh,
            string thoiGianHd, string phamVi, string donViQl, string quyDinhVsattp)
        {
            // Uses its own local model instance rather than the shared field. Both are new objects
            // of the same type, so the choice changes nothing visible here.
            ThongTinChoModel thongTinChoModel = new ThongTinChoModel();
            // ToList runs the query once, so the Any check and the projection below see the same
            // rows and the query is not enumerated twice.
            var listTemp =
                thongTinChoModel.GetByReport(maTinh, maHuyen, maXa, hang, loaiHinh, thoiGianHd, phamVi, donViQl,
                    quyDinhVsattp)
                    .ToList();
            // With no matches the method returns an empty string rather than an empty JSON array,
            // so the client must test for "" before parsing.
            if (listTemp.Any())
            {
                ThongTinChoChiTiet thongTinChoChiTiet = new ThongTinChoChiTiet();
                // Projects the raw entities into detail objects that carry the display names
                // (*_Ten) used by the detail view. The full list is serialized, not just the first
                // item.
                var result = thongTinChoChiTiet.GetThongTinChoChiTiet(listTemp);
                return Common.ReturnJson(result);
            }
            // Returned only when the filtered query yields no rows.
            return "";
        }

        /// <summary>
        /// Thông tin chợ theo fid
        /// </summary>
        /// <param name="ogr_fid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string ThongTinChoByFid(string ogr_fid)
        {
            // A null or empty id skips the lookup and falls through to the empty string. A
            // non-numeric id such as "abc" makes int.Parse throw FormatException, which reaches
            // the client as a web method error rather than as "".
            if (!string.IsNullOrEmpty(ogr_fid))
            {
                var thongTinChoModel = _thongTinChoModel.GetByFid(int.Parse(ogr_fid));
                // GetByFid returning null means no record for this id, which also ends in the
                // empty string.
                if (thongTinChoModel != null)
                {
                    // Serializes the entity exactly as GetByFid returned it, without passing it
                    // through ThongTinChoChiTiet as the other two read methods do.
                    return Common.ReturnJson(thongTinChoModel);
                }
            }
            return "";
        }

        /// <summary>
        /// Thông tin chợ chi tiết theo fid
        /// </summary>
        /// <param name="ogr_fid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string ThongTinChoChiTietByFid(string ogr_fid)
        {
            // Follows the same guard and parse rules as ThongTinChoByFid: an empty id returns ""
            // and a non-numeric id throws FormatException.
            if (!string.IsNullOrEmpty(ogr_fid))
            {
                // Looks the record up in the shared model and takes the same null check as
                // ThongTinChoByFid.
                var thongTinChoModel = _thongTinChoModel.GetByFid(int.Parse(ogr_fid));
                if (thongTinChoModel != null)
                {
                    ThongTinChoChiTiet thongTinChoChiTiet = new ThongTinChoChiTiet();
                    // GetThongTinChoChiTiet takes a list, so the single entity is wrapped in a
                    // one-element list. First then takes its only projection, and would throw if
                    // the projection came back empty.
                    var listTemp = new List<Cho_ThongTin> { thongTinChoModel };
                    var result = thongTinChoChiTiet.GetThongTinChoChiTiet(listTemp).First();
                    // The table is built by plain string concatenation, one label cell and one
                    // value cell per row. The result is an HTML fragment, not JSON.
                    string htmlTable = string.Empty;
                    //Thiết lập tables thong tin chi tiet chợ
                    htmlTable +=
                        @"<table class=""display"" id=""tblChoDetail"" style=""border-spacing: 0; border: 0px gray solid; width: 99%; margin: 0 auto;"">";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tên chợ</td>";
                    // Text values go through HttpUtility.HtmlEncode, so characters like < or & in
                    // a stored name are rendered as text and not parsed as markup. A null value
                    // concatenates as an empty string, which leaves the cell blank.
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Điện thoại</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_DienThoai) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Fax</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Fax) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Email</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Email) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Vùng kinh tế</td>";
                    // Region, area, province, district and commune rows use the *_Ten display
                    // names produced by the projection, not the codes that CapNhatThongTinCho
                    // stores.
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_VungKinhTe_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Khu vực</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_khuVuc_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tỉnh/thành phố</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Tinh_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Quận/huyện</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Huyen_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Phường/xã</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Xa_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Đường/phố</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Duong) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tọa độ trên bản đồ</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_ToaDo) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Hạng chợ</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_Hang_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Loại hình chợ</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_LoaiHinh_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tính chất xây dựng</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_TinhChatXd_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Thời gian hoạt động của chợ</td>";
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_ThoiGianHd_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    // Measurement rows hold a label, a sub-label and a value span in one cell. The
                    // value spans are not HTML-encoded because they carry only formatted numbers.
                    htmlTable += @"                    <td class=""left"">Diện tích chợ đang sử dụng(m<sup>2</sup>)</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Có mái che</span>";
                    htmlTable += @"                        <br />";
                    // A nullable value with no value gives an empty span. Otherwise string.Format
                    // uses the current culture, so 12.5 can appear as "12.5" or "12,5" depending
                    // on the server's culture.
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_DienTich_SuDung_CoMaiChe.HasValue ? string.Format("{0}", result.Cho_DienTich_SuDung_CoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Không có mái che</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_DienTich_SuDung_KhongCoMaiChe.HasValue ? string.Format("{0}", result.Cho_DienTich_SuDung_KhongCoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Diện tích chợ có thể mở rộng(m<sup>2</sup>)</td>";
                    htmlTable += @"                    <td class=""left"">";
                    // Follows the same nullable pattern with the float class, and has no
                    // sub-labels because there is a single value.
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_DienTich_MoRong.HasValue ? string.Format("{0}", result.Cho_DienTich_MoRong.Value) : "") + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tổng số điểm kinh doanh trong chợ</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Có mái che </span>";
                    htmlTable += @"                        <br />";
                    // Counts use the number class instead of float. The formatting rule is the
                    // same: blank when there is no value, current-culture text otherwise.
                    htmlTable += @"                        <span class=""number"">" + (result.Cho_KiOt_CoMaiChe.HasValue ? string.Format("{0}", result.Cho_KiOt_CoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Không có mái che</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + (result.Cho_KiOt_KhongCoMaiChe.HasValue ? string.Format("{0}", result.Cho_KiOt_KhongCoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Số hộ kinh doanh cố định</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Có mái che </span>";
                    htmlTable += @"                        <br />";
                    // Follows the same covered/uncovered split as the kiosk counts above, with
                    // each value independently blank when null.
                    htmlTable += @"                        <span class=""number"">" + (result.Cho_SoHoKd_CoMaiChe.HasValue ? string.Format("{0}", result.Cho_SoHoKd_CoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Không có mái che</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + (result.Cho_SoHoKd_KhongCoMaiChe.HasValue ? string.Format("{0}", result.Cho_SoHoKd_KhongCoMaiChe.Value) : "") + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Diện tích bình quân ki ốt trong chợ</td>";
                    htmlTable += @"                    <td class=""left"">";
                    // A single average value, formatted like the other float spans.
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_DienTichBinhQuan.HasValue ? string.Format("{0}", result.Cho_DienTichBinhQuan.Value) : "") + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Có các công trình kinh doanh VSMT</td>";
                    htmlTable += @"                    <td class=""left""></td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Năm bắt đầu hoạt động</td>";
                    // Goes through HtmlEncode, while the renovation year below is formatted
                    // through its HasValue check. Both end up as plain text in the cell.
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_NamHoatDong) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Năm được nâng cấp cải tạo</td>";
                    // No renovation year gives an empty cell. A value such as 2015 is written
                    // through string.Format as "2015".
                    htmlTable += @"                    <td class=""left"">" + (result.Cho_NamCaiTao.HasValue ? string.Format("{0}", result.Cho_NamCaiTao.Value) : "") + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tổng vốn đầu tư xây dựng chợ (triệu đồng)</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Xây dựng ban đầu</span>";
                    htmlTable += @"                        <br />";
                    // Investment totals follow the same nullable pattern. CapNhatThongTinCho
                    // parses them as decimal, so a saved "1500.75" prints with its decimals under
                    // the current culture's separator.
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_TongVon_XdBanDau.HasValue ? string.Format("{0}", result.Cho_TongVon_XdBanDau.Value) : "") + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Nâng cấp, sửa chữa</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""float"">" + (result.Cho_TongVon_NangCapSuaChua.HasValue ? string.Format("{0}", result.Cho_TongVon_NangCapSuaChua.Value) : "") + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Phạm vi hoạt động</td>";
                    // The scope-of-operation row shows the display name from the projection.
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_PhamViHd_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Những mặt hàng chủ yếu</td>";
                    htmlTable += @"                    <td class=""left"">";
                    // Each true flag adds a line break and then its label, in this fixed order:
                    // Tổng hợp, Điện máy, May mặc, Nông sản, Thủy hải sản, Khác. For example, with
                    // only DienMay and Khac true the cell holds "<br/><span>Điện
                    // máy</span><br/><span>Khác</span>". With no flags set the cell is empty.
                    // Every item, including the first, is preceded by a line break.
                    if (result.Cho_MatHangChuYeu_TongHop)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Tổng hợp</span>";
                    }
                    if (result.Cho_MatHangChuYeu_DienMay)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Điện máy</span>";
                    }
                    if (result.Cho_MatHangChuYeu_MayMac)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>May mặc</span>";
                    }
                    if (result.Cho_MatHangChuYeu_NongSanTp)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Nông sản, thực phẩm</span>";
                    }
                    if (result.Cho_MatHangChuYeu_ThuyHaiSan)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Thủy, hải sản</span>";
                    }
                    if (result.Cho_MatHangChuYeu_Khac)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Khác</span>";
                    }
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Có quy định về VSATTP trong nội quy của chợ</td>";
                    // Three-state display: true shows "Có", false shows "Không", and no value
                    // leaves the cell empty. This matches CapNhatThongTinCho, which only sets the
                    // flag when a value was sent.
                    htmlTable += @"                    <td class=""left"">" +
                                 (result.Cho_QuyDinhVSATTP.HasValue
                                     ? (result.Cho_QuyDinhVSATTP.Value ? "Có" : "Không")
                                     : "") + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Dịch vụ hỗ trợ</td>";
                    htmlTable += @"                    <td class=""left"">";
                    // Follows the same break-then-label pattern as the goods list, in the order
                    // Bốc xếp, Cho thuê kho, Đo lường kiểm tra, Thông tin, Khác. If none is set,
                    // the cell is empty.
                    if (result.Cho_DichVuHoTro_BocXep)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Bốc xếp</span>";
                    }
                    if (result.Cho_DichVuHoTro_ChoThueKho)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Cho thuê kho</span>";
                    }
                    if (result.Cho_DichVuHoTro_DoLuongKtra)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Đo lường, kiểm tra</span>";
                    }
                    if (result.Cho_DichVuHoTro_ThongTin)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Thông tin</span>";
                    }
                    if (result.Cho_DichVuHoTro_Khac)
                    {
                        htmlTable += @"                        <br />";
                        htmlTable += @"                        <span>Khác</span>";
                    }
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Đơn vị quản lý</td>";
                    // Shows the management unit's display name, HTML-encoded like the other text
                    // values.
                    htmlTable += @"                    <td class=""left"">" + HttpUtility.HtmlEncode(result.Cho_DonViQuanLy_Ten) + "</td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Lãnh đạo quản lý chợ</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Họ tên</span>";
                    htmlTable += @"                        <br />";
                    // The leader's name comes straight from the stored text. The position comes
                    // from the projection's display name, not from the Cho_LanhDaoQuanLy_ChucVu
                    // code that is saved.
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_LanhDaoQuanLy_HoTen) + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Chức vụ</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_LanhDaoQuanLy_Ten) + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Đơn vị khai thác vận hành chợ</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Đơn vị</span>";
                    htmlTable += @"                        <br />";
                    // The operating-unit block pairs each sub-label with an HTML-encoded value.
                    // The first value is the projection's name for the unit code, and the rest are
                    // the free-text fields saved in CapNhatThongTinCho.
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_DonViKhaiThac_Ten) + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Tên đơn vị</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_DonViKhaiThac_TenDonVi) + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Tên Lãnh đạo</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_DonViKhaiThac_TenLanhDao) + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Địa chỉ</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>" + HttpUtility.HtmlEncode(result.Cho_DonViKhaiThac_DiaChi) + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"                <tr>";
                    htmlTable += @"                    <td class=""left"">Tổng số cán bộ quản lý chợ (người)</td>";
                    htmlTable += @"                    <td class=""left"">";
                    htmlTable += @"                        <span>Sau đại học</span>";
                    htmlTable += @"                        <br />";
                    // Staff counts are concatenated directly with no HasValue check. In C#,
                    // concatenating a null value yields an empty string, so a missing count leaves
                    // the span blank, the same as the explicit checks above.
                    htmlTable += @"                        <span class=""number"">" + result.Cho_TongSoCanBo_SauDh + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Đại học</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + result.Cho_TongSoCanBo_Dh + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Cao đẳng</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + result.Cho_TongSoCanBo_Cd + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>Trung cấp</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + result.Cho_TongSoCanBo_Tc + "</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span>phổ thông</span>";
                    htmlTable += @"                        <br />";
                    htmlTable += @"                        <span class=""number"">" + result.Cho_TongSoCanBo_Pt + "</span>";
                    htmlTable += @"                    </td>";
                    htmlTable += @"                </tr>";
                    htmlTable += @"            </table>";
                    // Returns the finished fragment for the client to insert into the page. Its
                    // root element is the table with id tblChoDetail.
                    return htmlTable;
                }
            }
            // Reached when the id is empty or no record exists for it.
            return "";


        }

        /// <summary>
        /// Cập nhật chợ
        /// </summary>
        /// <param name="txtCho_Ten"></param>
        /// <param name="txtCho_DienThoai"></param>
        /// <param name="txtCho_Fax"></param>
        /// <param name="txtCho_Email"></param>
        /// <param name="cboCho_VungKinhTe"></param>
        /// <param name="cboCho_KhuVuc"></param>
        /// <param name="cboCho_Tinh"></param>
        /// <param name="cboCho_Huyen"></param>
        /// <param name="cboCho_Xa"></param>
        /// <param name="txtCho_Duong"></param>
        /// <param name="txtCho_ToaDo"></param>
        /// <param name="cboCho_Hang"></param>
        /// <param name="cboCho_LoaiHinh"></param>
        /// <param name="cboCho_TinhChatXd"></param>
        /// <param name="cboCho_ThoiGianHd"></param>
        /// <param name="txtCho_DienTich_SuDung_CoMaiChe"></param>
        /// <param name="txtCho_DienTich_SuDung_KhongCoMaiChe"></param>
        /// <param name="txtCho_DienTich_MoRong"></param>
        /// <param name="txtCho_KiOt_CoMaiChe"></param>
        /// <param name="txtCho_KiOt_KhongCoMaiChe"></param>
        /// <param name="txtCho_SoHoKd_CoMaiChe"></param>
        /// <param name="txtCho_SoHoKd_KhongCoMaiChe"></param>
        /// <param name="txtCho_DienTichBinhQuan"></param>
        /// <param name="ckCho_CongTrinh_KhuVeSinh"></param>
        /// <param name="ckCho_CongTrinh_ThuGomXl"></param>
        /// <param name="ckCho_CongTrinh_BaiDeXe"></param>
        /// <param name="ckCho_CongTrinh_PhuongAnPCCC"></param>
        /// <param name="ckCho_CongTrinh_NguonNuocSach"></param>
        /// <param name="txtCho_TongVon_XdBanDau"></param>
        /// <param name="txtCho_TongVon_NangCapSuaChua"></param>
        /// <param name="cboCho_PhamViHd"></param>
        /// <param name="ckCho_MatHang_TongHop"></param>
        /// <param name="ckCho_MatHang_NongSan"></param>
        /// <param name="ckCho_MatHang_ThuyHaiSan"></param>
        /// <param name="ckCho_MatHang_MayMac"></param>
        /// <param name="ckCho_MatHang_DienMay"></param>
        /// <param name="ckCho_MatHang_Khac"></param>
        /// <param name="cboCho_QuyDinhVSATTP"></param>
        /// <param name="ckCho_DichVuHoTro_BocXep"></param>
        /// <param name="ckCho_DichVuHoTro_ChoThueKho"></param>
        /// <param name="ckCho_DichVuHoTro_TaiChinh"></param>
        /// <param name="ckCho_DichVuHoTro_ThongTin"></param>
        /// <param name="ckCho_DichVuHoTro_DoLuongKtra"></param>
        /// <param name="ckCho_DichVuHoTro_Khac"></param>
        /// <param name="cboCho_DonViQl"></param>
        /// <param name="txtCho_LanhDaoQuanLy_HoTen"></param>
        /// <param name="cboCho_LanhDaoQuanLy_ChucVu"></param>
        /// <param name="txtCho_TongSoCanBo_SauDh"></param>
        /// <param name="txtCho_TongSoCanBo_Dh"></param>
        /// <param name="txtCho_TongSoCanBo_Cd"></param>
        /// <param name="txtCho_TongSoCanBo_Tc"></param>
        /// <param name="txtCho_TongSoCanBo_Pt"></param>
        /// <param name="cboCho_NamHoatDong"></param>
        /// <param name="cboCho_NamCaiTao"></param>
        /// <param name="cboCho_DonViKhaiThac_MaDonVi"></param>
        /// <param name="txtCho_DonViKhaiThac_TenDonVi"></param>
        /// <param name="txtCho_DonViKhaiThac_TenLanhDao"></param>
        /// <param name="txtCho_DonViKhaiThac_DiaChi"></param>
        /// <param name="ogr_fid"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public string CapNhatThongTinCho(string txtCho_Ten, string txtCho_DienThoai, string txtCho_Fax,
            string txtCho_Email, string cboCho_VungKinhTe, string cboCho_KhuVuc, string cboCho_Tinh,
            string cboCho_Huyen, string cboCho_Xa, string txtCho_Duong, string txtCho_ToaDo,
            string cboCho_Hang, string cboCho_LoaiHinh, string cboCho_TinhChatXd,
            string cboCho_ThoiGianHd, string txtCho_DienTich_SuDung_CoMaiChe,
            string txtCho_DienTich_SuDung_KhongCoMaiChe, string txtCho_DienTich_MoRong,
            string txtCho_KiOt_CoMaiChe, string txtCho_KiOt_KhongCoMaiChe, string txtCho_SoHoKd_CoMaiChe,
            string txtCho_SoHoKd_KhongCoMaiChe, string txtCho_DienTichBinhQuan, bool ckCho_CongTrinh_KhuVeSinh,
            bool ckCho_CongTrinh_ThuGomXl, bool ckCho_CongTrinh_BaiDeXe, bool ckCho_CongTrinh_PhuongAnPCCC,
            bool ckCho_CongTrinh_NguonNuocSach, string txtCho_TongVon_XdBanDau,
            string txtCho_TongVon_NangCapSuaChua, string cboCho_PhamViHd, bool ckCho_MatHang_TongHop,
            bool ckCho_MatHang_NongSan, bool ckCho_MatHang_ThuyHaiSan, bool ckCho_MatHang_MayMac,
            bool ckCho_MatHang_DienMay, bool ckCho_MatHang_Khac, string cboCho_QuyDinhVSATTP,
            bool ckCho_DichVuHoTro_BocXep, bool ckCho_DichVuHoTro_ChoThueKho, bool ckCho_DichVuHoTro_TaiChinh,
            bool ckCho_DichVuHoTro_ThongTin, bool ckCho_DichVuHoTro_DoLuongKtra, bool ckCho_DichVuHoTro_Khac,
            string cboCho_DonViQl, string txtCho_LanhDaoQuanLy_HoTen, string cboCho_LanhDaoQuanLy_ChucVu,
            string txtCho_TongSoCanBo_SauDh, string txtCho_TongSoCanBo_Dh, string txtCho_TongSoCanBo_Cd,
            string txtCho_TongSoCanBo_Tc, string txtCho_TongSoCanBo_Pt, string cboCho_NamHoatDong,
            string cboCho_NamCaiTao, string cboCho_DonViKhaiThac_MaDonVi, string txtCho_DonViKhaiThac_TenDonVi,
            string txtCho_DonViKhaiThac_TenLanhDao, string txtCho_DonViKhaiThac_DiaChi, string ogr_fid
            )
        {
            // The id is required: int.Parse throws on a null, empty or non-numeric value before
            // any field is touched. Loading the existing record first keeps its properties that
            // this method does not assign, such as ChoId.
            Cho_ThongTin cho_ThongTin = _thongTinChoModel.GetByFid(int.Parse(ogr_fid));
            // When no record exists for the id, a blank entity is built. It receives the id at the
            // end of the method before being passed to Add.
            if (cho_ThongTin == null) cho_ThongTin = new Cho_ThongTin();
            // Text and code fields are copied as sent, including nulls and empty strings, so an
            // empty form field clears the stored value.
            cho_ThongTin.Cho_Ten = txtCho_Ten;
            cho_ThongTin.Cho_DienThoai = txtCho_DienThoai;
            cho_ThongTin.Cho_Fax = txtCho_Fax;
            cho_ThongTin.Cho_Email = txtCho_Email;
            cho_ThongTin.Cho_VungKinhTe = cboCho_VungKinhTe;
            cho_ThongTin.Cho_KhuVuc = cboCho_KhuVuc;
            cho_ThongTin.Cho_Tinh = cboCho_Tinh;
            cho_ThongTin.Cho_Huyen = cboCho_Huyen;
            cho_ThongTin.Cho_Xa = cboCho_Xa;
            cho_ThongTin.Cho_Duong = txtCho_Duong;
            cho_ThongTin.Cho_ToaDo = txtCho_ToaDo;
            cho_ThongTin.Cho_Hang = cboCho_Hang;
            cho_ThongTin.Cho_LoaiHinh = cboCho_LoaiHinh;
            cho_ThongTin.Cho_TinhChatXd = cboCho_TinhChatXd;
            cho_ThongTin.Cho_ThoiGianHd = cboCho_ThoiGianHd;
            // An empty string stores null. Otherwise float.Parse reads the text in the current
            // culture and the float is widened to double. For example, "0.1" becomes about
            // 0.10000000149 rather than exactly 0.1. Text that does not parse throws
            // FormatException, and nothing is saved.
            cho_ThongTin.Cho_DienTich_SuDung_CoMaiChe = string.IsNullOrEmpty(txtCho_DienTich_SuDung_CoMaiChe) ? (double?)null : float.Parse(txtCho_DienTich_SuDung_CoMaiChe);
            cho_ThongTin.Cho_DienTich_SuDung_KhongCoMaiChe = string.IsNullOrEmpty(txtCho_DienTich_SuDung_KhongCoMaiChe) ? (double?)null : float.Parse(txtCho_DienTich_SuDung_KhongCoMaiChe);
            cho_ThongTin.Cho_DienTich_MoRong = string.IsNullOrEmpty(txtCho_DienTich_MoRong) ? (double?)null : float.Parse(txtCho_DienTich_MoRong);
            // An empty string stores null. Otherwise the text must be a whole number: "12" gives
            // 12, while "12.5" or "abc" throws before Add is reached.
            cho_ThongTin.Cho_KiOt_CoMaiChe = string.IsNullOrEmpty(txtCho_KiOt_CoMaiChe) ? (int?)null : int.Parse(txtCho_KiOt_CoMaiChe);
            cho_ThongTin.Cho_KiOt_KhongCoMaiChe = string.IsNullOrEmpty(txtCho_KiOt_KhongCoMaiChe) ? (int?)null : int.Parse(txtCho_KiOt_KhongCoMaiChe);
            cho_ThongTin.Cho_SoHoKd_CoMaiChe = string.IsNullOrEmpty(txtCho_SoHoKd_CoMaiChe) ? (int?)null : int.Parse(txtCho_SoHoKd_CoMaiChe);
            cho_ThongTin.Cho_SoHoKd_KhongCoMaiChe = string.IsNullOrEmpty(txtCho_SoHoKd_KhongCoMaiChe) ? (int?)null : int.Parse(txtCho_SoHoKd_KhongCoMaiChe);
            // The average area follows the same float-then-double rule as the area fields above.
            cho_ThongTin.Cho_DienTichBinhQuan = string.IsNullOrEmpty(txtCho_DienTichBinhQuan) ? (double?)null : float.Parse(txtCho_DienTichBinhQuan);
            // Checkbox values are stored as sent. These facility flags are saved here but not
            // shown in the detail table.
            cho_ThongTin.Cho_CongTrinh_KhuVeSinh = ckCho_CongTrinh_KhuVeSinh;
            cho_ThongTin.Cho_CongTrinh_ThuGomXl = ckCho_CongTrinh_ThuGomXl;
            cho_ThongTin.Cho_CongTrinh_BaiDeXe = ckCho_CongTrinh_BaiDeXe;
            cho_ThongTin.Cho_CongTrinh_PhuongAnPCCC = ckCho_CongTrinh_PhuongAnPCCC;
            cho_ThongTin.Cho_CongTrinh_NguonNuocSach = ckCho_CongTrinh_NguonNuocSach;
            // The decimal parse keeps the value exactly. "1500.75" stays 1500.75 with no float
            // rounding, though the separator still follows the current culture.
            cho_ThongTin.Cho_TongVon_XdBanDau = string.IsNullOrEmpty(txtCho_TongVon_XdBanDau) ? (decimal?)null : decimal.Parse(txtCho_TongVon_XdBanDau);
            cho_ThongTin.Cho_TongVon_NangCapSuaChua = string.IsNullOrEmpty(txtCho_TongVon_NangCapSuaChua) ? (decimal?)null : decimal.Parse(txtCho_TongVon_NangCapSuaChua);
            cho_ThongTin.Cho_PhamViHd = cboCho_PhamViHd;
            cho_ThongTin.Cho_MatHangChuYeu_TongHop = ckCho_MatHang_TongHop;
            cho_ThongTin.Cho_MatHangChuYeu_NongSanTp = ckCho_MatHang_NongSan;
            cho_ThongTin.Cho_MatHangChuYeu_ThuyHaiSan = ckCho_MatHang_ThuyHaiSan;
            cho_ThongTin.Cho_MatHangChuYeu_MayMac = ckCho_MatHang_MayMac;
            cho_ThongTin.Cho_MatHangChuYeu_DienMay = ckCho_MatHang_DienMay;
            cho_ThongTin.Cho_MatHangChuYeu_Khac = ckCho_MatHang_Khac;
            // An empty selection leaves the flag untouched, so an existing record keeps its
            // previous answer and a new one keeps the default from its constructor. bool.Parse
            // accepts "true" or "false" in any letter case, and any other text throws.
            if (!string.IsNullOrEmpty(cboCho_QuyDinhVSATTP))
            {
                cho_ThongTin.Cho_QuyDinhVSATTP = bool.Parse(cboCho_QuyDinhVSATTP);
            }
            // Six service flags are saved, including TaiChinh. The detail table lists only five of
            // them.
            cho_ThongTin.Cho_DichVuHoTro_BocXep = ckCho_DichVuHoTro_BocXep;
            cho_ThongTin.Cho_DichVuHoTro_ChoThueKho = ckCho_DichVuHoTro_ChoThueKho;
            cho_ThongTin.Cho_DichVuHoTro_TaiChinh = ckCho_DichVuHoTro_TaiChinh;
            cho_ThongTin.Cho_DichVuHoTro_ThongTin = ckCho_DichVuHoTro_ThongTin;
            cho_ThongTin.Cho_DichVuHoTro_DoLuongKtra = ckCho_DichVuHoTro_DoLuongKtra;
            cho_ThongTin.Cho_DichVuHoTro_Khac = ckCho_DichVuHoTro_Khac;
            cho_ThongTin.Cho_DonViQuanLy = cboCho_DonViQl;
            cho_ThongTin.Cho_LanhDaoQuanLy_HoTen = txtCho_LanhDaoQuanLy_HoTen;
            cho_ThongTin.Cho_LanhDaoQuanLy_ChucVu = cboCho_LanhDaoQuanLy_ChucVu;
            // Each staff count follows the same rule: an empty string stores null and anything
            // else must be an integer.
            cho_ThongTin.Cho_TongSoCanBo_SauDh = string.IsNullOrEmpty(txtCho_TongSoCanBo_SauDh) ? (int?)null : int.Parse(txtCho_TongSoCanBo_SauDh);
            cho_ThongTin.Cho_TongSoCanBo_Dh = string.IsNullOrEmpty(txtCho_TongSoCanBo_Dh) ? (int?)null : int.Parse(txtCho_TongSoCanBo_Dh);
            cho_ThongTin.Cho_TongSoCanBo_Cd = string.IsNullOrEmpty(txtCho_TongSoCanBo_Cd) ? (int?)null : int.Parse(txtCho_TongSoCanBo_Cd);
            cho_ThongTin.Cho_TongSoCanBo_Tc = string.IsNullOrEmpty(txtCho_TongSoCanBo_Tc) ? (int?)null : int.Parse(txtCho_TongSoCanBo_Tc);
            cho_ThongTin.Cho_TongSoCanBo_Pt = string.IsNullOrEmpty(txtCho_TongSoCanBo_Pt) ? (int?)null : int.Parse(txtCho_TongSoCanBo_Pt);
            // The start year has no empty check, so an empty or non-numeric value throws
            // FormatException. Because this comes after the assignments above, the entity has
            // already been changed in memory, but Add is never reached.
            cho_ThongTin.Cho_NamHoatDong = int.Parse(cboCho_NamHoatDong);
            // An empty renovation year keeps whatever the loaded record already had, so this
            // method cannot clear a stored year.
            if (!string.IsNullOrEmpty(cboCho_NamCaiTao))
            {
                cho_ThongTin.Cho_NamCaiTao = int.Parse(cboCho_NamCaiTao);
            }
            cho_ThongTin.Cho_DonViKhaiThac_MaDonVi = cboCho_DonViKhaiThac_MaDonVi;
            cho_ThongTin.Cho_DonViKhaiThac_TenDonVi = txtCho_DonViKhaiThac_TenDonVi;
            cho_ThongTin.Cho_DonViKhaiThac_TenLanhDao = txtCho_DonViKhaiThac_TenLanhDao;
            cho_ThongTin.Cho_DonViKhaiThac_DiaChi = txtCho_DonViKhaiThac_DiaChi;
            // Parses the id a second time and stores it, which ties a newly created entity to the
            // feature id it was looked up by.
            cho_ThongTin.ogr_fid = int.Parse(ogr_fid);
            // Add is called both for a loaded record and for a newly built one.
            _thongTinChoModel.Add(cho_ThongTin);
            // Returns ChoId as read after Add, formatted with the invariant culture so the result
            // does not depend on the server's culture.
            return cho_ThongTin.ChoId.ToString(CultureInfo.InvariantCulture);
        }
    }
}
