/*
 * Holds the first and last row that one printed page covers.
 */
namespace ValteZo.Print.TempletePrint
{
    public class PageInfo
    {
        public int RowFrom;
        public int RowTo;
    }

}
