namespace ValteZo.Enums
{
    /// <summary>
    /// Presets of a date-range filter; the name is the value sent (DateRangItem.value).
    /// </summary>
    public enum DateRange
    {
        All,
        Today,
        Yesterday,
        ThisWeek,
        LastMonth,
        ThisMonth,
        LastDay7,
        LastDay30,
        LastDay60,
        LastDay90,
        LastHalfYear,
        LastYear,
        Custom
    }
}
