namespace ValteZo.Common
{
    /// <summary>
    /// One system setting of the catalog, by name (e.g. Export_Rows).
    /// </summary>
    public class SystemVariable
    {
        public string variableName { get; set; }
        public string variableValue { get; set; }
    }
}
