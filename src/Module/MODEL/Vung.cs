namespace Module.MODEL
{
    /// <summary>
    /// Huyện hoặc xã trả về cho danh sách chọn địa bàn (Location.asmx).
    /// </summary>
    public class Vung
    {
        public string Code2004 { get; set; }
        public string Name { get; set; }
    }
}
