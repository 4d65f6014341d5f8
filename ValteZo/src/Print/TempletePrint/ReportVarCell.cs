/*
 * Prints the value of a named report variable taken from
 * OwnerPrinter.BestReportAction.ReportVariableValue; the name is picked through
 * SelectReportVarEditor. An empty name, or a name missing from the dictionary, prints an empty
 * string. Otherwise the value is either reduced to one date part or passed through TextFormat.
 */
using System;
using System.ComponentModel;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    ///报表参数 
    /// </summary>
    public class ReportVarCell : cell
    {
        public ReportVarCell() : base()
        {
            _ItemType = ShapeItemType.ReportVar;
        }

        #region 属性
        private string _VarName;
        private string _Format;

        [NodeAttrib("VarName", ""), Editor(typeof(SelectReportVarEditor), typeof(System.Drawing.Design.UITypeEditor)), Localizable(true)]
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
            if (OwnerPrinter.BestReportAction.ReportVariableValue.ContainsKey(_VarName))
            {
                if (_Format != null)
                {
                    // 年, 月 and 日 convert the value with Convert.ToDateTime and return the bare
                    // number without TextFormat or padding, so March prints 3. Any other Format,
                    // including the default empty string, is ignored.
                    if (_Format.Equals("年") || _Format.Equals("月") || _Format.Equals("日"))
                    {
                        DateTime dt = Convert.ToDateTime(OwnerPrinter.BestReportAction.ReportVariableValue[_VarName]);
                        if (_Format.Equals("年"))
                        {
                            return dt.Year.ToString();
                        }
                        else if (_Format.Equals("月"))
                        {
                            return dt.Month.ToString();
                        }
                        else if (_Format.Equals("日"))
                        {
                            return dt.Day.ToString();
                        }
                    }
                }
                // The dictionary value is formatted as an object, so TextFormat can carry a format
                // specifier such as {0:N2} that applies to the stored type.
                return string.Format(_TextFormat, OwnerPrinter.BestReportAction.ReportVariableValue[_VarName]);
            }
            else
            {
                return string.Empty;
            }

        }


        [NodeAttrib("Format", "")]
        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
        #endregion
    }
}
