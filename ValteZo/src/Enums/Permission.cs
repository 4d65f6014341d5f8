namespace ValteZo.Enums
{
    /// <summary>
    /// What a navigation tile opens: View opens the list, New a blank edit form.
    /// </summary>
    public enum Permission
    {
        View,
        New
    }
}
