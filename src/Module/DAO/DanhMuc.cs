using System.Collections.Generic;
using System.Linq;
using Module.MODEL;

namespace Module.DAO
{
    /// <summary>
    /// Danh mục mã/tên trong bảng danh_muc; mỗi lớp con đọc các dòng có loai là tên lớp.
    /// </summary>
    public abstract class DanhMuc
    {
        public IEnumerable<Item> GetAll()
        {
            return KetNoiCSDL.LayDanhSach<Item>("SELECT ma AS value, ten AS text FROM danh_muc WHERE loai = @loai ORDER BY thu_tu, ma",
                KetNoiCSDL.P("loai", GetType().Name));
        }
    }

    public class VungKinhTe : DanhMuc
    {
        /// <summary>
        /// Mục có mã value; mã không có trong danh mục cho mục có tên rỗng.
        /// </summary>
        public Item GetByValue(string value)
        {
            return GetAll().FirstOrDefault(p => p.Value == value) ?? new Item { Text = "", Value = value };
        }
    }

    public class KhuVuc : DanhMuc { }
    public class HangCho : DanhMuc { }
    public class LoaiHinhCho : DanhMuc { }
    public class DonViQuanLy : DanhMuc { }
    public class TinhChatXayDung : DanhMuc { }
    public class ThoiGianHoatDong : DanhMuc { }
    public class PhamViHoatDong : DanhMuc { }
    public class DonViKhaiThac : DanhMuc { }
    public class LanhDaoQuanLy : DanhMuc { }
}
