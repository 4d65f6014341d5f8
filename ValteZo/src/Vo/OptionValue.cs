namespace ValteZo.Vo
{
    /// <summary>
    /// One choice of a radio box: its caption and value.
    /// </summary>
    public class OptionValue
    {
        public string text { get; set; }
        public object value { get; set; }
    }
}
