/*
 * Titled price row holding unitPrice, discount, tax and taxPrice as non-nullable decimals, each
 * defaulting to zero.
 */
namespace CytaNex.entity.Vo
{
    public class GoodsPriceItem
    {
        public string title { get; set; }
        public decimal unitPrice { get; set; }

        public decimal discount { get; set; }

        public decimal tax { get; set; }

        public decimal taxPrice { get; set; }
    }
}
