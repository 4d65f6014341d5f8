namespace ValteZo.Common
{
    /// <summary>
    /// Value kind of a column of an Excel import (ImportField.type).
    /// </summary>
    public enum IpFieldType
    {
        String,
        Number,
        Date,
        Boolean
    }
}
