using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ValteZo.Common;
using ValteZo.Print.TempletePrint;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Print;
using Xunit;
using CellType = ValteZo.Print.VelraRen.CellType;
using FieldCell = ValteZo.Print.VelraRen.FieldCell;
using VariableCell = ValteZo.Print.VelraRen.VariableCell;
using CellTextVar = ValteZo.Print.VelraRen.CellTextVar;
using CellReportVar = ValteZo.Print.VelraRen.CellReportVar;
using CellCommonVar = ValteZo.Print.VelraRen.CellCommonVar;

namespace CytaNex.Tests
{
    /// <summary>
    /// Print templates made in code, printed, previewed and exported the way the list pages do it.
    /// In the stand-in's collection with PrintDesignTests: Mono's forms on two test threads at once
    /// stop each other.
    /// </summary>
    [Collection("StandIn")]
    public class PrintTests
    {
        const string PrinterName = "CytaNex-Test";

        /// <summary>
        /// Mono finds printers through a CUPS server, and this machine has none; the process is
        /// given one printer entry, so print documents run (preview renders them to page images,
        /// printing to a spool file).
        /// </summary>
        internal static void installPrinter()
        {
            Assembly drawing = typeof(PrintDocument).Assembly;
            Type unix = drawing.GetType("System.Drawing.Printing.PrintingServicesUnix");
            if (Type.GetType("Mono.Runtime") == null || unix == null)
            {
                return;
            }
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(unix.TypeHandle);
            Hashtable printers = (Hashtable)unix.GetField("installed_printers", flags).GetValue(null);
            if (printers.ContainsKey(PrinterName))
            {
                return;
            }
            unix.GetField("cups_installed", flags).SetValue(null, true);
            ConstructorInfo ctor = drawing.GetType("System.Drawing.Printing.SysPrn+Printer").GetConstructors()[0];
            printers[PrinterName] = ctor.Invoke(new object[] { "", "", "", "" });
            unix.GetField("default_printer", flags).SetValue(null, PrinterName);
        }

        internal static IEnumerable<Control> all(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in all(c)) yield return d;
            }
        }

        /// <summary>
        /// Answers the dialogs the next call shows, step by step: each open form of this thread is
        /// offered to the current step until it returns true for one. A step must not block
        /// (click() posts the click). When nothing moves for 20 s, the dialogs still open are
        /// closed, so a failing step fails the test instead of hanging it. Dispose at the end.
        /// </summary>
        internal static IDisposable script(params Func<Form, bool>[] steps)
        {
            Timer timer = new Timer() { Interval = 100 };
            int step = 0;
            DateTime moved = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                // other test classes may run forms on other threads
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList();
                if (step < steps.Length)
                {
                    foreach (Form f in forms)
                    {
                        if (f.Visible && steps[step](f))
                        {
                            step++;
                            moved = DateTime.Now;
                            return;
                        }
                    }
                }
                if ((DateTime.Now - moved).TotalSeconds > 20)
                {
                    moved = DateTime.Now;
                    foreach (Form f in forms.Where(f => f.Modal)) f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button or tool button with this text, after the current step returns.</summary>
        internal static void click(Form f, string text)
        {
            Button button = all(f).OfType<Button>().FirstOrDefault(b => b.Text == text);
            ToolStripItem item = all(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text);
            f.BeginInvoke(new Action(() =>
            {
                if (button != null) button.PerformClick();
                else item.PerformClick();
            }));
        }

        /// <summary>Fills in the file name of a save or open dialog and accepts it.</summary>
        internal static bool fileDialog(Form f, string file)
        {
            ComboBox name = all(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null || !(f.AcceptButton is Button)) return false;
            name.Text = file;
            Button accept = (Button)f.AcceptButton;
            f.BeginInvoke(new Action(accept.PerformClick));
            return true;
        }

        /// <summary>The "第 1 页 / 共 N 页" label of a preview, once it has rendered.</summary>
        internal static string pageLabel(Form preview)
        {
            ToolStrip bar = all(preview).OfType<ToolStrip>().First();
            return bar.Items.Cast<ToolStripItem>().Select(i => i.Text).FirstOrDefault(t => t != null && t.Contains("共")) ?? "";
        }

        internal static readonly object[][] Fruit = new object[][]
        {
            new object[] { "苹果", 12.5m }, new object[] { "香蕉", 3m }, new object[] { "橙子", 7.25m },
            new object[] { "梨", 10m }, new object[] { "葡萄", 1m }
        };

        /// <summary>The data a list page hands to the printers: one detail source.</summary>
        internal static BestReport report()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("amount", typeof(decimal));
            foreach (object[] row in Fruit) dt.Rows.Add(row);
            BestReport rep = new BestReport();
            BestReportSource source = new BestReportSource() { Caption = "水果", IsDetail = true, dataView = dt.DefaultView };
            source.Columns.Add("name", new FieldColumn() { FieldName = "name", Caption = "名称" });
            source.Columns.Add("amount", new FieldColumn() { FieldName = "amount", Caption = "金额" });
            rep.ReportSource.Add(source);
            rep.company = new CompanyInfo() { Company = "示例公司" };
            return rep;
        }

        static FieldCell field(Grid g, int row, int col, string id, string fieldName, FunType fun)
        {
            // the designer's cell type switch replaces the cell
            g.Rows[row].Cells[col].CellType = CellType.Field;
            FieldCell f = (FieldCell)g.Rows[row].Cells[col];
            f.ID = id;
            f.FieldName = fieldName;
            f.FunType = fun;
            return f;
        }

        /// <summary>
        /// A list template on a new grid (one cell): a header row, one detail row (name, amount)
        /// printed two rows a page, and a page footer with the page total of amount.
        /// </summary>
        internal static void buildListTemplate(Grid g)
        {
            g.AddColumn();
            g.AddRow();
            g.AddRow();
            g.Rows[0].RowType = RowType.PageHead;
            g.Rows[0].Cells[0].Text = "名称";
            g.Rows[0].Cells[1].Text = "金额";
            g.Rows[1].RowType = RowType.PageDetail;
            field(g, 1, 0, "name", "name", FunType.无定义);
            FieldCell amount = field(g, 1, 1, "amount", "amount", FunType.无定义);
            amount.DataType = ColumnDataType.数值;
            amount.Format = "0.00";
            g.Rows[2].RowType = RowType.PageFooter;
            g.Rows[2].Cells[0].Text = "本页合计";
            field(g, 2, 1, "total", "amount", FunType.求和).Format = "0.00";
            g.DetailRows = 2;
        }

        /// <summary>The list template saved to its XML, as the designer saves it.</summary>
        internal static XmlNode listTemplate(BestReport action)
        {
            Grid g = new Grid();
            g.Load(action);
            g.CreateNew();
            buildListTemplate(g);
            return g.ToXmlNode(new XmlDocument());
        }

        internal static List<string> capture(Grid grid)
        {
            List<string> printed = new List<string>();
            grid.DrawCellValue += e => printed.Add(grid.CurrentPage + "|" + e.Cell.ID + "|" + e.Cell.getPntText());
            return printed;
        }

        internal static readonly string[] ExpectedPages =
        {
            "1|name|苹果", "1|amount|12.50", "1|name|香蕉", "1|amount|3.00", "1|total|15.50",
            "2|name|橙子", "2|amount|7.25", "2|name|梨", "2|amount|10.00", "2|total|17.25",
            "3|name|葡萄", "3|amount|1.00", "3|total|1.00"
        };

        [Fact]
        public void GridTemplatePrintsEveryPageOnTheNamedPrinter()
        {
            installPrinter();
            BestReport action = report();
            action.ReportNode = listTemplate(action);
            Grid grid = new Grid();
            grid.Load(action);
            List<string> printed = capture(grid);

            grid.Print(PrinterName);

            Assert.Equal(ExpectedPages, printed.Where(p => !p.EndsWith("|")).ToArray());

            // one record a page: each page total is that record's amount alone
            Grid one = new Grid();
            one.Load(action);
            one.DetailRows = 1;
            printed = capture(one);
            one.Print(PrinterName);
            Assert.Equal(new[] { "1|total|12.50", "2|total|3.00", "3|total|7.25", "4|total|10.00", "5|total|1.00" }, printed.Where(p => p.Contains("|total|")).ToArray());
        }

        /// <summary>
        /// A list grid printed as it shows: rows 30 high plus the 4 between them, under a bottom
        /// limit of 100, go two to a page, and the row that starts a page counts on that page.
        /// </summary>
        [Fact]
        public void GridReportPagesEndAtTheBottomLimit()
        {
            DataGridView dgv = new DataGridView() { AllowUserToAddRows = false };
            dgv.Columns.Add("name", "名称");
            dgv.RowTemplate.Height = 30;
            for (int i = 0; i < 6; i++) dgv.Rows.Add("行" + i);
            ValteZo.Print.Common.GridReportSource source = new ValteZo.Print.Common.GridReportSource() { DataGridView = dgv, Bottom = 100 };
            source.CalculatePages();
            Assert.Equal(new[] { "0-1", "2-3", "4-5" }, source.Pages.Select(p => p.RowFrom + "-" + p.RowTo).ToArray());
        }

        /// <summary>The capital amount a bill prints writes each unit once, 万 included.</summary>
        [Fact]
        public void CapitalAmountWritesEachUnitOnce()
        {
            Assert.Equal("壹亿贰仟零叁拾万零伍仟元整", CommonUtils.convRMB(120305000m));
            Assert.Equal("壹亿贰仟万零伍仟元整", CommonUtils.convRMB(120005000m));
        }

        [Fact]
        public void TemplateLoadedAndSavedAgainIsUnchanged()
        {
            BestReport action = report();
            action.ReportVariableName["customer"] = "客户";
            Grid g = new Grid();
            g.Load(action);
            g.CreateNew();
            buildListTemplate(g);
            // a title of text, the customer variable and the page number
            g.Rows[0].Cells[0].CellType = CellType.Variable;
            VariableCell title = (VariableCell)g.Rows[0].Cells[0];
            title.Vars.Add(new CellTextVar(title) { Text = "客户：" });
            title.Vars.Add(new CellReportVar(title) { VarName = "customer", Text = "客户" });
            title.Vars.Add(new CellCommonVar(title) { VarType = CommonVarType.页码 });
            action.ReportNode = g.ToXmlNode(new XmlDocument());

            Grid loaded = new Grid();
            loaded.Load(action);
            Assert.Equal("客户：{客户}{页码}", loaded.Rows[0].Cells[0].Text);
            Assert.Equal(action.ReportNode.OuterXml, loaded.ToXmlNode(new XmlDocument()).OuterXml);
        }

        [Fact]
        public void BarcodeCellDrawsTheCodeOfItsText()
        {
            Grid g = new Grid();
            g.ColumnStyles[0].Width = 240;
            g.Rows[0].Height = 60;
            g.resetBound();
            Cell cell = g.Rows[0].Cells[0];
            cell.Text = "A123";
            cell.DrawBarcode = true;
            cell.PrintBounds = cell.Bounds;

            using (Bitmap page = new Bitmap(400, 200))
            {
                using (Graphics gr = Graphics.FromImage(page))
                {
                    gr.Clear(Color.White);
                    cell.Print(gr, new DrawCellEvent(cell));
                }
                ZXing.Result read = new ZXing.BarcodeReader().Decode(page);
                Assert.NotNull(read);
                Assert.Equal(ZXing.BarcodeFormat.CODE_39, read.BarcodeFormat);
                Assert.Equal("A123", read.Text);
            }
        }

        [Fact]
        public void TempleteBillPreviewSplitsTheDetailRowsIntoPages()
        {
            installPrinter();
            BestReport action = report();
            TblPrinter design = new TblPrinter();
            design.CreateBill();
            design.PageDetailRows = 2;
            cell title = (cell)ShapeBase.getShape(ShapeItemType.Cell, design);
            title.Text = "水果清单";
            ValteZo.Print.TempletePrint.FieldCell name = (ValteZo.Print.TempletePrint.FieldCell)ShapeBase.getShape(ShapeItemType.Field, design);
            name.FieldName = "name";
            name.FunType = FunType.平行;
            name.Y = 60;
            ValteZo.Print.TempletePrint.FieldCell total = (ValteZo.Print.TempletePrint.FieldCell)ShapeBase.getShape(ShapeItemType.Field, design);
            total.FieldName = "amount";
            total.FunType = FunType.求和;
            total.FunRange = FunRange.本页;
            total.Y = 200;
            // the designer labels a field with its caption; a cell without text draws nothing
            name.Text = "名称";
            total.Text = "合计";
            foreach (cell c in new cell[] { title, name, total })
            {
                c.Width = 120;
                c.Height = 20;
                design.Shapes.Add(c);
            }
            action.ReportNode = design.ToXmlNode(new XmlDocument());

            TblPrinter printer = new TblPrinter();
            printer.Load(action);
            string label = null;
            using (script(f =>
            {
                if (!(f is frmTempleteReportPreview) || !pageLabel(f).Contains("共 3 页")) return false;
                label = pageLabel(f);
                f.Close();
                return true;
            }))
            {
                printer.PrintView();
            }

            Assert.Equal("第 1 页 / 共 3 页", label);
            Assert.Equal(new[] { "1-2", "3-4", "5-5" }, printer.Pages.Select(p => p.RowFrom + "-" + p.RowTo).ToArray());
            Assert.Equal(3, printer.Shapes.Count);
            Assert.Equal("amount", ((ValteZo.Print.TempletePrint.FieldCell)printer.Shapes[2]).FieldName);
        }

        static void mouse(TblPrinter design, string method, int x, int y)
        {
            typeof(TblPrinter).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(design, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// The template designer: a line's end dragged up past its other end keeps both points,
        /// also once the mouse hovers over the page; a cell without print settings draws its text.
        /// </summary>
        [Fact]
        public void TempleteDesignerLineKeepsItsPointsAndCellDrawsWithoutSettings()
        {
            TblPrinter design = new TblPrinter();
            design.CreateBill();
            new LineMenuItem(new Point(100, 100), design).PerformClick();
            line l = (line)design.Shapes[0];
            mouse(design, "OnMouseDown", 100, 100);
            mouse(design, "OnMouseMove", 200, 50);
            mouse(design, "OnMouseUp", 200, 50);
            mouse(design, "OnMouseMove", 150, 75);
            Assert.Equal("100,100-200,50", l.X + "," + l.Y + "-" + l.X2 + "," + l.Y2);

            cell title = new cell() { Text = "抬头" };
            using (Bitmap page = new Bitmap(200, 100))
            using (Graphics g = Graphics.FromImage(page))
            {
                title.Draw(g);
            }
        }

        internal static List<string[]> readSheet(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                List<string[]> rows = new List<string[]>();
                for (int i = 0; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    rows.Add(row == null ? new string[0] : Enumerable.Range(0, Math.Max((int)row.LastCellNum, 0))
                        .Select(j => row.GetCell(j) == null ? "" : row.GetCell(j).CellType == NPOI.SS.UserModel.CellType.Numeric
                            ? row.GetCell(j).NumericCellValue.ToString() : row.GetCell(j).StringCellValue).ToArray());
                }
                return rows;
            }
        }

        [Fact]
        public void GridExportWritesTheRowsTheGridShows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("amount", typeof(decimal));
            dt.Columns.Add("memo");
            foreach (object[] row in Fruit) dt.Rows.Add(row[0], row[1], "备注");
            Form form = new Form() { Width = 600, Height = 400 };
            DataGridView dgv = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = dt };
            form.Controls.Add(dgv);
            form.Show();
            Application.DoEvents();
            dgv.Columns["name"].HeaderText = "名称";
            dgv.Columns["amount"].HeaderText = "金额";
            dgv.Columns["memo"].Visible = false;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            try
            {
                using (script(f => fileDialog(f, file), f =>
                {
                    // the export dialog shows the file's path once it is written
                    if (!(f is ExportExcelEx) || !all(f).Any(c => c.Visible && c.Text == file)) return false;
                    f.Close();
                    return true;
                }))
                {
                    CommonUtils.ExportExcel("水果", "", dgv);
                }

                List<string[]> rows = readSheet(file);
                Assert.Equal("水果", rows[0][0]);
                Assert.Equal(new[] { "名称", "金额" }, rows[2]);
                Assert.Equal(Fruit.Select(r => r[0] + "|" + r[1]).ToArray(), rows.Skip(3).Select(r => r[0] + "|" + r[1]).ToArray());
            }
            finally
            {
                form.Close();
                File.Delete(file);
            }
        }
    }
}
