namespace ValteZo.Vo
{
    /// <summary>
    /// Value of a date-range filter: the preset (a DateRange name) and the dates, "yyyy-MM-dd".
    /// </summary>
    public class DateRangItem
    {
        public string value { get; set; }
        public string dateFrom { get; set; }
        public string dateTo { get; set; }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(dateFrom) && string.IsNullOrEmpty(dateTo))
            {
                return value;
            }
            return dateFrom + " 至 " + dateTo;
        }
    }
}
