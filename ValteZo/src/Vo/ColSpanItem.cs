namespace ValteZo.Vo
{
    /// <summary>
    /// A grouped header over colSpan columns starting at field.
    /// </summary>
    public class ColSpanItem
    {
        public string field { get; set; }
        public string title { get; set; }
        public int colSpan { get; set; }
    }
}
