namespace Module.Common
{
    /// <summary>
    /// Holds one region's market counts for a statistics report, with ten_vung naming the region.
    /// Every count is a plain int and both money totals are decimal, so a field nobody fills stays
    /// 0 instead of null; a report cannot tell "none" from "not counted". The groups split markets
    /// by one attribute each: urban/rural, grade 1 to 3 with hangcho0 for ungraded, LoaiHinh_Code 1
    /// to 6, management unit, construction type, operating hours, facilities, food-safety notices,
    /// scope, main goods, support services and operating unit. Within a group the fields are
    /// separate counters. Nothing in this class makes them add up to a total or keeps them from
    /// overlapping, so check how the filling code counts before summing a group. The Cho_LoaiHinhN
    /// numbers are the LoaiHinh_Code values given in their summaries, so renumbering those codes
    /// means renaming these fields. Adding a field here adds no column anywhere; the code that
    /// fills and renders it has to change too.
    /// </summary>
    public class Thong_Ke_Vung
    {
        /// <summary>
        /// Tên vùng.
        /// </summary>
        public string ten_vung { get; set; }
        /// <summary>
        /// Trước đây hai năm.
        /// </summary>
        public int truoc2nam { get; set; }
        /// <summary>
        /// Trước đây một năm.
        /// </summary>
        public int truoc1nam { get; set; }
        /// <summary>
        /// Hiện tại.
        /// </summary>
        public int hientai { get; set; }
        /// <summary>
        /// Mới xây
        /// </summary>
        public int moixay { get; set; }
        /// <summary>
        /// Nâng cấp.
        /// </summary>
        public int nangcap { get; set; }
        /// <summary>
        /// Số Chợ Thanh Thị.
        /// </summary>
        public int thanhthi { get; set; }
        /// <summary>
        /// Số Chợ Nông Thôn.
        /// </summary>
        public int nongthon { get; set; }
        /// <summary>
        /// Số Chợ Hạng 1.
        /// </summary>
        public int hangcho1 { get; set; }
        /// <summary>
        /// Số Chợ Hạng 2.
        /// </summary>
        public int hangcho2 { get; set; }
        /// <summary>
        /// Số Chợ Hạng 3.
        /// </summary>
        public int hangcho3 { get; set; }
        /// <summary>
        /// Số Chợ Chưa Xếp Hạng.
        /// </summary>
        public int hangcho0 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==1]
        /// </summary>
        public int Cho_LoaiHinh1 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==2]
        /// </summary>
        public int Cho_LoaiHinh2 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==3]
        /// </summary>
        public int Cho_LoaiHinh3 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==4]
        /// </summary>
        public int Cho_LoaiHinh4 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==5]
        /// </summary>
        public int Cho_LoaiHinh5 { get; set; }
        /// <summary>
        /// Số chợ [Cho_LoaiHinh.LoaiHinh_Code==6]
        /// </summary>
        public int Cho_LoaiHinh6 { get; set; }

        /// <summary>
        /// Chợ [Chợ DN quản lý].
        /// </summary>
        public int Cho_DonViQuanLy_DN { get; set; }
        /// <summary>
        /// Chợ [Chợ Liên hiệp hợp tác xã quản lý].
        /// </summary>
        public int Cho_DonViQuanLy_LHHTX { get; set; }
        /// <summary>
        /// Chợ [Chợ Hợp tác xã quản lý].
        /// </summary>
        public int Cho_DonViQuanLy_HTX { get; set; }
        /// <summary>
        /// Chợ [Chợ Ban quản lý chợ].
        /// </summary>
        public int Cho_DonViQuanLy_BQL { get; set; }
        /// <summary>
        /// Chợ [Chợ tổ quản lý].
        /// </summary>
        public int Cho_DonViQuanLy_TQL { get; set; }

        /// <summary>
        /// Chợ [Chợ kiên cố].
        /// </summary>
        public int Cho_TinhChatXd_KC { get; set; }
        /// <summary>
        /// Chợ [Chợ bán kiên cố].
        /// </summary>
        public int Cho_TinhChatXd_BKC { get; set; }
        /// <summary>
        /// Chợ [Chợ tạm].
        /// </summary>
        public int Cho_TinhChatXd_TAM { get; set; }
        /// <summary>
        /// Chợ [Chợ hoạt động cả ngày - chợ sáng.].
        /// </summary>
        public int Cho_ThoiGianHd_HN { get; set; }
        /// <summary>
        /// Chợ [Chợ phiên - họp theo phiên].
        /// </summary>
        public int Cho_ThoiGianHd_P { get; set; }
        /// <summary>
        /// Chợ [Chợ đêm].
        /// </summary>
        public int Cho_ThoiGianHd_D { get; set; }
        /// <summary>
        /// Chợ [Có khu vệ sinh].
        /// </summary>
        public int Cho_CongTrinh_KhuVeSinh { get; set; }
        /// <summary>
        /// Chợ [Có thu gom xử lý rác].
        /// </summary>
        public int Cho_CongTrinh_ThuGomXl { get; set; }
        /// <summary>
        /// Chợ [Có phương án phòng cháy chữa cháy].
        /// </summary>
        public int Cho_CongTrinh_PhuongAnPCCC { get; set; }
        /// <summary>
        /// Chợ [Có nguồn nước sạch].
        /// </summary>
        public int Cho_CongTrinh_NguonNuocSach { get; set; }
        /// <summary>
        /// Chợ [Nội quy đã niêm yết.].
        /// </summary>
        public int Cho_QuyDinhVSATTP_0 { get; set; }
        /// <summary>
        /// Chợ [Chợ đã niêm yết nguồn gốc sản phẩm].
        /// </summary>
        public int Cho_QuyDinhVSATTP_1 { get; set; }
        /// <summary>
        /// Chợ [Chợ đang hoạt động.].
        /// </summary>
        public int Cho_PhamViHd_1 { get; set; }
        /// <summary>
        /// Chợ [Chợ đang xây dựng.].
        /// </summary>
        public int Cho_PhamViHd_2 { get; set; }
        /// <summary>
        /// Chợ [Chợ đã đầu tư xây dựng.].
        /// </summary>
        public int Cho_PhamViHd_3 { get; set; }
        /// <summary>
        /// Chợ [Chợ đang đầu tư xây dựng.].
        /// </summary>
        public int Cho_PhamViHd_4 { get; set; }
        /// <summary>
        /// Chợ [Chợ chuẩn bị đầu tư xây dựng.].
        /// </summary>
        public int Cho_PhamViHd_5 { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là : Tổng hợp]
        /// </summary>
        public int Cho_MatHangChuYeu_TongHop { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là: Nông sản thực phẩm]
        /// </summary>
        public int Cho_MatHangChuYeu_NongSanTp { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là: Thuỷ hải sản]
        /// </summary>
        public int Cho_MatHangChuYeu_ThuyHaiSan { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là: May mặc]
        /// </summary>
        public int Cho_MatHangChuYeu_MayMac { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là: Điện máy]
        /// </summary>
        public int Cho_MatHangChuYeu_DienMay { get; set; }
        /// <summary>
        /// Chợ [Chợ có mặt hàng chủ yếu là: Khác]
        /// </summary>
        public int Cho_MatHangChuYeu_Khac { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Bốc xếp]
        /// </summary>
        public int Cho_DichVuHoTro_BocXep { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Cho thuê kho]
        /// </summary>
        public int Cho_DichVuHoTro_ChoThueKho { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Tài chính]
        /// </summary>
        public int Cho_DichVuHoTro_TaiChinh { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Thông tin]
        /// </summary>
        public int Cho_DichVuHoTro_ThongTin { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Đo lường kiểm tra]
        /// </summary>
        public int Cho_DichVuHoTro_DoLuongKtra { get; set; }
        /// <summary>
        /// Chợ [Chợ có DV hỗ trợ: Khác]
        /// </summary>
        public int Cho_DichVuHoTro_Khac { get; set; }

        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Doanh nghiệp]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_1 { get; set; }
        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Ban quản lý]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_2 { get; set; }
        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Liên hiệp HTX]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_3 { get; set; }
        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Hợp tác xã]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_4 { get; set; }
        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Ban ngành]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_5 { get; set; }
        /// <summary>
        /// Chợ [Chợ có đơn vị khai thác là: Tổ quản lý]
        /// </summary>
        public int Cho_DonViKhaiThac_MaDonVi_6 { get; set; }

        /// <summary>
        /// Chợ [Tổng số tiền đầu tư xây dựng chợ]
        /// </summary>
        public decimal Cho_TongVon_XdBanDau { get; set; }
        /// <summary>
        /// Chợ [Tổng số tiền Nâng cấp  và sửa chữa]
        /// </summary>
        public decimal Cho_TongVon_NangCapSuaChua { get; set; }
    }
}
