/*
 * Standalone cell that prints one common system value chosen by VarType, such as the login date,
 * the paging state, the current user or company details. It works like CellCommonVar but reads its
 * own grid and adds the combined 分页标识 text. It reads paging data without a null check on Pages.
 * The cell is read-only, and its design-time text is the enum name.
 */
using ValteZo.Common;

namespace ValteZo.Print.VelraRen
{
    public class CommonVarCell : Cell
    {
        public CommonVarCell(Row row)
            : base(row)
        {
            _CellType = ValteZo.Print.VelraRen.CellType.CommonVar;
        }

        CommonVarType _VarType;
        [NodeAttrib("CommonVarType", CommonVarType.日期)]
        public CommonVarType VarType
        {
            get { return _VarType; }
            set
            {
                _VarType = value;
                // Keeps the displayed text in step with the choice, so choosing 总页数 shows "总页数" in
                // the designer.
                _Text = value.ToString();
            }
        }


        protected override string getPrintText()
        {
            string varstr = "";
            switch (_VarType)
            {
                case CommonVarType.日期:
                    {
                        varstr = SysGlobal.loginTime.ToString("yyyy-MM-dd");
                        break;
                    }
                case CommonVarType.时间:
                    {
                        varstr = SysGlobal.loginTime.ToString("HH:mm");
                        break;
                    }
                case CommonVarType.日期时间:
                    {
                        varstr = SysGlobal.loginTime.ToString("yyyy-MM-dd HH:mm");
                        break;
                    }
                case CommonVarType.页码:
                    {
                        // Precondition: pagination must already have run, because there is no
                        // fallback here when ownGrid.Pages is null.
                        varstr = ownGrid.CurrentPage.ToString();
                        break;
                    }
                case CommonVarType.总页数:
                    {
                        varstr = ownGrid.Pages.Count.ToString();
                        break;
                    }
                case CommonVarType.分页标识:
                    {
                        // Page 2 of 5 renders as "第2页/共5页".
                        varstr = string.Format("第{0}页/共{1}页", ownGrid.CurrentPage.ToString(), ownGrid.Pages.Count.ToString());
                        break;
                    }
                case CommonVarType.当前用户:
                    {
                        varstr = SysGlobal.User.name;
                        break;
                    }
                case CommonVarType.公司名称:
                    {
                        varstr = ownGrid.BestReportAction.company.Company;
                        break;
                    }
                case CommonVarType.公司电话:
                    {
                        varstr = ownGrid.BestReportAction.company.Tel;
                        break;
                    }
                case CommonVarType.公司传真:
                    {
                        varstr = ownGrid.BestReportAction.company.Fax;
                        break;
                    }
                case CommonVarType.公司地址:
                    {
                        varstr = ownGrid.BestReportAction.company.Address;
                        break;
                    }
                case CommonVarType.公司简介:
                    {
                        varstr = ownGrid.BestReportAction.company.CompanyDesc;
                        break;
                    }
            }
            // Any case not listed leaves varstr empty, and that empty text is still wrapped in
            // StringFormat.
            return string.Format(this._StringFormat, varstr);
        }

        /// <summary>
        /// Marked read-only for the property grid because VarType drives the text.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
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

        public override bool ReadOnly
        {
            get { return true; }
        }
    }
}
