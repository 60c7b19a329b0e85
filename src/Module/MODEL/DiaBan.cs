namespace Module.MODEL
{
    /// <summary>
    /// Tỉnh/thành phố, mã theo danh mục 2004.
    /// </summary>
    public class province
    {
        public string code_2004 { get; set; }
        public string name_vn { get; set; }
    }

    /// <summary>
    /// Quận/huyện, mã theo danh mục 2004.
    /// </summary>
    public class district
    {
        public string code_2004 { get; set; }
        public string name_vn { get; set; }
    }

    /// <summary>
    /// Phường/xã, mã theo danh mục 2004.
    /// </summary>
    public class commune
    {
        public string code_2004 { get; set; }
        public string name_vn { get; set; }
    }
}
