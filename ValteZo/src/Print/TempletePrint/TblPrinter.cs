/*
 * Holds a print template as an ordered list of shapes, lets a user lay it out with the mouse on a
 * PictureBox canvas, stores it as XML, and prints or previews it with the rows of one data view
 * paginated as detail lines. A layout comes in through Load, SetByXmlNode or Open and goes out
 * through ToXmlNode or Save; both read paths build each shape through ShapeBase.getShape from its
 * ItemType attribute. Printing creates a PrintDocument whose QueryPageSettings handler splits the
 * detail rows into Pages and whose PrintPage handler draws the fixed shapes, then repeats the 平行
 * field cells once per row. The shared TblPrintSetting carries the draw mode to every shape, and
 * printing or preview sets it back to Design when done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Print.VelraRen ;
using System.Xml;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;


namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// Width and Height serve as canvas pixels and also as the PaperSize, which is in hundredths of
    /// an inch, so one design unit maps to 1/100 inch on paper.
    /// </summary>
    public class TblPrinter : IXmlAction
    {
        /// <summary>
        /// Created in the constructor and handed to each shape before printing; read it through
        /// pntSetting so the current margins are copied in first.
        /// </summary>
        private TblPrintSetting _pntSetting;
        
        /// <summary>
        /// Raised with null event args by the four size setters, whether the value came in
        /// millimetres or in display units.
        /// </summary>
        public event EventHandler SizeChanged;
        #region 属性
        /// <summary>
        /// When true, OnMouseMove and left-button OnMouseDown return at once; right-click menus
        /// still open.
        /// </summary>
        private bool _LockLayout = false;

        private string _ReportID ;

        private System.Drawing.Image backGroupImage;
        private string _BackGroupFile;

        /// <summary>
        /// Report source set by Load. Load must run before right-clicking empty canvas, printing or
        /// computing totals, because those paths call into it for the detail data view, report
        /// variables and field sources.
        /// </summary>
        IBestReportAction ibr = null ;
        /// <summary>
        /// List order is paint order; getCurrentShape scans it backwards, so where shapes overlap
        /// the last-added one wins a hit test.
        /// </summary>
        private List<ShapeBase> _Shapes = new List<ShapeBase>();
        internal string SUM_DESC = "合计：";
        [Browsable(false)]
        public List<ShapeBase> Shapes
        {
            get { return _Shapes; }
        }
         
        #region 辅助工具函数 公制英制单位转化

        /// <summary>
        /// 毫米转化成像素
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static int MillimeterToPixel(int Source)
        {
            // Millimetres become tenths of a millimetre first, then display units of 1/100 inch:
            // 100 mm gives 1000 tenths, about 393.7, so roughly 394.
            return Convert.ToInt32(PrinterUnitConvert.Convert(Source * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display));
        }
        /// <summary>
        /// 像素转化为毫米
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static int PixelToMillimeter(int Source)
        {
            // The final division by 10 is integer and truncates: 750 units become 1905 tenths,
            // then 190 mm. Reading PageWidth and writing it back therefore shifts Width by a few
            // units, since 190 mm converts back to about 748.
            return Convert.ToInt32(PrinterUnitConvert.Convert(Source, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / 10 );
        }

        /// <summary>
        /// Stored in display units; 750 x 450 is only the starting size, while CreateBill and the
        /// canvas use 827 x 472.
        /// </summary>
        private int _width = 750;
        private int _height = 450;
        /// <summary>
        /// 物理长度（毫米）
        /// </summary>
        public int PageWidth
        {
            get {
                return PixelToMillimeter( _width);
            }
            set {
                _width = MillimeterToPixel(value); 
                if( this.SizeChanged != null )
                    SizeChanged(this, null);
            }
        }
        /// <summary>
        /// 物理高度（毫米）
        /// </summary>
        public int PageHeight
        {
            get
            {
                return PixelToMillimeter(_height);
            }
            set
            {
                _height = MillimeterToPixel( value);
                if (this.SizeChanged != null)
                    SizeChanged(this, null);
            }
        }

        public bool LockLayout
        {
            get { return _LockLayout; }
            set { _LockLayout = value; }
        }
      
        #endregion  

        /// <summary>
        /// Also keys the printer remembered in the registry by Print; ToXmlNode assigns a new GUID
        /// when it is empty.
        /// </summary>
        [NodeAttrib("ReportID", "")]
        [Browsable(false)]
        public string ReportID
        {
            get { return _ReportID; }
            set { _ReportID = value; }
        }
        [NodeAttrib("BackGroupImage", "")]
        [Browsable(false)]
        public System.Drawing.Image BackGroupImage
        {
            get { return backGroupImage; }
            set { backGroupImage = value; }
        }

        /// <summary>
        /// A file name resolved under the resource folder next to the application's startup path
        /// when the background is drawn.
        /// </summary>
        [NodeAttrib("BackGroupFile", "")]
        [ReadOnly(true)]
        [Editor( typeof(SelectBackupFileEditor), typeof(UITypeEditor))]
        [Localizable(true)]
        public string BackGroupFile
        {
            get { return _BackGroupFile; }
            set {
                _BackGroupFile = value; 
            }
        }

        /// <summary>
        /// Margins in millimetres; every read of pntSetting copies them into the shared print
        /// setting.
        /// </summary>
        private int _LeftMargin = 14;
        private int _TopMargin = 2;
        
        private bool _PrintDetail  = true ;

        /// <summary>
        /// 图纸宽度
        /// </summary>
        [NodeAttrib("Width" , 0 ) ]
        [Browsable(false)]
        public int Width
        {
            get {
                return _width; 
            }
            set {
                _width = value; 
                if( this.SizeChanged != null )
                    SizeChanged(this, null);
            }
        }

        /// <summary>
        /// 图纸高度
        /// </summary>
        [NodeAttrib("Height", 0)]
        [Browsable(false)]
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                if (this.SizeChanged != null)
                    SizeChanged(this, null);
            }
        }
        /// <summary>
        /// 打印页面左边距
        /// </summary>
        [Category("页面设置"),
        DisplayName("左边距(毫米)")]
        [NodeAttrib("LeftMargin", 14)]
        public int LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }
        /// <summary>
        /// 打印页顶边距
        /// </summary>
        [Category("页面设置"), DisplayName("上边距(毫米)")]
        [NodeAttrib("TopMargin", 2)]
        public int TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }
        /// <summary>
        /// 明细字段是否打印
        /// </summary>
        [NodeAttrib("PrintDetail", true)]
        [DisplayName("打印明细")]
        public bool PrintDetail
        {
            get { return _PrintDetail; }
            set { _PrintDetail = value; }
        }
        #endregion

        #region 文件操作

        #region 另存为
        /// <summary>
        /// Writes a standalone file: the root element carries this object's properties, and each
        /// shape becomes an item child written by the XML helper, not by the shape's own ToXmlNode.
        /// Open reads this layout, while SetByXmlNode expects the Grid/Items layout from ToXmlNode.
        /// Any failure is shown in a message box and not rethrown.
        /// </summary>
        public void Save(string FileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

                XmlNode node = doc.CreateElement("CalteZa");
                XmlNodeActionHelp.WriteNodeForClass(this, node);

                doc.AppendChild(node);

                foreach (ShapeBase b in _Shapes)
                {
                    node.AppendChild(XmlNodeActionHelp.WriteNodeForClass("item", b, doc));
                }
                doc.Save(FileName);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static TblPrinter Open(string FileName)
        {
            // Unlike Save, errors are not caught here, so a missing file, a missing root or an
            // ItemType name that Enum.Parse rejects reaches the caller as an exception.
            TblPrinter pd = new TblPrinter();

            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(FileName);
            XmlNode root = xdoc.SelectSingleNode("CalteZa");
            XmlNodeActionHelp.WriteClassForNode(pd, root);

            foreach (XmlNode item in root.ChildNodes)
            {
                // Items without an ItemType attribute load as Cell.
                ShapeItemType type = ShapeItemType.Cell;
                if (item.Attributes["ItemType"] != null)
                {
                    type = (ShapeItemType)Enum.Parse(typeof(ShapeItemType), item.Attributes["ItemType"].Value);
                }
                
                ShapeBase b = ShapeBase.getShape(type, pd);

                b.ItemType = type;
                XmlNodeActionHelp.WriteClassForNode(b, item);
                pd.Shapes.Add(b);
            }
            
            return pd;
        }
        #endregion

        #region 打印处理
        /// <summary>
        /// Each read copies the current margins into the shared setting, so changes to LeftMargin
        /// or TopMargin reach the shapes at the next access with no separate sync step.
        /// </summary>
        internal TblPrintSetting pntSetting
        {
            get {
                _pntSetting .LeftMargin = this._LeftMargin;
                _pntSetting .TopMargin = this._TopMargin ;
                return _pntSetting; 
            }
        }

        /// <summary>
        /// Detail rows per printed page; must be above zero, since pDoc_QueryPageSettings divides
        /// by it when detail printing is on and a detail source exists.
        /// </summary>
        private int _PageDetailRows = 3;

        private int _DetailRowHeight = 22;
        /// <summary>
        /// Index into Pages while printing, 0-based; pdoc_BeginPrint resets it and it advances
        /// after each page, so while a page is drawn it names that page.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Filled by pDoc_QueryPageSettings with 1-based, inclusive row ranges; pdoc_PrintPage and
        /// getTotal index it by currentPage.
        /// </summary>
        public List<PageInfo> Pages = new List<PageInfo>();

        private bool _allowPrint = true;
        
        /// <summary>
        /// Shows the preview dialog for this template, with the paper size taken straight from
        /// Width and Height. DrawMode is PrintView only while the dialog is open and is Design
        /// again on both return paths; the result is true only when the dialog closes with OK.
        /// </summary>
        public bool PrintView()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
            pd.BeginPrint += new PrintEventHandler(pdoc_BeginPrint);
            pd.QueryPageSettings += new QueryPageSettingsEventHandler(pDoc_QueryPageSettings);
            int _w = this.Width;
            int _h = this.Height;
            pd.DefaultPageSettings.PaperSize = new PaperSize("custom", _w, _h);
            
            pntSetting.DrawMode = ItemDrawMode.PrintView;
            frmTempleteReportPreview pv = new frmTempleteReportPreview( this , pd);
            pv.tsbPrint.Enabled = _allowPrint;
            if ((pv.ShowDialog()) == DialogResult.OK)
            {
                pntSetting.DrawMode = ItemDrawMode.Design;
                return true;
            }
            pntSetting.DrawMode = ItemDrawMode.Design;
            return false ;
        }

        /// <summary>
        /// Rebuilds Pages from the detail row count by ceiling division. With 7 rows and 3 per
        /// page, 7/3 = 2 and the remainder 1 adds a third page; ranges are 1-3, 4-6 and 7-9, and
        /// the last RowTo is then cut to 7. With detail printing off, no detail source or zero
        /// rows, a single 0-0 page is added so the fixed shapes still print once.
        /// </summary>
        void pDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            int iNewPages = 0;
            if (_PrintDetail && BestReportAction.getDetailSource() != null)
            {
                iNewPages = BestReportAction.getDetailSource().dataView.Count / _PageDetailRows;
                if (BestReportAction.getDetailSource().dataView.Count % _PageDetailRows > 0)
                {
                    iNewPages++;
                }
            }


            // Cleared first because PrintDocument raises this handler before each page; with
            // unchanged data the rebuild gives the same list, and currentPage is left alone.
            Pages.Clear();
            for (int i = 0; i < iNewPages; i++)
            {
                PageInfo p = new PageInfo();
                p.RowFrom = i * _PageDetailRows + 1;
                p.RowTo = (i + 1) * _PageDetailRows;
                Pages.Add(p);
            }
            if (this.Pages.Count > 0)
            {
                this.Pages[Pages.Count - 1].RowTo = BestReportAction.getDetailSource().dataView.Count;
            }
            else
            {
                PageInfo p = new PageInfo();
                p.RowFrom = 0;
                p.RowTo = 0;
                Pages.Add(p);
            }
            // Caps the page range the printer settings allow at the number of pages just built.
            e.PageSettings.PrinterSettings.MaximumPage = Pages.Count;
        }


        /// <summary>
        /// Prints on the named printer or, when none is given, asks through frmPrinterDialog,
        /// preselecting the printer stored under BILL_PRINTER_ plus ReportID in the current user's
        /// registry and storing the new choice. Registry failures are ignored. Returns false when
        /// the dialog is cancelled or printing throws, and any error is shown in a message box.
        /// </summary>
        internal bool Print(string printerName = null)
        {
            try
            {
                if (string.IsNullOrEmpty(printerName))
                {
                    PrintDocument pd = new PrintDocument();
                    frmPrinterDialog dlg = new frmPrinterDialog(pd);
                    try
                    {
                        if (Microsoft.Win32.Registry.CurrentUser.GetValue("BILL_PRINTER_" + ReportID) != null)
                        {
                            dlg.cmbPrinter.Text = Microsoft.Win32.Registry.CurrentUser.GetValue("BILL_PRINTER_" + ReportID).ToString();
                        }
                    }
                    catch
                    {
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            Microsoft.Win32.Registry.CurrentUser.SetValue("BILL_PRINTER_" + ReportID, dlg.cmbPrinter.Text);
                        }
                        catch
                        {
                        }
                        pntSetting.DrawMode = ItemDrawMode.Print;
                        pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
                        pd.BeginPrint += new PrintEventHandler(pdoc_BeginPrint);
                        pd.QueryPageSettings += new QueryPageSettingsEventHandler(pDoc_QueryPageSettings);
                        pd.Print();
                        pntSetting.DrawMode = ItemDrawMode.Design;
                        return true;
                    }
                }
                else
                {
                    PrintDocument pd = new PrintDocument();
                    pd.PrinterSettings.PrinterName = printerName;
                    pntSetting.DrawMode = ItemDrawMode.Print;
                    pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
                    pd.BeginPrint += new PrintEventHandler(pdoc_BeginPrint);
                    pd.QueryPageSettings += new QueryPageSettingsEventHandler(pDoc_QueryPageSettings);
                    pd.Print();
                    pntSetting.DrawMode = ItemDrawMode.Design;
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错！\n" + ex.Message);
            }
            return false ;
        }

        /// <summary>
        /// Starts every print or preview run at page index 0; without this, a second run on the
        /// same object would begin past the last range and draw nothing.
        /// </summary>
        void pdoc_BeginPrint(object sender, PrintEventArgs e)
        {
            currentPage = 0;
        }

        /// <summary>
        /// Prints with caller-supplied settings. No QueryPageSettings handler is attached, so
        /// pdoc_PrintPage works from Pages as last built by an earlier run, and draws nothing when
        /// Pages is empty. The EndPrint handler also puts DrawMode back to Design.
        /// </summary>
        internal bool Print(PrinterSettings pss )
        {
            try
            {
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings = pss;
                pd.BeginPrint += new PrintEventHandler(pdoc_BeginPrint);
                pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage );
                pd.EndPrint += new PrintEventHandler(pdoc_EndPrint);
                pntSetting.DrawMode = ItemDrawMode.Print;
                pd.Print();
                pntSetting.DrawMode = ItemDrawMode.Design;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错！\n" + ex.Message);
            }
            return false;
        }
        void pdoc_EndPrint(object sender, PrintEventArgs e)
        {
            pntSetting.DrawMode = ItemDrawMode.Design;
        }
        
        /// <summary>
        /// Draws one page: an optional background in preview only, then each shape except the 平行
        /// field cells once, then, for each row in this page's range, every 平行 field cell again,
        /// bound to that row and stacked DetailRowHeight apart.
        /// </summary>
        void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // An index past the last range draws nothing and leaves HasMorePages false, which ends
            // the job.
            if (currentPage < Pages.Count)
            {
                // Backgrounds are drawn only in PrintView mode, so a real print shows just the
                // shapes. The file image is loaded once into bgPic, and BackGroupImage is drawn
                // only when no file image is loaded.
                if (pntSetting.DrawMode == ItemDrawMode.PrintView)
                {
                    if (!string.IsNullOrEmpty(this.BackGroupFile))
                    {
                        if (bgPic == null)
                        {
                            string FileName = Path.Combine(Application.StartupPath, "resource");
                            FileName = Path.Combine(FileName, this.BackGroupFile);
                            if (File.Exists(FileName))
                            {

                                bgPic = Image.FromStream(File.OpenRead(FileName));


                            }

                        }
                        if (bgPic != null)
                        {
                            e.Graphics.DrawImage(bgPic, 0, 0, Width, Height);
                        }
                    }
                    if (bgPic == null && BackGroupImage != null)
                    {
                        e.Graphics.DrawImage(BackGroupImage, 0, 0, Width, Height);
                    }
                }


                foreach (ShapeBase b in Shapes)
                {
                    b.pntSeting = pntSetting;
                    if (!(b is FieldCell))
                    {
                        b.Draw(e.Graphics);
                    }
                    // Field cells of any other FunType print once, at their designed Y.
                    if (b is FieldCell && ((FieldCell)b).FunType != FunType.平行)
                    {
                        ((FieldCell)b).Top = b.Y;
                        b.Draw(e.Graphics);
                    }
                }
                if (Pages.Count > 0)
                {


                    // RowFrom and RowTo are 1-based, so subtracting 1 gives data view indexes; the
                    // 0-0 entry for a page without rows gives iFrom -1, which skips the row loop.
                    int iFrom = Pages[currentPage].RowFrom - 1;
                    int iTo = Pages[currentPage].RowTo - 1;
                    // Rows start at the Y of the first field cell in the list. With Y 120,
                    // DetailRowHeight 22 and range 4-6, rows 3, 4 and 5 draw at tops 120, 142 and
                    // 164.
                    int top = getDetailTop();
                    if (iFrom >= 0)
                    {

                        for (int i = iFrom; i <= iTo; i++)
                        {
                            System.Data.DataRowView dr = BestReportAction.getDetailSource().dataView[i];

                            foreach (ShapeBase b in Shapes)
                            {
                                b.pntSeting = pntSetting;
                                // One 平行 cell serves every row: its Top, Height, colour and bound
                                // DataRow are overwritten before each Draw, so after printing they
                                // hold the last row's values.
                                if (b is FieldCell && ((FieldCell)b).FunType == FunType.平行)
                                {
                                    ((FieldCell)b).Top = top;

                                    ((FieldCell)b).Height = _DetailRowHeight;
                                    ((cell)b).ForeColor = Color.Black;
                                    ((FieldCell)b).dataRow = dr.Row;
                                    b.Draw(e.Graphics);
                                }
                            }
                            top += _DetailRowHeight;
                        }
                    }
                }
                // HasMorePages is set only while a later range exists; the index still advances
                // after the last page.
                if (currentPage < Pages.Count - 1)
                {
                    e.HasMorePages = true;
                }
                currentPage++;
            }
        }

        /// <summary>
        /// Returns the Y of the first FieldCell in list order, whatever its FunType, or 0 when
        /// there is none; list order, not position on the page, decides which cell counts.
        /// </summary>
        public int getDetailTop()
        {

            foreach (ShapeBase b in _Shapes)
            {
                if (b is FieldCell)
                {
                    return ((FieldCell)b).Y;
                }
            }
            return 0;
        }

        [NodeAttrib("PageDetailRows", 3)]
        [DisplayName("打印行数")]
        public int PageDetailRows
        {
            get { return _PageDetailRows; }
            set { _PageDetailRows = value; }
        }
        [NodeAttrib("DetailRowHeight", 22)]
        [DisplayName("明细行高")]
        public int DetailRowHeight
        {
            get { return _DetailRowHeight; }
            set { _DetailRowHeight = value; }
        }
        #endregion

        #region IXmlAction 成员
        [Browsable(false)]
        public IBestReportAction BestReportAction
        {
            get { return ibr; }
        }
        

        /// <summary>
        /// Keeps the report source for later data and menu lookups, then rebuilds the layout from
        /// its ReportNode; a null or childless node leaves the template with no shapes.
        /// </summary>
        public void Load(IBestReportAction ibr)
        {
            this.ibr = ibr;
            SetByXmlNode(ibr.ReportNode);
        }

        /// <summary>
        /// Read during pdoc_PrintPage this is the 0-based index of the page being drawn.
        /// </summary>
        [Browsable(false)]
        public int CurrentPage
        {
            get
            {
                return currentPage;
            }
        }

        /// <summary>
        /// Sums or samples a field over the current page's rows when pageTotal is true, otherwise
        /// over all rows. Each value is formatted with strFormat and converted back before use, so
        /// rounding happens per row: with 0.00, 1.236 and 2.236 add as 1.24 + 2.24 = 3.48 rather
        /// than 3.47. For a FunType other than 求和 the result is the last row's value, and it is 0
        /// when pageTotal is false and the view has no rows.
        /// </summary>
        internal decimal getTotal(bool pageTotal, string fieldName ,  FunType type , string strFormat)
        {
            DataView dv = ibr.getDetailSource().dataView;
            // A format that occurs within the string 万千百十元角分 is dropped, so such values convert
            // with the default format.
            if ("万千百十元角分".IndexOf(strFormat) != -1)
            {
                strFormat = "";
            }
            // Pages[currentPage] is read even for whole-view totals, so a page at the current
            // index must exist whenever this runs.
            int iFrom = Pages[currentPage].RowFrom - 1;
            int iTo = Pages[currentPage].RowTo - 1;
            if (!pageTotal)
            {
                iFrom = 0;
                iTo = dv.Count - 1;
            }
            decimal value = 0.0000000000m;
            decimal dn = 0.00000000000m;
            for (int i = iFrom; i <= iTo; i++)
            {
                 dn = CommonUtils.cDecimal(CommonUtils.cDecimal(dv[i].Row[fieldName]).ToString(strFormat));
                if (type.Equals(FunType.求和))
                {
                    //下面这句不能少，少了金额肯定不准
                    value = value + dn;
                }
            }
            if (type.Equals(FunType.求和))
                return value;
            else
                return dn;
        }


        #endregion

        #region 类似XML转化
        /// <summary>
        /// When a background file is named, BackGroupImage is set to null on this object before
        /// writing, so no image goes out next to the file name. An empty ReportID gets a new GUID
        /// here, which also becomes the registry key for the remembered printer. Properties go on a
        /// Grid element and each shape writes itself into an Items child.
        /// </summary>
        public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument doc)
        {
            if (!string.IsNullOrEmpty(_BackGroupFile))
            {
                BackGroupImage = null;
            }
            if (string.IsNullOrEmpty(_ReportID))
            {
                _ReportID = Guid.NewGuid().ToString();
            }
            XmlNode node = XmlNodeActionHelp.WriteNodeForClass("Grid", this, doc);

            XmlNode item = doc.CreateElement("Items");
            foreach (ShapeBase b in _Shapes)
            {
                item.AppendChild(b.ToXmlNode(doc));
            }
            node.AppendChild(item);

            return node;
        }

        /// <summary>
        /// Reads the Grid/Items layout written by ToXmlNode. Shapes are cleared first, so a null or
        /// childless node gives an empty template while the other properties keep their values.
        /// Shapes are added in document order, which sets their paint order.
        /// </summary>
        public void SetByXmlNode(System.Xml.XmlNode nodeOwn)
        {
            _Shapes.Clear();
            if (nodeOwn == null || nodeOwn.ChildNodes.Count == 0)
            { 
                return ; 
            }
            XmlNodeActionHelp.WriteClassForNode(this, nodeOwn);
            foreach (XmlNode item in nodeOwn.SelectSingleNode("Items").ChildNodes)
            {
                ShapeItemType type = ShapeItemType.Cell;
                if (item.Attributes["ItemType"] != null)
                {
                    // Enum.Parse throws on a name that is not in ShapeItemType, ending the load
                    // with the shapes read so far already in the list.
                    type = (ShapeItemType)Enum.Parse(typeof(ShapeItemType), item.Attributes["ItemType"].Value);
                }
                ShapeBase b = ShapeBase.getShape(type, this);
                b.ItemType = type;
                XmlNodeActionHelp.WriteClassForNode(b, item);
                Shapes.Add(b);
            }
            
        }


        #endregion


        /// <summary>
        /// 创建一个白纸报表
        /// </summary>
        public void CreateBill()
        {
            // Matches the canvas size set in InitialCompanents and starts a fresh, empty
            // selection; SizeChanged fires once for each dimension.
            this.Width = 827;
            this.Height = 472;
            _Shapes.Clear();
            selectShape = new SelShape();
        }

        #region 控件处理
        public TblPrinter()
        {
            this._pntSetting = new TblPrintSetting();
            // Shapes start in Design mode; every print path switches the mode and sets Design
            // again afterwards.
            _pntSetting.DrawMode = ItemDrawMode.Design; 
            this.InitialCompanents();
        }

        

        void InitialCompanents()
        {
            // The PictureBox is the design surface; its mouse, paint and click events are routed
            // to the OnPaint and OnMouse handlers below.
            container = new PictureBox();

            
            container.MouseDown += new MouseEventHandler(container_MouseDown);
            container.MouseMove += new MouseEventHandler(container_MouseMove);
            container.MouseUp += new MouseEventHandler(container_MouseUp);
            container.Paint += new PaintEventHandler(container_Paint);
            container.DoubleClick += new EventHandler(container_DoubleClick);
            container.Click += new EventHandler(container_Click);

            container.Width = 827 ;
            container.Height= 472 ;
            tmpGraphics = container.CreateGraphics();
            Refresh();
            // A borderless multiline TextBox, hidden until a double click, edits a cell's text in
            // place; as a child of the canvas its bounds use canvas coordinates.
            this.EditBox = new TextBox();
            EditBox.Multiline = true;
            EditBox.Visible = false;
            EditBox.BorderStyle = BorderStyle.None;
            EditBox.TextChanged += new EventHandler(EditBox_TextChanged);
            EditBox.KeyPress += new KeyPressEventHandler(EditBox_KeyPress);
            // Any exception from setting ImeMode is ignored and the editor keeps its default mode.
            try
            {
                EditBox.ImeMode = ImeMode.OnHalf;
            }
            catch
            { }
            container.Controls.Add(this.EditBox);        
        }

        [Browsable(false)]
        public PictureBox Designner
        {
            get { return container; }
        }
        /// <summary>
        /// Enter hides the editor and is marked handled so the multiline box adds no line break;
        /// the text has already reached the cell through TextChanged.
        /// </summary>
        void EditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                EditBox.Visible = false;
                e.Handled = true;
            }
        }
        /// <summary>
        /// 文字改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EditBox_TextChanged(object sender, EventArgs e)
        {
            if (this.EditBox.Tag != null)
            {
                (this.EditBox.Tag as cell).Text = this.EditBox.Text;
            }
        }

        void container_Click(object sender, EventArgs e)
        {
            // Detaching the editor before hiding it keeps later Text assignments from reaching the
            // last edited cell.
            this.EditBox.Tag = null;
            this.EditBox.Visible = false;
            return;
        }

        void container_DoubleClick(object sender, EventArgs e)
        {
            // Hit-tests with x and y from the last left mouse down, not with the event's position.
            object oj = getCurrentShape(x, y);
            if ( oj !=null && (oj is cell) )
            {
                cell c = (cell)oj;
                if (c != null)
                {
                    System.Drawing.Rectangle b = new Rectangle(c.X, c.Y, c.Width, c.Height);
                    // Shrinks the box by one unit on each side so the cell border stays visible
                    // around the editor.
                    b.Inflate(-1, -1);
                    // Tag is cleared before Text is set, because setting Text raises TextChanged,
                    // which would otherwise write this cell's text into the previously edited
                    // cell.
                    this.EditBox.Tag = null;
                    this.EditBox.Text = c.Text;
                    this.EditBox.TextAlign = HorizontalAlignment.Center;
                    this.EditBox.Bounds = b;
                    this.EditBox.Visible = true;
                    this.EditBox.Tag = c;
                    if (!string.IsNullOrEmpty(c.Text))
                    {
                        this.EditBox.SelectionStart = c.Text.Length;
                    }
                    this.EditBox.Focus();

                    return;
                }
            }
            this.EditBox.Tag = null;
            this.EditBox.Visible = false;
            return;

           
        }



        void container_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
        }

        /// <summary>
        /// Only invalidates; the redraw happens later through container_Paint and OnPaint.
        /// </summary>
        public void Refresh()
        {
            container.Invalidate();
        }


        private void HandRightMouseClick(int x, int y)
        {
            
        }
        PictureBox container;
        void container_MouseDown(object sender, MouseEventArgs e)
        {            
            OnMouseDown(e);          
            
        }

        void container_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e); 
        }

        void container_MouseUp(object sender, MouseEventArgs e)
        {            
            OnMouseUp(e);            
        }


        /// <summary>
        /// 当前选择节点
        /// </summary>
        ShapeBase selectShape = new SelShape();


        /// <summary>
        /// Holds either a SelShape, as rubber band or group, or a single shape. A shape set here
        /// that is not a SelShape is inserted into the template by the next left mouse down.
        /// </summary>
        [Browsable(false)]
        public ShapeBase SelectedShape
        {
            get { return selectShape; }
            set { selectShape = value;  }
            
        }

        Graphics tmpGraphics;
        TextBox EditBox;
        /// <summary>
        /// Blocks only left mouse down; unlike LockLayout it lets hover handling in OnMouseMove go
        /// on.
        /// </summary>
        private bool _Lock = false;
        public bool Lock
        {
            get {
                return _Lock; 
            }
            set {
                _Lock = value; 
            }
        }





        #endregion

        #region  对图件的处理

        /// <summary>
        /// 根据坐标取得相应的图件
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public ShapeBase getCurrentShape(int x, int y)
        {
            // Scans from the end because later shapes paint on top; returns null when no shape's
            // AllFocus rectangle holds the point.
            for (int i = Shapes.Count - 1; i >= 0; i--)
            {
                ShapeBase b = Shapes[i];
                if (b.AllFocus().Contains(x, y))
                {
                    return b;
                }
            }
            return null;

        }

        /// <summary>
        /// Clears the flags on the shapes only; a SelShape group list is not touched.
        /// </summary>
        private void UnSelectAll()
        {
            foreach (ShapeBase b in this.Shapes)
            {
                b.Selected = false;
            }
        }
        /// <summary>
        /// 节点当前选择
        /// </summary>
        public event EventHandler SelectNodeChanged;
        
        /// <summary>
        /// Raised with the new shape as sender and null args when a shape is inserted by mouse down
        /// or by AddNode.
        /// </summary>
        public event EventHandler AddedNode;

        #endregion


                
        #region 重写鼠标事件
        /// <summary>
        /// Clears to white, draws the background, then every shape in list order, and the rubber
        /// band last while it is selected. The file takes precedence outright here: when
        /// BackGroupFile is set but its image does not load, BackGroupImage is not drawn, unlike in
        /// print preview.
        /// </summary>
        protected void OnPaint(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            e.Graphics.Clear(Color.White);
            if (!string.IsNullOrEmpty(this.BackGroupFile))
            {
                if (bgPic == null)
                {
                    string FileName = Path.Combine(Application.StartupPath, "resource");
                    FileName = Path.Combine(FileName, this.BackGroupFile);
                    if (File.Exists(FileName))
                    {

                        bgPic =Image.FromStream(File.OpenRead(FileName));             
                    }

                } 
                if (bgPic != null)
                {
                    e.Graphics.DrawImage(bgPic, 0, 0, Width, Height);
                }
            }
            else if (BackGroupImage != null)
            {
                e.Graphics.DrawImage(BackGroupImage, 0, 0, Width, Height);
            }
            foreach (ShapeBase b in _Shapes)
            {
                b.Draw(e.Graphics);
            }
            if (selectShape != null && selectShape.Selected)
            {
                selectShape.Draw(e.Graphics);
            }

        }

        protected void OnKeyUp(KeyEventArgs e)
        {
         
        }

        protected void OnKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Image loaded from BackGroupFile and shared by OnPaint and pdoc_PrintPage; once loaded it
        /// is reused even if BackGroupFile changes.
        /// </summary>
        Image bgPic = null ;

        /// <summary>
        /// Ends a drag. After a rubber-band drag, each shape whose AllFocus rectangle lies wholly
        /// inside the band joins the group, and the group's resize focus then moves them all; after
        /// any other shape drag the selection resets to an empty SelShape. Clearing Selected then
        /// hides the band, and SelectNodeChanged is raised with the shape under the pointer,
        /// possibly null, as sender.
        /// </summary>
        protected void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            if (selectShape is SelShape)
            {
                SelShape ss = selectShape as SelShape;
                foreach (ShapeBase b in _Shapes)
                {
                    if (selectShape.AllFocus().Contains(b.AllFocus()))
                    {
                        b.Selected = true;
                        ss.SelectedShapes.Add(b);

                    }
                }

                if (ss.SelectedShapes.Count > 0 && ss.ResizeFocus != null)
                {
                    ss.ResizeFocus.Cursor = Cursors.SizeAll;
                    ss.ResizeFocus.FocusType = focusType.All;
                }
            }
            else
            {
                selectShape = new SelShape();
            }
            selectShape.Selected = false;
            this.Refresh();
            if (SelectNodeChanged != null)
            {
                SelectNodeChanged(getCurrentShape(e.X, e.Y), null);
            }
        }

        bool isMouseDown = false;
        int x, y;
        internal ShapeBase CurrentShape;
        /// <summary>
        /// During a drag, Resize gets the change since the previous move, not since mouse down: a
        /// press at (100,50) followed by moves to (104,53) and (106,53) gives Resize(4,3) and then
        /// Resize(2,0), which is why x and y are stored after each call.
        /// </summary>
        protected void OnMouseMove(MouseEventArgs e)
        {
            if (LockLayout)
            {
                return;
            }
            // These locals hide the x and y fields, which hold the previous pointer position as
            // this.x and this.y.
            int x, y;
            x = e.X;
            y = e.Y;
            if (isMouseDown)
            {
                selectShape.ResizeFocus.Resize(x - this.x, y - this.y);
                this.x = x;
                this.y = y;
                this.Refresh();
                container.Cursor = selectShape.ResizeFocus.Cursor;
               
            }
            else
            {
                // A shape waiting to be placed follows the pointer with a cross cursor; otherwise
                // only a selected shape under the pointer gets MoveTo and supplies the cursor from
                // its resize focus.
                if (!(selectShape is SelShape))
                {
                    selectShape.MoveTo(x, y);
                    container.Cursor = Cursors.Cross;
                }
                else
                {
                    ShapeBase s = getCurrentShape(x, y);
                    if (s != null && s.Selected)
                    {
                        s.MoveTo(x, y);
                        container.Cursor = s.ResizeFocus.Cursor;
                    }
                    else
                    {
                        container.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// The right button opens a context menu built anew on each press: a delete entry over a
        /// shape, or on empty canvas entries for text, a line, report variables, each detail
        /// source's fields and common values, all placed at the click point. The left button starts
        /// a drag or a selection unless LockLayout or Lock is set.
        /// </summary>
        protected void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                if (getCurrentShape(e.X, e.Y) != null)
                {
                    cms.Items.Add(new DeleteMenuItem(getCurrentShape(e.X, e.Y), this));
                }
                else
                {
                    cms.Items.Add(new TextMenuItem(e.Location, this));
                    cms.Items.Add(new LineMenuItem(e.Location, this));
                    cms.Items.Add(new ToolStripSeparator());
                    ToolStripMenuItem reportvar = new ToolStripMenuItem("添加报表字段");
                    foreach (string s in ibr.ReportVariableName.Keys)
                    {
                        reportvar.DropDown.Items.Add(new ReportVarMenuItem(e.Location, this, s, ibr.ReportVariableName[s]));
                    }
                    cms.Items.Add(reportvar);
                    foreach (BestReportSource source in ibr.ReportSource)
                    {
                        if (source != null)
                        {
                            ToolStripMenuItem fieldvar = new ToolStripMenuItem("添加明细字段【" + source.Caption + "】");
                            foreach (FieldColumn f in source.Columns.Values)
                            {
                                fieldvar.DropDown.Items.Add(new FieldVarMenuItem(e.Location, this, f, f.Caption));
                            }

                            cms.Items.Add(fieldvar);
                        }
                    }

                    // An empty report-variable submenu is hidden instead of removed; otherwise a
                    // separator is added after the detail field menus.
                    if (reportvar.DropDown.Items.Count == 0)
                    {
                        reportvar.Visible = false;
                    }
                    else
                    {
                        cms.Items.Add(new ToolStripSeparator());
                    }
                    ToolStripMenuItem commondVar = new ToolStripMenuItem("添加系统公共字段");
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.日期, "当前日期"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.日期时间, "日期时间"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.页码, "页码"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.总页数, "总页数"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.分页标识, "分页标识"));

                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.公司名称, "公司名称"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.公司电话, "公司电话"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.公司传真, "公司传真"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.公司地址, "公司地址"));
                    commondVar.DropDown.Items.Add(new CommonVarCellMenuItem(e.Location, this, CommonVarType.公司简介, "公司简介"));

                    cms.Items.Add(commondVar);
                }
                cms.Show(container, e.Location);
            }
            else
            {
                if (LockLayout) { return; }
                if (_Lock)
                {
                    return;
                }
                int x, y;
                isMouseDown = true;
                x = e.X;
                y = e.Y;
                // Kept so OnMouseMove can compute deltas and container_DoubleClick can hit-test
                // the same point.
                this.x = x;
                this.y = y;
                CurrentShape = null;
                // OnMouseUp leaves a SelShape in selectShape, so a different shape here was
                // assigned since then, e.g. through SelectedShape; it is inserted at the click
                // point and announced through AddedNode.
                if (!(selectShape is SelShape))
                {
                    UnSelectAll();
                    Shapes.Add(selectShape);
                    selectShape.SetStartPoint(x, y);
                    selectShape.Selected = true;
                    if (AddedNode != null)
                    {
                        AddedNode(selectShape, null);
                    }
                }
                else
                {

                    // A press on empty canvas starts a new rubber band anchored at the point.
                    if (getCurrentShape(x, y) == null)
                    {

                        UnSelectAll();
                        selectShape = new SelShape(x, y);
                        selectShape.Selected = true;
                        selectShape.SetStartPoint(x, y);

                    }
                    else
                    {
                        if (selectShape is SelShape)
                        {
                            // With no group selected, or a click outside the group, the clicked shape
                            // becomes the single selection. A click on a shape of the group moves
                            // the whole group from this point.
                            if (((SelShape)selectShape).SelectedShapes.Count == 0 || !((SelShape)selectShape).SelectedShapes.Contains(getCurrentShape(x, y)))
                            {
                                UnSelectAll();
                                selectShape = getCurrentShape(x, y);
                                selectShape.MoveTo(x, y);
                                selectShape.Selected = true;
                                CurrentShape = selectShape;
                            }
                            else
                            {
                                selectShape.SetStartPoint(x, y);
                                selectShape.ResizeFocus.FocusType = focusType.All;
                                selectShape.ResizeFocus.Cursor = Cursors.SizeAll;
                            }
                        }
                        else
                        {
                            selectShape = getCurrentShape(x, y);
                            selectShape.MoveTo(x, y);
                            selectShape.Selected = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region 扩展主窗体比较方便的方法
        /// <summary>
        /// 增加节点到图件管理对象中
        /// </summary>
        /// <param name="c"></param>
        /// <param name="p"></param>
        internal void AddNode(ShapeBase c,  System.Drawing.Point p)
        {
            // Inserts c at p and raises AddedNode, then clears the selection and leaves an idle
            // SelShape at p, so the next left mouse down does not insert c a second time.
            UnSelectAll();
                selectShape = c;
                Shapes.Add(c);
                selectShape.SetStartPoint(p.X, p.Y);
                selectShape.Selected = true;
                if (AddedNode != null)
                {
                    AddedNode(selectShape, null);
                }
                UnSelectAll();
                selectShape = new SelShape(p.X, p.Y);
                selectShape.Selected = true;
                selectShape.SetStartPoint(p.X, p.Y);
        }

        /// <summary>
        /// Removing a shape that is not in the list changes nothing beyond clearing the selection
        /// flags and repainting.
        /// </summary>
        internal void RemoveNode(ShapeBase c )
        {
            UnSelectAll();
            Shapes.Remove(c);
            Refresh();
        }
        #endregion
    }
}
