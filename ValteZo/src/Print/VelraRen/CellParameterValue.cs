/*
 * Models the parts that make up a VariableCell's content: a base CellParameterValue and four
 * subclasses for literal text, common system values, data fields and report variables. Each part
 * keeps a back-reference to its owning VariableCell and sits in that cell's Vars list.
 * getValue(cell) yields print-time text, and ToString yields a design-time placeholder. Setting
 * ParameterType to a new value swaps the part for a new instance of the matching subclass, built
 * by getParameterValue, at the same index in the owner's list. Most parts pass their result
 * through their own StringFormat, whose default "{0}" leaves the value as it is.
 */
using ValteZo.Common;
using System;
using ValteZo.Print.TempletePrint;

namespace ValteZo.Print.VelraRen
{
    public class CellParameterValue
    {

        /// <summary>
        /// Owning cell; the parameterless constructor leaves it null. The ParameterType setter
        /// dereferences it, so it must be set before a new type is assigned.
        /// </summary>
        protected VariableCell OwnVariableCell;

        public VariableCell ownCell
        {
            get { return OwnVariableCell; }
        }

        protected CellParameterType _ParameterType;

        /// <summary>
        /// Composite format applied around the produced value; "{0}" passes it through, while
        /// "No.{0}" turns "12" into "No.12".
        /// </summary>
        protected string _StringFormat="{0}";

        public CellParameterValue() { }
        public CellParameterValue(VariableCell ownCell)
        {
            OwnVariableCell = ownCell;
        }
        

        /// <summary>
        /// 单元格类型
        /// </summary>
        [NodeAttrib("ParameterType", CellParameterType.Text)]
        public CellParameterType ParameterType
        {
            get { return _ParameterType; }
            // Assigning a different type does not change this object's class. It builds a new
            // subclass instance for the same owner and puts it in this object's slot in
            // OwnVariableCell.Vars, so a reference the caller still holds is no longer in the
            // list. The new instance starts from its own defaults, and this object's Text,
            // StringFormat and other settings are not copied. This object must be in Vars: IndexOf
            // returns -1 otherwise, and the list indexer then throws.
            set
            {
                if (!value.Equals(_ParameterType))
                {
                    CellParameterValue value1 = getParameterValue(value);
                    OwnVariableCell.Vars[OwnVariableCell.Vars.IndexOf(this)] = value1;

                    // This updates the old instance, which is now out of the list; the replacement
                    // already got its type from its own constructor.
                    _ParameterType = value;
                }


            }
        }

        [NodeAttrib("StringFormat", "{0}")]
        public string StringFormat
        {
            get { return _StringFormat; }
            set
            {
                _StringFormat = value;
            }
        }


        /// <summary>
        /// Factory that maps a type to its subclass and shares this part's owner; Text, and any
        /// value without a case, fall to CellTextVar.
        /// </summary>
        public CellParameterValue getParameterValue(CellParameterType type)
        {
            switch (type)
            {
                case CellParameterType.CommonVar:
                    return new CellCommonVar(OwnVariableCell);
                case CellParameterType.Field:
                    return new CellFieldVar(OwnVariableCell);
                case CellParameterType.ReportVar:
                    return new CellReportVar(OwnVariableCell);
                default:
                    return new CellTextVar(OwnVariableCell);

            }
        }


        /// <summary>
        /// 虚函数，需要子类重写
        /// </summary>
        /// <returns></returns>
        public virtual string getValue(Cell cell)
        {
            // A base part renders as empty text; subclasses read their value from the cell passed
            // in.
            return "";
        }
    }
    /// <summary>
    /// 表示文本
    /// </summary>
    public class CellTextVar : CellParameterValue
    {

        /// <summary>
        /// Literal content; ValueFun 大写金额 makes both getValue and ToString pass numeric text
        /// through CommonUtils.convRMB.
        /// </summary>
        string _Text = "";
        ValueFun _ValueFun;

        public CellTextVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.Text;
        }
        [NodeAttrib("Text", "")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }


        /// <summary>
        /// 判断是否转大写
        /// </summary>
        [NodeAttrib("ValueFun", ValueFun.无定义)]
        public ValueFun ValueFun
        {
            get { return _ValueFun; }
            set { _ValueFun = value; }
        }

        /// <summary>
        /// Unlike ToString, this returns the text without applying StringFormat. The conversion
        /// runs only when the raw text is numeric; otherwise the text comes back unchanged.
        /// </summary>
        public override string getValue(Cell cell)
        {
            if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(_Text))
            {
                return CommonUtils.convRMB(_Text);
            }
            return _Text;

        }

        public override string ToString()
        {
            // Formats first, then tests the formatted result rather than the raw text before
            // converting.
            string value = string.Format(_StringFormat, this._Text);
            if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(value))
            {
                value = CommonUtils.convRMB(value);
            }
            return value;


        }

    }
    public class CellCommonVar : CellParameterValue
    {

        CommonVarType _VarType;

        public CellCommonVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.CommonVar;
        }


        [NodeAttrib("CommonVarType", CommonVarType.日期)]
        public CommonVarType VarType
        {
            get { return _VarType; }
            set
            {
                _VarType = value;
            }
        }


        /// <summary>
        /// Resolves the chosen value at print time. Date and time forms come from
        /// SysGlobal.loginTime, so they show the login moment, not the print moment. Page number
        /// and page total read the grid's paging state and show "X" while Pages is null, so the
        /// design view can render without pagination. Values with no case here, such as 分页标识, leave
        /// an empty string.
        /// </summary>
        public override string getValue(Cell cell)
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
                        if (cell.ownGrid.Pages == null)
                        {
                            varstr = "X";
                        }
                        else
                        {
                            varstr = cell.ownGrid.CurrentPage.ToString();
                        }
                        break;
                    }
                case CommonVarType.总页数:
                    {
                        if (cell.ownGrid.Pages == null)
                        {
                            varstr = "X";
                        }
                        else
                        {
                            varstr = cell.ownGrid.Pages.Count.ToString();
                        }
                        break;
                    }
                case CommonVarType.当前用户:
                    {
                        varstr = SysGlobal.User.name;
                        break;
                    }
                case CommonVarType.公司名称:
                    {
                        // Company details come from the company object of the grid's report
                        // action, which must be set for these cases.
                        varstr = cell.ownGrid.BestReportAction.company.Company;
                        break;
                    }
                case CommonVarType.公司电话:
                    {
                        varstr = cell.ownGrid.BestReportAction.company.Tel;
                        break;
                    }
                case CommonVarType.公司传真:
                    {
                        varstr = cell.ownGrid.BestReportAction.company.Fax;
                        break;
                    }
                case CommonVarType.公司地址:
                    {
                        varstr = cell.ownGrid.BestReportAction.company.Address;
                        break;
                    }
                case CommonVarType.公司简介:
                    {
                        varstr = cell.ownGrid.BestReportAction.company.CompanyDesc;
                        break;
                    }
            }
            // The result, even an empty one, is wrapped in StringFormat.
            return string.Format(this._StringFormat, varstr);
        }

        public override string ToString()
        {
            // Design-time placeholder: the enum name in braces, e.g. 日期 with "{0}" shows "{日期}".
            return string.Format(_StringFormat, "{" + this._VarType.ToString() + "}");
        }
    }
    /// <summary>
    /// 表示字段
    /// </summary>
    public class CellFieldVar : CellParameterValue
    {
        string _FieldName = "";
        /// <summary>
        /// 无定义 means read the row value; any other value asks the grid for an aggregate through
        /// getTotal.
        /// </summary>
        FunType _FunType;
        /// <summary>
        /// When set, an aggregate computed without a data row is spelled out by convRMB instead of
        /// being number-formatted.
        /// </summary>
        bool _IsCNUCase;

        public CellFieldVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.Field;
        }

        [NodeAttrib("FieldName", "")]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        [NodeAttrib("FunType", FunType.无定义)]
        public FunType FunType
        {
            get { return _FunType; }
            set
            {
                _FunType = value;

            }
        }
        [NodeAttrib("IsCNUCase", false)]
        public bool IsCNUCase
        {
            get { return _IsCNUCase; }
            set
            {
                _IsCNUCase = value;
            }
        }

        string _DisplayFormat = "";
        [System.ComponentModel.Editor(typeof(PropertyCustomUIList), typeof(System.Drawing.Design.UITypeEditor))]
        [NodeAttrib("DisplayFormat", "")]
        public string DisplayFormat
        {

            get
            {
                // Each read reloads the shared static choice list used by PropertyCustomUIList, so
                // the dropdown offers these format keys while this property is edited.
                PropertyCustomUIList.ListArray = new object[] { "Date", "Int", "NumDigit1", "NumDigit2", "NumDigit3", "NumUnitPrice", "NumQty", "NumAmount", "NumOther" };

                return _DisplayFormat;
            }
            set { _DisplayFormat = value; }
        }
        public override string getValue(Cell cell)
        {
            #region
            // This local starts empty, so the check below always resolves the format from
            // DisplayFormat through DataFormat.GetFormat.
            string format = string.Empty;

            if (string.IsNullOrEmpty(format))
            {
                format = DataFormat.GetFormat(_DisplayFormat);
            }

            // Without a data row only an aggregate can be shown, so 无定义 yields null. Otherwise the
            // grid total for this row type and field is formatted with the resolved format, or
            // spelled out by convRMB when IsCNUCase is set.
            if (cell.dataRow == null)
            {
                if (this._FunType.Equals(FunType.无定义)) { return null; }
                decimal amount = cell.ownGrid.getTotal(cell.ownRow.RowType, _FieldName, this._FunType, format);//反填数据
                string Text = amount.ToString(format);

                if (this.IsCNUCase)
                {
                    Text = CommonUtils.convRMB(amount);
                }
                return string.Format(this._StringFormat, Text);
            }
            else
            {
                // With a row, 无定义 reads the field from the owning cell's current row as raw
                // ToString text. An aggregate is inserted through StringFormat directly, so
                // neither the display format nor IsCNUCase applies to it.
                if (_FunType.Equals(FunType.无定义)) { return string.Format(this._StringFormat, ownCell.dataRow[_FieldName].ToString()); }
                decimal total = cell.ownGrid.getTotal(cell.ownRow.RowType, this._FieldName, _FunType, format);//反填数据
                return string.Format(this._StringFormat, total);
            }
            #endregion

        }

        public override string ToString()
        {
            // Design-time placeholder; the field name itself is not shown.
            return string.Format(_StringFormat, "[字段]");
        }
    }
    /// <summary>
    /// 表示报表变量
    /// </summary>
    public class CellReportVar : CellParameterValue
    {
        string _Text = "";
        /// <summary>
        /// Key into the report's ReportVariableValue dictionary; _Text is only the caption that
        /// ToString shows.
        /// </summary>
        string _VarName;
        ValueFun _ValueFun;
        public CellReportVar(VariableCell ownCell) : base(ownCell) { _ParameterType = CellParameterType.ReportVar; }

        [NodeAttrib("Text", "")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        [NodeAttrib("VarName", "")]
        [System.ComponentModel.Editor(typeof(SelectReportVarEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(true)]
        public string VarName
        {
            get { return _VarName; }
            set { _VarName = value; }
        }



        /// <summary>
        /// 判断是否转大写
        /// </summary>
        [NodeAttrib("ValueFun", ValueFun.无定义)]
        public ValueFun ValueFun
        {
            get { return _ValueFun; }
            set { _ValueFun = value; }
        }


        /// <summary>
        /// An empty name, or a key missing from the dictionary, gives an empty string with no
        /// StringFormat. A found value is formatted first, then converted by convRMB when 大写金额 is
        /// chosen and the formatted text is numeric.
        /// </summary>
        public override string getValue(Cell cell)
        {
            if (string.IsNullOrEmpty(_VarName))
            {
                return string.Empty;

            }
            if (cell.ownGrid.BestReportAction.ReportVariableValue.ContainsKey(this._VarName))
            {
                string strfor = string.Format(_StringFormat, cell.ownGrid.BestReportAction.ReportVariableValue[this._VarName]);
                if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(strfor))
                {
                    strfor = CommonUtils.convRMB(strfor);
                }
                return strfor;

            }
            return string.Empty;


        }

        public override string ToString()
        {

            // Shows the caption, not the variable name, in braces; with "{0}" and caption "Total"
            // it gives "{Total}".
            return string.Format(_StringFormat, "{" + this._Text + "}");
        }

    }


}
