using System.Collections.Generic;
using System.Data;
using System.Linq;
using Module.MODEL;

namespace Module.DAO
{
    public class ProvinceModel
    {
        public IEnumerable<province> GetAll()
        {
            return KetNoiCSDL.LayDanhSach<province>("SELECT code_2004, name_vn FROM province ORDER BY code_2004");
        }

        /// <summary>
        /// Tỉnh theo mã 2004, null khi không có.
        /// </summary>
        public province GetByCode2004(string code2004)
        {
            return KetNoiCSDL.LayDanhSach<province>("SELECT code_2004, name_vn FROM province WHERE code_2004 = @ma", KetNoiCSDL.P("ma", code2004)).FirstOrDefault();
        }
    }

    public class DistrictModel
    {
        /// <summary>
        /// Các huyện của tỉnh có mã 2004 là proId.
        /// </summary>
        public IEnumerable<district> GetByProId(string proId)
        {
            return KetNoiCSDL.LayDanhSach<district>("SELECT code_2004, name_vn FROM district WHERE province_code = @ma ORDER BY code_2004", KetNoiCSDL.P("ma", proId));
        }
    }

    public class CommuneModel
    {
        /// <summary>
        /// Các xã của huyện có mã 2004 là disId.
        /// </summary>
        public IEnumerable<commune> GetByDisId(string disId)
        {
            return KetNoiCSDL.LayDanhSach<commune>("SELECT code_2004, name_vn FROM commune WHERE district_code = @ma ORDER BY code_2004", KetNoiCSDL.P("ma", disId));
        }

        /// <summary>
        /// Mã tỉnh (cột 0) và mã huyện (cột 1) của xã; null khi không có xã này.
        /// </summary>
        public DataTable Get_Code_2004_Pro_Dis_By_Commune(string code2004)
        {
            DataTable dt = KetNoiCSDL.LayBang("SELECT d.province_code, c.district_code FROM commune c JOIN district d ON d.code_2004 = c.district_code WHERE c.code_2004 = @ma",
                KetNoiCSDL.P("ma", code2004));
            return dt.Rows.Count == 0 ? null : dt;
        }
    }

    public class MenuModel
    {
        public IEnumerable<Menus> GetAll()
        {
            return KetNoiCSDL.LayDanhSach<Menus>("SELECT url, menuname FROM menu ORDER BY thu_tu");
        }
    }
}
