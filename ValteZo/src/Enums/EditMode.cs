namespace ValteZo.Enums
{
    /// <summary>
    /// Whether an edit service saves through Form/insert (Insert) or Form/update (Update).
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    public enum EditMode
    {
        Add = Insert,
        add = Insert,
        Append = Insert,
        EDIT_CREATE = Insert,
        EDIT_MODE_INSERT = Insert,
        新增 = Insert,
        Insert = 0,
        Modify = Update,
        modify = Update,
        Update = 1,
        Edit = Update,
        MODIFY_MODE = Update,
        EDIT_MODE_UPDATE = Update
    }
}
