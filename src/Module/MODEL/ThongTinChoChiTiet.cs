/*
 * Extends a market record with the display names of its codes. GetThongTinChoChiTiet reads the
 * whole ten_ma table once, copies every base property of each input record into a new instance,
 * then fills each _Ten property by looking up its code under the matching catalogue kind. The
 * method uses no state of the instance it is called on.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Module.DAO;

namespace Module.MODEL
{
    /// <summary>
    /// Thông tin chợ kèm tên của các mã (tỉnh, huyện, xã và các danh mục).
    /// </summary>
    public class ThongTinChoChiTiet : Cho_ThongTin
    {
        public string Cho_VungKinhTe_Ten { get; set; }
        public string Cho_khuVuc_Ten { get; set; }
        public string Cho_Tinh_Ten { get; set; }
        public string Cho_Huyen_Ten { get; set; }
        public string Cho_Xa_Ten { get; set; }
        public string Cho_Hang_Ten { get; set; }
        public string Cho_LoaiHinh_Ten { get; set; }
        public string Cho_TinhChatXd_Ten { get; set; }
        public string Cho_ThoiGianHd_Ten { get; set; }
        public string Cho_PhamViHd_Ten { get; set; }
        public string Cho_DonViQuanLy_Ten { get; set; }
        public string Cho_LanhDaoQuanLy_Ten { get; set; }
        public string Cho_DonViKhaiThac_Ten { get; set; }

        /// <summary>
        /// Chép từng chợ và thêm tên của các mã (rỗng khi mã không có trong danh mục).
        /// </summary>
        public IEnumerable<ThongTinChoChiTiet> GetThongTinChoChiTiet(IEnumerable<Cho_ThongTin> list)
        {
            // Keys join kind and code with a bar, e.g. kind HangCho and code 1 give HangCho|1;
            // ToDictionary throws if ten_ma repeats a kind and code pair.
            var ten = KetNoiCSDL.LayBang("SELECT loai, ma, ten FROM ten_ma").Rows.Cast<DataRow>()
                .ToDictionary(r => r["loai"] + "|" + r["ma"], r => r["ten"].ToString());
            // A missing pair gives an empty name; a null code joins as nothing, so it looks up a
            // key such as HangCho|.
            System.Func<string, string, string> tenCua = (loai, ma) => ten.TryGetValue(loai + "|" + ma, out string t) ? t : "";
            var result = new List<ThongTinChoChiTiet>();
            foreach (Cho_ThongTin cho in list)
            {
                var ct = new ThongTinChoChiTiet();
                // Only Cho_ThongTin's properties are copied, so the _Ten fields stay null until
                // they are set below.
                foreach (var prop in typeof(Cho_ThongTin).GetProperties())
                {
                    prop.SetValue(ct, prop.GetValue(cho, null), null);
                }
                ct.Cho_VungKinhTe_Ten = tenCua("VungKinhTe", cho.Cho_VungKinhTe);
                ct.Cho_khuVuc_Ten = tenCua("KhuVuc", cho.Cho_KhuVuc);
                ct.Cho_Tinh_Ten = tenCua("Tinh", cho.Cho_Tinh);
                ct.Cho_Huyen_Ten = tenCua("Huyen", cho.Cho_Huyen);
                ct.Cho_Xa_Ten = tenCua("Xa", cho.Cho_Xa);
                ct.Cho_Hang_Ten = tenCua("HangCho", cho.Cho_Hang);
                ct.Cho_LoaiHinh_Ten = tenCua("LoaiHinhCho", cho.Cho_LoaiHinh);
                ct.Cho_TinhChatXd_Ten = tenCua("TinhChatXayDung", cho.Cho_TinhChatXd);
                ct.Cho_ThoiGianHd_Ten = tenCua("ThoiGianHoatDong", cho.Cho_ThoiGianHd);
                ct.Cho_PhamViHd_Ten = tenCua("PhamViHoatDong", cho.Cho_PhamViHd);
                ct.Cho_DonViQuanLy_Ten = tenCua("DonViQuanLy", cho.Cho_DonViQuanLy);
                // These two take their codes from Cho_LanhDaoQuanLy_ChucVu and
                // Cho_DonViKhaiThac_MaDonVi rather than from a field named like the result.
                ct.Cho_LanhDaoQuanLy_Ten = tenCua("LanhDaoQuanLy", cho.Cho_LanhDaoQuanLy_ChucVu);
                ct.Cho_DonViKhaiThac_Ten = tenCua("DonViKhaiThac", cho.Cho_DonViKhaiThac_MaDonVi);
                result.Add(ct);
            }
            return result;
        }
    }
}
