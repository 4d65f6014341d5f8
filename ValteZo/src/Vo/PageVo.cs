namespace ValteZo.Vo
{
    /// <summary>
    /// The paging part of a list request: page number, page size and "field asc|desc".
    /// </summary>
    public class PageVo
    {
        public int pageNo { get; set; }
        public int pageSize { get; set; }
        public string orderBy { get; set; }

        public static PageVo init()
        {
            return init(50);
        }

        public static PageVo init(int pageSize)
        {
            return page(1, pageSize);
        }

        public static PageVo page(int pageNo, int pageSize)
        {
            return new PageVo() { pageNo = pageNo, pageSize = pageSize };
        }
    }
}
