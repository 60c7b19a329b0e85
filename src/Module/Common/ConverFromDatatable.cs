using System.Data;
using System.Globalization;

namespace Module.Common
{
    /// <summary>
    /// Đọc các ô của một dòng mẫu import (Tool_InportExecl): số rỗng hoặc sai thành null, ô có
    /// đánh dấu thành true, và mỗi nhóm cột đánh dấu thành mã của cột được đánh dấu.
    /// </summary>
    public class ConverFromDatatable
    {
        public double? convertDouble(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (double?)null;
        }

        public int? convertInt(string s)
        {
            int i;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : (int?)null;
        }

        public int convertIntNotNull(string s)
        {
            return convertInt(s) ?? 0;
        }

        public decimal? convertDecimal(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
        }

        /// <summary>
        /// Ô được đánh dấu: có nội dung khác "0", "false" và "không".
        /// </summary>
        public bool convertBool(string s)
        {
            s = (s ?? "").Trim().ToLower();
            return s != "" && s != "0" && s != "false" && s != "không";
        }

        public bool isNotNullAndNumber(string s)
        {
            return convertDouble(s).HasValue;
        }

        /// <summary>
        /// Mã của cột đầu tiên được đánh dấu trong nhóm bắt đầu ở cột cotDau; rỗng khi không cột
        /// nào được đánh dấu.
        /// </summary>
        private string layMa(DataRow row, int cotDau, params string[] ma)
        {
            for (int i = 0; i < ma.Length; i++)
            {
                if (convertBool(row[cotDau + i].ToString())) return ma[i];
            }
            return "";
        }

        public string getKhuVuc(DataRow row) { return layMa(row, 3, "TT", "NT"); }
        public string getHangCho(DataRow row) { return layMa(row, 12, "1", "2", "3", "0"); }
        public string getLoaiHinh(DataRow row) { return layMa(row, 16, "1", "2", "3", "4", "5", "6"); }
        public string getDonViQuanLy(DataRow row) { return layMa(row, 22, "DN", "LHHTX", "HTX", "BQL", "TQL"); }
        public string getTinhChatXayDung(DataRow row) { return layMa(row, 27, "KC", "BKC", "TAM"); }
        public string getThoiGianHoatDong(DataRow row) { return layMa(row, 30, "HN", "P", "D"); }
        public string getPhamViHoatDong(DataRow row) { return layMa(row, 52, "1", "2", "3", "4", "5"); }
        public string getDonViKhaiThac(DataRow row) { return layMa(row, 71, "1", "2", "3", "4", "5", "6"); }
    }
}
