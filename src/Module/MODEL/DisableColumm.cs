/*
 * Carries the report's column-group switches, one bool per group, inside
 * ThongTinChoModel_Parameter. Every switch defaults to false, so a newly created instance hides
 * all groups.
 */
namespace Module.MODEL
{
    /// <summary>
    /// Các nhóm cột của báo cáo tổng hợp chợ; true là hiện nhóm cột, false là ẩn.
    /// </summary>
    public class DisableColumm
    {
        /// <summary>
        /// Names mirror the cb_ checkboxes on QueryData; the checkbox for dich_Vu_ho_tro is spelled
        /// cb_dic_vu_ho_tro.
        /// </summary>
        public bool thong_ke_so_cho { get; set; }
        public bool khu_vuc { get; set; }
        public bool dia_ly { get; set; }
        public bool toa_do { get; set; }
        public bool hang_cho { get; set; }
        public bool loai_hinh_cho { get; set; }
        public bool mo_hinh_quan_ly { get; set; }
        public bool tinh_chat_xay_dung { get; set; }
        public bool thoi_gian_hoat_dong { get; set; }
        public bool dien_tich_cho { get; set; }
        public bool ki_ot_cho { get; set; }
        public bool ho_kinh_doanh { get; set; }
        public bool dien_tich_binh_quan { get; set; }
        public bool cong_trinh_ve_sinh { get; set; }
        public bool atvstp { get; set; }
        public bool dau_tu_xay_dung_cho { get; set; }
        public bool pham_vi_hoat_dong { get; set; }
        public bool mat_hang_chu_yeu { get; set; }
        public bool dich_Vu_ho_tro { get; set; }
        public bool lanh_dao_don_vi_chu_quan { get; set; }
        public bool don_vi_khai_thac { get; set; }
        public bool lanh_dao_quan_ly_cho { get; set; }
        public bool tong_so_can_bo { get; set; }
    }
}
