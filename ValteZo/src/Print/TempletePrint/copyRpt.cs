/*
 * Builds printable text cells for a report template from an ordered list of parameter values. Each
 * value is literal text, a login-time or page or company variable, a data-row field or aggregate,
 * or a named report variable. The list is saved as one XML child per value, and on load a
 * ParameterType attribute picks the subclass. Context-menu items place new cells, lines and
 * variable cells on a TblPrinter at a stored point, or remove a shape. TblPrintSetting supplies
 * margins and draw mode. TempleteReport holds the data sources, report variable values and company
 * details that the variable values read when printing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Data.SqlClient;
using ValteZo.Common;
using ValteZo.Print.VelraRen;
using System.Text;

namespace ValteZo.Print.TempletePrint
{
    //自定义文本
    public class VariableCell : cell
    {
        /// <summary>
        /// Ordered parts of the cell's text; both the printed and the design-time text concatenate
        /// them in list order, and each part keeps a back-reference to this cell.
        /// </summary>
        private List<CellParameterValue> _Vars = new List<CellParameterValue>();

        [Editor(typeof(ValteZo.Print.VelraRen.SelectCellValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        public List<CellParameterValue> Vars
        {
            get { return _Vars; }
            set
            {
                _Vars = value;
            }
        }

        /// <summary>
        /// Rebuilds Vars from the node. Clearing first means loading twice replaces the parts
        /// instead of appending duplicates. Every child node is read whatever its element name, one
        /// part per child.
        /// </summary>
        public override void SetByXmlNode(XmlNode node)
        {
            Vars.Clear();
            XmlNodeActionHelp.WriteClassForNode(this, node);
            foreach (XmlNode ChildNode in node.ChildNodes)
            {
                // Each child starts as plain text and is swapped for the right subclass below.
                // Because it is built with this cell as owner, the swapped instance shares the
                // same owner.
                CellParameterValue cpv = new CellTextVar(this);
                if (ChildNode.Attributes["ParameterType"] != null)
                {
                    // Enum.Parse throws ArgumentException if the attribute holds a name that is
                    // not a CellParameterType member, which aborts the whole load.
                    CellParameterType cpType = (CellParameterType)Enum.Parse(typeof(CellParameterType), ChildNode.Attributes["ParameterType"].Value);
                    cpv = cpv.getParameterValue(cpType);
                }
                // Attributes are applied only after the subclass is chosen, because properties
                // such as FieldName or VarName are declared only on their subclasses.
                XmlNodeActionHelp.WriteClassForNode(cpv, ChildNode);

                Vars.Add(cpv);
            }
        }
        /// <summary>
        /// Writes the base cell node, then one "Item" child per part in list order, which
        /// SetByXmlNode reads back in the same order.
        /// </summary>
        public override XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode n = base.ToXmlNode(doc);
            foreach (CellParameterValue cpv in Vars)
            {
                n.AppendChild(XmlNodeActionHelp.WriteNodeForClass("Item", cpv, doc));
            }
            return n;
        }

        /// <summary>
        /// Printed text: each part's runtime value is appended, then the combined string fills {0}
        /// of _TextFormat. For example, a text part "Total: " and a field part giving "12.50" yield
        /// "Total: 12.50" under the format "{0}".
        /// </summary>
        protected override string getPrintText()
        {
            StringBuilder Value = new StringBuilder();
            foreach (CellParameterValue cpv in Vars)
            {
                Value.Append(cpv.getValue(this));
            }
            return string.Format(_TextFormat, Value.ToString());            
        }
        /// <summary>
        /// Read-only in the property grid because the value is derived from Vars; assigning it only
        /// resets the base text to empty and leaves the parts unchanged.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public override string Text
        {           
            get
            {
                // Design-time preview uses each part's ToString, so variables show as placeholders
                // such as "{日期}" or "[字段]" instead of live values.
                StringBuilder Value = new StringBuilder();
                foreach (CellParameterValue cpv in Vars)
                {
                    Value.Append(cpv.ToString());
                }
                return string.Format(_TextFormat, Value.ToString());                
            }
            set
            {
                base.Text = "";
            }
        }
    }
    #region 参数
    //参数值
    public class CellParameterValue
    {
        /// <summary>
        /// Set only by the owner-taking constructor; with the parameterless constructor it stays
        /// null and ParameterType changes will throw.
        /// </summary>
        protected VariableCell OwnVariableCell;
        public VariableCell ownCell
        {
            get
            {
                return OwnVariableCell;
            }
        }
        public CellParameterValue()
        {
        }
        public CellParameterValue(VariableCell ownCell)
        {
            OwnVariableCell = ownCell;
        }
                
        protected CellParameterType _ParameterType;//参数类型
        ///<summary>
        ///参数类型
        ///</summary>
        [NodeAttrib("ParameterType", CellParameterType.Text)]
        public CellParameterType ParameterType
        {
            get { return _ParameterType; }
            set
            {
                // Changing the type does not mutate this object. It builds a fresh part of the new
                // subclass and replaces this one at its position in the owner's Vars, so later
                // edits must target the list entry. If this part is no longer in the list, IndexOf
                // returns -1 and the indexer throws.
                if (!value.Equals(_ParameterType))
                {
                    CellParameterValue CellParameterValue = getParameterValue(value);
                    OwnVariableCell.Vars[OwnVariableCell.Vars.IndexOf(this)] = CellParameterValue;
                    _ParameterType = value;
                }
            }
        }
        /// <summary>
        /// Applied with string.Format and the part's value as argument 0, so it must contain valid
        /// format items; an unmatched brace throws FormatException.
        /// </summary>
        protected string _StringFormat = "{0}";//显示格式
        ///<summary>
        ///显示格式
        ///</summary>
        [NodeAttrib("StringFormat", "{0}")]
        public string StringFormat
        {
            get { return _StringFormat; }
            set 
            {
                
                _StringFormat = value; }
        }

        /// <summary>
        /// Factory used both when loading XML and when the type is changed; any type not listed,
        /// including Text, yields a CellTextVar. The new part has default property values and the
        /// same owner.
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
        /// 返回值
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public virtual string getValue(cell cell)
        {
            return "";
        }
    }

    //文本
    public class CellTextVar : CellParameterValue
    {
        public CellTextVar(VariableCell ownCell)
            : base(ownCell)
        {
            // The constructor records its own type so that ParameterType and the saved attribute
            // match the subclass.
            _ParameterType = CellParameterType.Text;
        }
        private ValueFun _ValueFun;
        ///<summary>
        ///取值函数
        ///</summary>
        [NodeAttrib("ValueFun", ValueFun.无定义)]
        public ValueFun ValueFun
        {
            get { return _ValueFun; }
            set { _ValueFun = value; }
        }
        private string _Text = "";
        ///<summary>
        ///文本
        ///</summary>
        [NodeAttrib("Text", "")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// Runtime value ignores StringFormat. A numeric text with the 大写金额 function is converted
        /// by convRMB; anything else is returned unchanged.
        /// </summary>
        public override string getValue(cell cell)
        {
            if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(_Text))
            {
                return CommonUtils.convRMB(_Text);
            }
            else
            {
                return _Text;
            }
        }

        /// <summary>
        /// Unlike getValue, the preview applies StringFormat first and then tests the formatted
        /// string for the amount conversion, so preview and print can differ when the format adds
        /// characters.
        /// </summary>
        public override string ToString()
        {
            string str = string.Format(_StringFormat, _Text);
            if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(str))
            {
                str = CommonUtils.convRMB(str);
            }
            return str;
        }
    }
    //公共变量
    public class CellCommonVar : CellParameterValue
    {
        public CellCommonVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.CommonVar;
        }
        private CommonVarType _VarType;
        ///<summary>
        ///公共变量
        ///</summary>
        [NodeAttrib("CommonVarType", CommonVarType.日期)]
        public CommonVarType VarType
        {
            get { return _VarType; }
            set { _VarType = value; }
        }
        /// <summary>
        /// Date and time variants format SysGlobal.loginTime, so they show the login moment rather
        /// than the moment of printing. A VarType not handled here leaves the value empty before
        /// formatting.
        /// </summary>
        public override string getValue(cell cell)
        {
            string value = "";
            switch (_VarType)
            {
                case CommonVarType.日期:
                    value = SysGlobal.loginTime.ToString("yyyy-MM-dd");
                    break;
                case CommonVarType.时间:
                    value = SysGlobal.loginTime.ToString("HH:mm");
                    break;
                case CommonVarType.日期时间:
                    value = SysGlobal.loginTime.ToString("yyyy-MM-dd HH:mm");
                    break;
                // Pages is null before pagination, so page variables print "X" in that state.
                // Otherwise, with StringFormat "第{0}页" and CurrentPage 3, the result is "第3页".
                case CommonVarType.页码:
                    if (cell.OwnerPrinter.Pages == null)
                    {
                        value = "X";
                    }
                    else
                    {
                        value = cell.OwnerPrinter.CurrentPage.ToString();
                    }
                    break;
                case CommonVarType.总页数:
                    if (cell.OwnerPrinter.Pages == null)
                    {
                        value = "X";
                    }
                    else
                    {
                        value = cell.OwnerPrinter.Pages.Count.ToString();
                    }
                    break;
                case CommonVarType.当前用户:
                    value = SysGlobal.User.name;
                    break;
                case CommonVarType.公司名称:
                    // The company cases dereference BestReportAction.company, which TempleteReport
                    // leaves null until it is assigned.
                    value = cell.OwnerPrinter.BestReportAction.company.Company;
                    break;
                case CommonVarType.公司电话:
                    value = cell.OwnerPrinter.BestReportAction.company.Tel;
                    break;
                case CommonVarType.公司传真:
                    value = cell.OwnerPrinter.BestReportAction.company.Fax;
                    break;
                case CommonVarType.公司地址:
                    value = cell.OwnerPrinter.BestReportAction.company.Address;
                    break;
                case CommonVarType.公司简介:
                    value = cell.OwnerPrinter.BestReportAction.company.CompanyDesc;
                    break;
            }
            return string.Format(_StringFormat, value);
        }

        public override string ToString()
        {
            // The enum name is wrapped in braces and passed as an argument, not as part of the
            // format, so the braces appear literally, for example "{日期}".
            return string.Format(_StringFormat, "{" + _VarType.ToString() + "}");
        }
    }
    //字段
    public class CellFieldVar : CellParameterValue
    {
        public CellFieldVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.Field;
        }
        private string _FieldName = "";
        ///<summary>
        ///字段名称
        ///</summary>
        [NodeAttrib("FieldName", "")]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        private FunType _FunType;
        ///<summary>
        ///取值类型
        ///</summary>
        [NodeAttrib("FunType", FunType.无定义)]
        public FunType FunType
        {
            get { return _FunType; }
            set { _FunType = value; }
        }
        private FunRange _FunRange = FunRange.所有;
        ///<summary>
        ///统计范围
        ///</summary>
        [NodeAttrib("FunRange", FunRange.所有)]
        public FunRange FunRange
        {
            get { return _FunRange; }
            set { _FunRange = value; }
        }

        private string _DisplayFormat = "";
        /// <summary>
        /// 显示格式
        /// </summary>
        [Editor(typeof(ValteZo.Print.TempletePrint.PropertyCustomUIList), typeof(System.Drawing.Design.UITypeEditor))]
        [NodeAttrib("DisplayFormat", "")]
        public string DisplayFormat
        {
            get
            {
                // Reading the property refreshes the shared static list that the
                // PropertyCustomUIList editor offers. Because it is static, every open field part
                // sees the same choices.
                ValteZo.Print.TempletePrint.PropertyCustomUIList.ListArray = new object[] { "Date", "Int", "NumDigit1", "NumDigit2", "NumDigit3", "NumUnitPrice", "NumQty", "NumAmount", "NumOther" };
                return _DisplayFormat;
            }
            set { _DisplayFormat = value; }
        }

        /// <summary>
        /// The cell passed in must be a FieldCell, or the cast below throws InvalidCastException.
        /// DisplayFormat is mapped through DataFormat.GetFormat and handed to getTotal for
        /// aggregation.
        /// </summary>
        public override string getValue(cell cell)
        {
            string fmt = string.Empty;
            if (string.IsNullOrEmpty(fmt))
            {
                fmt = DataFormat.GetFormat(this._DisplayFormat);
            }
            // The local bool shadows the property name: true when the range is 所有, otherwise
            // false. It is passed to getTotal as the range flag.
            bool FunRange = false;
            if (this.FunRange == ValteZo.Print.TempletePrint.FunRange.所有)
            {
                FunRange = true;
            }
            DataRow row = ((ValteZo.Print.TempletePrint.FieldCell)cell).dataRow;
            // A null dataRow means the cell is not bound to a detail row. There only an aggregate
            // makes sense, so an undefined FunType yields null, which appends nothing to the cell
            // text.
            if (row == null)//明细行
            {
                if(_FunType.Equals(FunType.无定义))
                {
                    return null;
                }
                // The unboxing cast requires getTotal to return a boxed decimal; any other boxed
                // numeric type throws InvalidCastException.
                decimal value = (decimal)cell.OwnerPrinter.getTotal(FunRange, this._FieldName, this._FunType, fmt);
                return string.Format(_StringFormat,value);
            }
            else
            {
                if (_FunType.Equals(FunType.无定义))
                {
                    // With a bound row and no aggregate function, the raw column value is printed.
                    // A missing FieldName column makes the row indexer throw ArgumentException.
                    return string.Format(_StringFormat, row[_FieldName].ToString());
                }
                decimal value = (decimal)cell.OwnerPrinter.getTotal(FunRange, this._FieldName, this._FunType, fmt);
                return string.Format(_StringFormat, value);
            }
        }

        public override string ToString()
        {
            // The design-time preview shows a fixed placeholder rather than the field name.
            return string.Format(_StringFormat, "[字段]");
        }
    }

    //报表变量
    public class CellReportVar : CellParameterValue
    {
       public CellReportVar(VariableCell ownCell)
            : base(ownCell)
        {
            _ParameterType = CellParameterType.ReportVar;
        }
       private ValueFun _ValueFun;
       ///<summary>
       ///取值函数
       ///</summary>
       [NodeAttrib("ValueFun", ValueFun.无定义)]
       public ValueFun ValueFun
       {
           get { return _ValueFun; }
           set { _ValueFun = value; }
       }
        private string _Text = "";
        ///<summary>
        ///文本
        ///</summary>
        [NodeAttrib("Text", "")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        private string _VarName;
        ///<summary>
        ///报表变量
        ///</summary>
        [NodeAttrib("VarName", "")]
        [Editor(typeof(ValteZo.Print.VelraRen.SelectReportVarEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        public string VarName
        {
            get { return _VarName; }
            set { _VarName = value; }
        }

        /// <summary>
        /// Returns empty for an unset name or a name missing from ReportVariableValue. Otherwise it
        /// formats the stored string and, for 大写金额, converts it when the formatted result is
        /// numeric.
        /// </summary>
        public override string getValue(cell cell)
        {
            if (string.IsNullOrEmpty(this._VarName)) return string.Empty;

            if (cell.OwnerPrinter.BestReportAction.ReportVariableValue.ContainsKey(this._VarName))
            {
                string str = string.Format(_StringFormat, cell.OwnerPrinter.BestReportAction.ReportVariableValue[this._VarName]);
                if (_ValueFun == ValueFun.大写金额 && CommonUtils.IsNumeric(str))
                {
                    str = CommonUtils.convRMB(str);
                }
                return str;
            }
            else
            {
                return string.Empty;
            }
        }
        public override string ToString()
        {
            // The preview label comes from Text, not VarName, so it shows whatever caption was
            // stored with the part.
            return string.Format(_StringFormat, "{" + _Text + "}");
        }
    }

    #endregion
    
    /// <summary>
    /// Each menu item stores the click position and printer when the context menu is built. OnClick
    /// raises the normal Click event first, then adds the new shape at that stored point.
    /// </summary>
    public class TextMenuItem : ToolStripMenuItem
    {
        Point curr_pt;
        TblPrinter pnt;
        public TextMenuItem(Point pt, TblPrinter pnt)
            : base("添加自定义文本")
        {
            this.pnt = pnt;
            this.curr_pt = pt;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A plain cell with fixed 50×20 size and default caption, sharing the printer's
            // settings object so margins and draw mode stay consistent.
            cell txt = new cell();
            txt.Width = 50;
            txt.Height = 20;
            txt.Text = "自定义文本";
            txt.pntSeting = pnt.pntSetting;
            pnt.AddNode(txt, curr_pt);
        }
    }

    public class LineMenuItem : ToolStripMenuItem
    {
        Point curr_pt;
        TblPrinter pnt;
        public LineMenuItem(Point pt, TblPrinter pnt)
            : base("添加横线条")
        {
            this.pnt = pnt;
            this.curr_pt = pt;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Only the line length is set here; other line properties keep their defaults.
            line l = new line();
            l.LineWidth = 50;
            l.pntSeting = pnt.pntSetting;
            pnt.AddNode(l, curr_pt);
        }
    }

    public class DeleteMenuItem : ToolStripMenuItem
    {
        ShapeBase item;
        TblPrinter pnt;
        /// <summary>
        /// Holds the shape that was under the cursor when the menu opened and removes exactly that
        /// shape on click.
        /// </summary>
        public DeleteMenuItem(ShapeBase item, TblPrinter pnt) : base("删除") 
        {
            this.pnt = pnt;
            this.item = item;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            pnt.RemoveNode(item);
        }
    }
    
    /// <summary>
    /// 指定字段变量
    /// </summary>
    public class FieldVarMenuItem : ToolStripMenuItem
    {
        Point curr_pt;
        TblPrinter pnt;
        ValteZo.Print.VelraRen.FieldColumn Field;

        public FieldVarMenuItem(Point pt, TblPrinter pnt, ValteZo.Print.VelraRen.FieldColumn field, string caption)
            : base(caption)
        {
            this.pnt = pnt;
            this.curr_pt = pt;
            this.Field = field;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The cell's Text is the menu caption, and the printer reference is set before AddNode
            // so the cell can reach its printer afterwards.
            FieldCell fc = new FieldCell();
            fc.FieldName = Field.FieldName;
            fc.Width = 120;
            // the cell's Height: FieldCell's own Height field is the printed row height
            ((cell)fc).Height = 20;
            fc.OwnerPrinter = pnt;
            fc.Text = this.Text;
            fc.pntSeting = pnt.pntSetting;

            pnt.AddNode(fc, curr_pt);
        }
    }
    /// <summary>
    /// 指定报表变量
    /// </summary>
    public class ReportVarMenuItem : ToolStripMenuItem
    {
        Point curr_pt;
        TblPrinter pnt;
        string VarName;
        public ReportVarMenuItem(Point pt, TblPrinter pnt, string VarName, string caption)
            : base(caption)
        {
            this.pnt = pnt;
            this.curr_pt = pt;
            this.VarName = VarName;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Text is taken from the menu caption and VarName from the constructor argument, so
            // the two can differ.
            ReportVarCell fc = new ReportVarCell();
            fc.VarName= VarName;
            fc.Width = 120;
            fc.Height = 20;
            fc.OwnerPrinter = pnt;
            fc.Text = this.Text;
            fc.pntSeting = pnt.pntSetting;

            pnt.AddNode(fc, curr_pt);
        }
    }
    /// <summary>
    /// 公共变量
    /// </summary>
    public class CommonVarCellMenuItem : ToolStripMenuItem
    {
        Point curr_pt;
        TblPrinter pnt;
        CommonVarType VarName;
        public CommonVarCellMenuItem(Point pt, TblPrinter pnt, ValteZo.Print.VelraRen.CommonVarType VarName, string caption)
            : base(caption)
        {
            this.pnt = pnt;
            this.curr_pt = pt;
            this.VarName = VarName;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Text is the menu caption; the printed value depends only on VarType.
            CommonVarCell fc = new CommonVarCell();
            fc.VarType = VarName;
            fc.Width = 120;
            fc.Height = 20;
            fc.Text = this.Text;
            fc.OwnerPrinter = pnt;
            fc.pntSeting = pnt.pntSetting;
            pnt.AddNode(fc, curr_pt);
        }
    }
    
    
    /// <summary>
    /// Margins are stored in whole millimetres and serialized through NodeAttrib with the same
    /// defaults as their fields.
    /// </summary>
    public class TblPrintSetting : ITblPrintSeting
    {
        

        private int _LeftMargin = 14;
        /// <summary>
        /// 左边距(毫米)
        /// </summary>
        [Category("页面设置"), DisplayName("左边距(毫米)")]
        [NodeAttrib("LeftMargin", 14)]
        public int LeftMargin
        {
            get { return _LeftMargin; }
            set
            {
                _LeftMargin = value;
            }
        }

        private int _TopMargin = 2;
        /// <summary>
        /// 上边距(毫米)
        /// </summary>
        [Category("页面设置"), DisplayName("上边距(毫米)")]
        [NodeAttrib("TopMargin", 2)]
        public int TopMargin
        {
            get { return _TopMargin; }
            set
            {
                _TopMargin = value;
            }
        }
        public Point printMargin
        {
            get
            {
                // The margin offset applies only in Print mode. Preview and design drawing start
                // at the origin, so the page is not shifted twice on screen.
                if (_DrawMode != ItemDrawMode.Print)
                {
                    return new Point(0, 0);
                }
                // Millimetres are converted to pixels by TblPrinter.MillimeterToPixel; with the
                // defaults this is the pixel equivalent of 14 mm left and 2 mm top.
                return new Point(TblPrinter.MillimeterToPixel(_LeftMargin), TblPrinter.MillimeterToPixel(_TopMargin));
            }
        }
        private ItemDrawMode _DrawMode = ItemDrawMode.PrintView;
        /// <summary>
        /// 绘图模式
        /// </summary>
        public ItemDrawMode DrawMode
        {
            get { return _DrawMode; }
            set { _DrawMode = value; }
        }

    }

    public class TempleteReport : IBestReportAction
    {
        XmlNode Node;
        private bool _hasChanged;

        /// <summary>
        /// Every collection is created empty, so lookups such as ContainsKey on ReportVariableValue
        /// work before any data is loaded.
        /// </summary>
        public TempleteReport()
        {
            _ReportSource = new List<BestReportSource>();
            _ReportVariableValue = new Dictionary<string, string>();
            _ReportVariableName = new Dictionary<string, string>();
        }
        public XmlNode ReportNode
        {
            get
            {
                return Node;
            }
            set
            {
                Node = value;
            }
        }

        public void Save()
        {

        }
        public bool HasChanged
        {
            get
            {
                return _hasChanged;
            }
            set
            {
                _hasChanged = value;
            }
        }

        private List<BestReportSource> _ReportSource;
        /// <summary>
        /// 数据源
        /// </summary>
        public List<BestReportSource> ReportSource
        {
            get { return _ReportSource; }
            set { _ReportSource = value; }
        }
        
        /// <summary>
        /// Returns the first source flagged IsDetail in list order, or null when none is flagged or
        /// the list is empty; later detail sources are ignored.
        /// </summary>
        public BestReportSource getDetailSource()
        {
            foreach (BestReportSource source in this._ReportSource)
            {
                if (source.IsDetail==true)
                {
                    return source;
                }
            }
            return null;
        }

        /// <summary>
        /// Keyed by variable name; CellReportVar reads these strings when printing. Assigning a new
        /// dictionary replaces every value at once.
        /// </summary>
        private Dictionary<string, string> _ReportVariableValue = new Dictionary<string, string>();
        /// <summary>
        /// 报表变量值
        /// </summary>
        public Dictionary<string, string> ReportVariableValue
        {
            get { return _ReportVariableValue; }
            set { _ReportVariableValue = value; }
        }

        /// <summary>
        /// Keyed by variable name and holding its description, separate from the values above.
        /// </summary>
        private Dictionary<string, string> _ReportVariableName = new Dictionary<string, string>();
        /// <summary>
        /// 报表变量说明
        /// </summary>
        public Dictionary<string, string> ReportVariableName
        {
            get { return _ReportVariableName; }
            set { _ReportVariableName = value; }
        }
        private CompanyInfo _company;
        /// <summary>
        /// 公司信息
        /// </summary>
        public CompanyInfo company
        {
            get { return _company; }
            set { _company = value; }
        }
        /// <summary>
        /// Defaults to true, so printing is permitted unless a caller switches it off.
        /// </summary>
        private bool _allowPrint = true;
        /// <summary>
        /// 是否允许打印
        /// </summary>
        public bool AllowPrint
        {
            get { return _allowPrint; }
            set { _allowPrint = value; }
        }
    }        
}
