namespace ValteZo.Entity
{
    /// <summary>
    /// The licence-expiry notice of the SystemInfo reply: whether to show it, and its text.
    /// </summary>
    public class ExpirtAlert
    {
        public bool show { get; set; }
        public string message { get; set; }
    }
}
