namespace ValteZo.Enums
{
    /// <summary>
    /// Whether an edit service saves through Form/insert (Insert) or Form/update (Update).
    /// </summary>
    public enum EditMode
    {
        Insert = 0,
        Update = 1
    }
}
