namespace ValteZo.Enums
{
    /// <summary>
    /// UI font size kept in profiledata.json as LayoutSize.
    /// </summary>
    public enum LayoutSize
    {
        Normal,
        Large
    }
}
