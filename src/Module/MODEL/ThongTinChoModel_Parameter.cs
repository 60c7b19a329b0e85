namespace Module.MODEL
{
    /// <summary>
    /// Điều kiện của báo cáo tổng hợp chợ theo năm (QueryData.aspx). Mã rỗng hoặc null là không lọc.
    /// </summary>
    public class ThongTinChoModel_Parameter
    {
        public int nam_set { get; set; }
        public string Khu_Vuc_Kinh_Te { get; set; }
        public string Cho_Tinh { get; set; }
        public string Cho_Huyen { get; set; }
        public string Cho_Xa { get; set; }
        public string Cho_Hang { get; set; }
        public string LoaiHinh { get; set; }
        public string ThoiGianHd { get; set; }
        public string PhamViHd { get; set; }
        public string DonViQl { get; set; }
        public string QuyDinhVSATTP { get; set; }
        public DisableColumm disableColumm { get; set; }
    }
}
