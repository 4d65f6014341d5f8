/*
 * A field name paired with its display title.
 */
namespace ValteZo.Vo
{
    public class FieldItem
    {
        public string field { get; set; }
        public string title { get; set; }
    }
}
