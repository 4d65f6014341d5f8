namespace ValteZo.Enums
{
    /// <summary>
    /// Layout of a navigation page; Center is the default container.
    /// </summary>
    public enum NavType
    {
        Center,
        CenterRight,
        CenterBorder
    }
}
