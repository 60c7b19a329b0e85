using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Npgsql;

namespace Module.DAO
{
    /// <summary>
    /// Kết nối PostgreSQL theo chuỗi kết nối "QLC" trong Web.config. Mọi giá trị truyền vào câu
    /// lệnh đều qua tham số.
    /// </summary>
    internal static class KetNoiCSDL
    {
        /// <summary>
        /// Tham số; null thành DBNull.
        /// </summary>
        public static NpgsqlParameter P(string ten, object giaTri)
        {
            return new NpgsqlParameter(ten, giaTri ?? DBNull.Value);
        }

        public static DataTable LayBang(string sql, params NpgsqlParameter[] thamSo)
        {
            using (var conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["QLC"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(thamSo);
                conn.Open();
                var dt = new DataTable();
                using (var reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
                return dt;
            }
        }

        /// <summary>
        /// Mỗi dòng kết quả thành một đối tượng (Doc).
        /// </summary>
        public static List<T> LayDanhSach<T>(string sql, params NpgsqlParameter[] thamSo) where T : new()
        {
            return LayBang(sql, thamSo).Rows.Cast<DataRow>().Select(Doc<T>).ToList();
        }

        /// <summary>
        /// Giá trị cột đầu của dòng đầu (null khi không có dòng nào).
        /// </summary>
        public static object LayGiaTri(string sql, params NpgsqlParameter[] thamSo)
        {
            DataTable dt = LayBang(sql, thamSo);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        /// <summary>
        /// Tạo đối tượng từ một dòng: mỗi thuộc tính nhận giá trị của cột cùng tên (không phân biệt
        /// hoa thường) nếu có và khác NULL.
        /// </summary>
        public static T Doc<T>(DataRow row) where T : new()
        {
            T obj = new T();
            foreach (var prop in typeof(T).GetProperties())
            {
                if (!row.Table.Columns.Contains(prop.Name) || row[prop.Name] == DBNull.Value || !prop.CanWrite) continue;
                Type kieu = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                prop.SetValue(obj, Convert.ChangeType(row[prop.Name], kieu, System.Globalization.CultureInfo.InvariantCulture), null);
            }
            return obj;
        }
    }
}
