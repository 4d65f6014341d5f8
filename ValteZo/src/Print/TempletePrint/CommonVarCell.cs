/*
 * Produces the printed text for a cell bound to a built-in value: the login date and time, page
 * numbering, the current user or company details. Setting VarType also stores the enum name as the
 * cell's text. That text is what the designer shows, and it keeps the base DrawText from skipping
 * the cell. In preview and print, DrawText calls getPrintText, which picks the source by VarType
 * and wraps the result in TextFormat.
 */
using System.ComponentModel;
using ValteZo.Common;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// 常用变量类(日期，时间，页码等)
    /// </summary>
    public class CommonVarCell : cell
    {
        public CommonVarCell() : base()
        {
            _ItemType = ShapeItemType.CommonVar;
        }

        private CommonVarType _VarType;
        [NodeAttrib("CommonVarType", CommonVarType.日期)]
        public CommonVarType VarType
        {
            get { return _VarType; }
            // Writing _Text here, and not only _VarType, makes the design-time label follow the
            // chosen variable. It also means Text is never empty once a type is set, so printing
            // reaches getPrintText.
            set
            {
                _VarType = value;
                _Text = value.ToString();
            }
        }

        protected override string getPrintText()
        {
            string s = "";
            // The date and time cases read SysGlobal.loginTime rather than DateTime.Now, so
            // repeated draws give the same value while loginTime is unchanged. The page cases read
            // OwnerPrinter at the moment of drawing, so they depend on CurrentPage being set for
            // the page being drawn. A VarType outside the listed cases leaves s empty.
            switch (_VarType)
            {
                case CommonVarType.日期:
                    s = SysGlobal.loginTime.ToString("yyyy-MM-dd");
                    break;
                case CommonVarType.时间:
                    s = SysGlobal.loginTime.ToString("HH:mm");
                    break;
                case CommonVarType.日期时间:
                    s = SysGlobal.loginTime.ToString("yyyy-MM-dd HH:mm");
                    break;
                case CommonVarType.页码:
                    s = OwnerPrinter.CurrentPage.ToString();
                    break;
                case CommonVarType.总页数:
                    s = OwnerPrinter.Pages.Count.ToString();
                    break;
                case CommonVarType.分页标识:
                    // With CurrentPage 2 and 5 pages, this gives 第2页/共5页 before TextFormat is
                    // applied.
                    s = string.Format("第{0}页/共{1}页", OwnerPrinter.CurrentPage.ToString(), OwnerPrinter.Pages.Count.ToString());
                    break;
                case CommonVarType.当前用户:
                    s = SysGlobal.User.name;
                    break;
                case CommonVarType.公司名称:
                    s = OwnerPrinter.BestReportAction.company.Company;
                    break;
                case CommonVarType.公司电话:
                    s = OwnerPrinter.BestReportAction.company.Tel;
                    break;
                case CommonVarType.公司传真:
                    s = OwnerPrinter.BestReportAction.company.Fax;
                    break;
                case CommonVarType.公司地址:
                    s = OwnerPrinter.BestReportAction.company.Address;
                    break;
                case CommonVarType.公司简介:
                    s = OwnerPrinter.BestReportAction.company.CompanyDesc;
                    break;
            }
            // TextFormat must contain a {0} placeholder for the value to appear; the default {0}
            // returns s unchanged.
            return string.Format(_TextFormat, s);
        }

        /// <summary>
        /// ReadOnly(true) only makes the property grid show Text as read only. It is still writable
        /// from code, and VarType's setter writes _Text directly.
        /// </summary>
        [ReadOnly(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
