using System.Collections.Generic;
using System.Xml;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// Carries a print template (ReportNode) and the data to print with it to the designers and
    /// the printers.
    /// </summary>
    public interface IBestReportAction
    {
        XmlNode ReportNode { get; set; }

        void Save();

        bool HasChanged { get; set; }

        List<BestReportSource> ReportSource { get; set; }

        BestReportSource getDetailSource();

        Dictionary<string, string> ReportVariableValue { get; set; }

        Dictionary<string, string> ReportVariableName { get; set; }

        CompanyInfo company { get; set; }

        bool AllowPrint { get; set; }
    }
}
