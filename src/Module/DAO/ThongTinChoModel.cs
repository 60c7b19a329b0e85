using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Module.Common;
using Module.MODEL;

namespace Module.DAO
{
    /// <summary>
    /// Điểm chợ (bảng cho: ogr_fid và tọa độ) và thông tin chợ (bảng cho_thongtin, một bản ghi
    /// cho mỗi ogr_fid).
    /// </summary>
    public class ThongTinChoModel
    {
        /// <summary>
        /// Lọc cho_thongtin theo các mã; mã rỗng hoặc null là không lọc theo trường đó.
        /// </summary>
        private static DataTable Loc(string select, string vung, string tinh, string huyen, string xa, string hang, string loaiHinh,
            string thoiGianHd, string phamVi, string donViQl, string quyDinhVsattp)
        {
            return KetNoiCSDL.LayBang(select + @" WHERE (@vung = '' OR c.cho_vungkinhte = @vung) AND (@tinh = '' OR c.cho_tinh = @tinh)
                AND (@huyen = '' OR c.cho_huyen = @huyen) AND (@xa = '' OR c.cho_xa = @xa) AND (@hang = '' OR c.cho_hang = @hang)
                AND (@loaihinh = '' OR c.cho_loaihinh = @loaihinh) AND (@thoigian = '' OR c.cho_thoigianhd = @thoigian)
                AND (@phamvi = '' OR c.cho_phamvihd = @phamvi) AND (@donviql = '' OR c.cho_donviquanly = @donviql)
                AND (@vsattp = '' OR CAST(c.cho_quydinhvsattp AS text) = lower(@vsattp)) ORDER BY c.choid",
                KetNoiCSDL.P("vung", vung ?? ""), KetNoiCSDL.P("tinh", tinh ?? ""), KetNoiCSDL.P("huyen", huyen ?? ""),
                KetNoiCSDL.P("xa", xa ?? ""), KetNoiCSDL.P("hang", hang ?? ""), KetNoiCSDL.P("loaihinh", loaiHinh ?? ""),
                KetNoiCSDL.P("thoigian", thoiGianHd ?? ""), KetNoiCSDL.P("phamvi", phamVi ?? ""), KetNoiCSDL.P("donviql", donViQl ?? ""),
                KetNoiCSDL.P("vsattp", quyDinhVsattp ?? ""));
        }

        public IEnumerable<Cho_ThongTin> GetByReport(string maTinh, string maHuyen, string maXa, string hang, string loaiHinh,
            string thoiGianHd, string phamVi, string donViQl, string quyDinhVsattp)
        {
            return Loc("SELECT c.* FROM cho_thongtin c", "", maTinh, maHuyen, maXa, hang, loaiHinh, thoiGianHd, phamVi, donViQl, quyDinhVsattp)
                .Rows.Cast<DataRow>().Select(KetNoiCSDL.Doc<Cho_ThongTin>).ToList();
        }

        /// <summary>
        /// Các chợ của báo cáo tổng hợp, kèm tên tỉnh, huyện, xã (ten_tinh, ten_huyen, ten_xa).
        /// </summary>
        public DataTable LayThongTinCho(ThongTinChoModel_Parameter p)
        {
            return Loc(@"SELECT c.*, t.name_vn AS ten_tinh, h.name_vn AS ten_huyen, x.name_vn AS ten_xa FROM cho_thongtin c
                LEFT JOIN province t ON t.code_2004 = c.cho_tinh LEFT JOIN district h ON h.code_2004 = c.cho_huyen
                LEFT JOIN commune x ON x.code_2004 = c.cho_xa",
                p.Khu_Vuc_Kinh_Te, p.Cho_Tinh, p.Cho_Huyen, p.Cho_Xa, p.Cho_Hang, p.LoaiHinh, p.ThoiGianHd, p.PhamViHd, p.DonViQl, p.QuyDinhVSATTP);
        }

        /// <summary>
        /// Thông tin chợ của điểm ogr_fid, null khi chưa có.
        /// </summary>
        public Cho_ThongTin GetByFid(int ogr_fid)
        {
            return KetNoiCSDL.LayDanhSach<Cho_ThongTin>("SELECT * FROM cho_thongtin WHERE ogr_fid = @fid", KetNoiCSDL.P("fid", ogr_fid)).FirstOrDefault();
        }

        /// <summary>
        /// Lưu thông tin chợ của điểm cho.ogr_fid (thêm mới, hoặc sửa bản ghi đã có của điểm đó),
        /// gán cho.ChoId và trả về ChoId; -1 khi lỗi.
        /// </summary>
        public int Add(Cho_ThongTin cho)
        {
            try
            {
                var cot = typeof(Cho_ThongTin).GetProperties().Where(p => p.Name != "ChoId").ToList();
                string sql = "INSERT INTO cho_thongtin (" + string.Join(", ", cot.Select(p => p.Name)) + ") VALUES ("
                    + string.Join(", ", cot.Select(p => "@" + p.Name)) + ") ON CONFLICT (ogr_fid) DO UPDATE SET "
                    + string.Join(", ", cot.Select(p => p.Name + " = EXCLUDED." + p.Name)) + " RETURNING choid";
                cho.ChoId = Convert.ToInt32(KetNoiCSDL.LayGiaTri(sql, cot.Select(p => KetNoiCSDL.P(p.Name, p.GetValue(cho, null))).ToArray()));
                return cho.ChoId;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Thêm điểm chợ với tọa độ ở cột 85 và 86 của dòng mẫu import; trả về ogr_fid, -1 khi lỗi.
        /// </summary>
        public int AddCho(DataRow row)
        {
            try
            {
                var convert = new ConverFromDatatable();
                return Convert.ToInt32(KetNoiCSDL.LayGiaTri("INSERT INTO cho (x, y) VALUES (@x, @y) RETURNING ogr_fid",
                    KetNoiCSDL.P("x", convert.convertDouble(row[85].ToString())), KetNoiCSDL.P("y", convert.convertDouble(row[86].ToString()))));
            }
            catch
            {
                return -1;
            }
        }

        public void DeleteCho(int ogr_fid)
        {
            KetNoiCSDL.LayBang("DELETE FROM cho WHERE ogr_fid = @fid", KetNoiCSDL.P("fid", ogr_fid));
        }
    }
}
