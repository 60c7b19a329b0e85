namespace Module.MODEL
{
    /// <summary>
    /// Một mục của danh mục: Text hiển thị, Value là mã lưu trong DB.
    /// </summary>
    public class Item
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
