namespace Module.MODEL
{
    /// <summary>
    /// Một mục của menu chính; Url bắt đầu bằng "/" và chưa có AliasUrl.
    /// </summary>
    public class Menus
    {
        public string Url { get; set; }
        public string MenuName { get; set; }
    }
}
