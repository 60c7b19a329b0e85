/*
 * Holds one market's attribute record as flat properties whose names double as cho_thongtin column
 * names. KetNoiCSDL.Doc fills it by matching each property to a column case-insensitively.
 * ThongTinChoModel.Add writes every property except ChoId as a column of an upsert keyed on
 * ogr_fid, so adding or renaming a property changes both the read and the generated SQL.
 * ThongTinChoChiTiet copies all of these properties by reflection.
 */
namespace Module.MODEL
{
    /// <summary>
    /// Thông tin thuộc tính của một chợ (bảng cho_thongtin), gắn với điểm chợ ogr_fid. Các mã
    /// (khu vực, hạng, loại hình, ...) là mã của danh mục tương ứng.
    /// </summary>
    public class Cho_ThongTin
    {
        /// <summary>
        /// Set from the choid that Add gets back; left out of the insert column list, so the
        /// database supplies it.
        /// </summary>
        public int ChoId { get; set; }
        /// <summary>
        /// Conflict key of the upsert in Add: saving a second record for the same point updates the
        /// existing row instead of adding one.
        /// </summary>
        public int ogr_fid { get; set; }
        public string Cho_Ten { get; set; }
        public string Cho_DienThoai { get; set; }
        public string Cho_Fax { get; set; }
        public string Cho_Email { get; set; }
        public string Cho_VungKinhTe { get; set; }
        public string Cho_KhuVuc { get; set; }
        /// <summary>
        /// Cho_Tinh, Cho_Huyen and Cho_Xa hold code_2004 values; LayThongTinCho joins them to
        /// province, district and commune to get their names.
        /// </summary>
        public string Cho_Tinh { get; set; }
        public string Cho_Huyen { get; set; }
        public string Cho_Xa { get; set; }
        public string Cho_Duong { get; set; }
        public string Cho_ToaDo { get; set; }
        public string Cho_Hang { get; set; }
        public string Cho_LoaiHinh { get; set; }
        public string Cho_TinhChatXd { get; set; }
        public string Cho_ThoiGianHd { get; set; }
        public double? Cho_DienTich_SuDung_CoMaiChe { get; set; }
        public double? Cho_DienTich_SuDung_KhongCoMaiChe { get; set; }
        public double? Cho_DienTich_MoRong { get; set; }
        public int? Cho_KiOt_CoMaiChe { get; set; }
        public int? Cho_KiOt_KhongCoMaiChe { get; set; }
        public int? Cho_SoHoKd_CoMaiChe { get; set; }
        public int? Cho_SoHoKd_KhongCoMaiChe { get; set; }
        public double? Cho_DienTichBinhQuan { get; set; }
        /// <summary>
        /// Non-nullable bools: a NULL column leaves false after Doc, and Add then writes false
        /// back.
        /// </summary>
        public bool Cho_CongTrinh_KhuVeSinh { get; set; }
        public bool Cho_CongTrinh_ThuGomXl { get; set; }
        public bool Cho_CongTrinh_BaiDeXe { get; set; }
        public bool Cho_CongTrinh_PhuongAnPCCC { get; set; }
        public bool Cho_CongTrinh_NguonNuocSach { get; set; }
        public decimal? Cho_TongVon_XdBanDau { get; set; }
        public decimal? Cho_TongVon_NangCapSuaChua { get; set; }
        public string Cho_PhamViHd { get; set; }
        public string Cho_MatHangChuYeu { get; set; }
        public bool Cho_MatHangChuYeu_TongHop { get; set; }
        public bool Cho_MatHangChuYeu_NongSanTp { get; set; }
        public bool Cho_MatHangChuYeu_ThuyHaiSan { get; set; }
        public bool Cho_MatHangChuYeu_MayMac { get; set; }
        public bool Cho_MatHangChuYeu_DienMay { get; set; }
        public bool Cho_MatHangChuYeu_Khac { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays NULL; the report filter compares its text form, true
        /// or false, with the lowercased filter code.
        /// </summary>
        public bool? Cho_QuyDinhVSATTP { get; set; }
        public bool Cho_DichVuHoTro_BocXep { get; set; }
        public bool Cho_DichVuHoTro_ChoThueKho { get; set; }
        public bool Cho_DichVuHoTro_TaiChinh { get; set; }
        public bool Cho_DichVuHoTro_ThongTin { get; set; }
        public bool Cho_DichVuHoTro_DoLuongKtra { get; set; }
        public bool Cho_DichVuHoTro_Khac { get; set; }
        public string Cho_DonViQuanLy { get; set; }
        public string Cho_LanhDaoQuanLy_HoTen { get; set; }
        public string Cho_LanhDaoQuanLy_ChucVu { get; set; }
        public int? Cho_TongSoCanBo_SauDh { get; set; }
        public int? Cho_TongSoCanBo_Dh { get; set; }
        public int? Cho_TongSoCanBo_Cd { get; set; }
        public int? Cho_TongSoCanBo_Tc { get; set; }
        public int? Cho_TongSoCanBo_Pt { get; set; }
        /// <summary>
        /// Non-nullable: a NULL year reads as 0 and is saved back as 0.
        /// </summary>
        public int Cho_NamHoatDong { get; set; }
        public int? Cho_NamCaiTao { get; set; }
        public string Cho_DonViKhaiThac_MaDonVi { get; set; }
        public string Cho_DonViKhaiThac_TenDonVi { get; set; }
        public string Cho_DonViKhaiThac_TenLanhDao { get; set; }
        public string Cho_DonViKhaiThac_DiaChi { get; set; }
    }
}
