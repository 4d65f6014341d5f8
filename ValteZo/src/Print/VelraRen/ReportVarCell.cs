/*
 * Cell that prints one named report variable, looked up in the ReportVariableValue dictionary of
 * the grid's report action and wrapped in StringFormat. An empty name or a missing key prints
 * nothing, and the cell is read-only.
 */
using ValteZo.Common;

namespace ValteZo.Print.VelraRen
{
    public class ReportVarCell : Cell
    {
        public ReportVarCell(Row row)
            : base(row)
        {
            _CellType = ValteZo.Print.VelraRen.CellType.ReportVar;
        }
        string _VarName;
        [NodeAttrib("VarName", "")]
        [System.ComponentModel.Editor(typeof(SelectReportVarEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(true)]
        public string VarName
        {
            get { return _VarName; }
            set { _VarName = value; }
        }

        protected override string getPrintText()
        {
            if (string.IsNullOrEmpty(_VarName))
            {
                return string.Empty;

            }
            if (ownGrid.BestReportAction.ReportVariableValue.ContainsKey(_VarName))
            {
                // The stored value is inserted through StringFormat; "{0}" leaves it as its
                // ToString text.
                return string.Format(_StringFormat, ownGrid.BestReportAction.ReportVariableValue[_VarName]);
            }
            return string.Empty;
        }

        public override bool ReadOnly
        {
            get { return true; }
        }
    }
}
