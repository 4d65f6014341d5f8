/*
 * Drives the print-template dialog of one list page through scripted UI steps, then checks what
 * the print service stored and produced. Each test builds the page's data with report() and gets a
 * template in one of two ways: insert() stores it directly, or the script creates it in the
 * designer. It then opens frmBillPrintDesign modally while script() answers each dialog in turn,
 * and reads the results back through a fresh BillPrintService. list and select find rows by title,
 * and select returns false until the row exists, so a step simply waits for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ValteZo.BaseForm;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Print.BillPrint;
using ValteZo.Print.Common;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Print;
using Xunit;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The print menu of a list page against the stand-in: templates designed and kept through
    /// resource/*, then previewed and exported with the page's data.
    /// </summary>
    [Collection("StandIn")]
    public class PrintDesignTests
    {
        /// <summary>
        /// Every template here belongs to this page, and its ToString() is the pageId stored with
        /// each resource.
        /// </summary>
        const PageComponentEnum Page = PageComponentEnum.SALEOUT;

        public PrintDesignTests(StandInFixture standIn)
        {
            // xUnit builds a new instance for each test, so sign-in happens before every test's
            // service calls.
            standIn.SignIn();
        }

        static ListView list(Form f)
        {
            // Takes the first ListView in a depth-first walk of the controls and throws if the
            // form has none.
            return all(f).OfType<ListView>().First();
        }

        static bool select(Form f, string title)
        {
            // Matches on the item's Text, the template title; when two rows share a title, the
            // first one is selected.
            ListViewItem item = list(f).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == title);
            if (item == null) return false;
            item.Selected = true;
            return true;
        }

        /// <summary>A template of the page, stored through the service as the designer stores it.</summary>
        static Resource insert(BestReport action, string title)
        {
            // A fresh Guid makes each call a new row; data is the XML declaration followed by the
            // three-row list template's OuterXml.
            Resource resource = new Resource()
            {
                id = Guid.NewGuid().ToString(),
                pageId = Page.ToString(),
                title = title,
                type = "bill_print",
                data = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + listTemplate(action).OuterXml
            };
            new BillPrintService(Page, action).insert(resource);
            return resource;
        }

        [Fact]
        public void DesignedTemplateIsSavedMadeDefaultAndPreviewedFromTheList()
        {
            // The preview renders through a print document, which needs a printer entry on Mono.
            installPrinter();
            BestReport action = report();
            // A random six-character suffix keeps lookups by title limited to this test's
            // template.
            string title = "出库单 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Steps in order: create a report, name it, open it in the designer, lay it out and
            // save, make it the default, then wait for the default mark and close.
            using (script(
                f => { if (!(f is frmBillPrintDesign)) return false; click(f, "创建报表"); return true; },
                f =>
                {
                    if (!(f is frmCreateReport)) return false;
                    ((frmCreateReport)f).txtName.Text = title;
                    click(f, "确定");
                    return true;
                },
                f => { if (!(f is frmBillPrintDesign) || !select(f, title)) return false; click(f, "设计报表"); return true; },
                f =>
                {
                    // the user lays out the grid and saves
                    if (!(f is frmBestReportDesigner)) return false;
                    // The designer keeps its grid in a private field, read by reflection so
                    // buildListTemplate lays it out just as a user would.
                    Grid grid = (Grid)typeof(frmBestReportDesigner).GetField("grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    buildListTemplate(grid);
                    // Both clicks are posted, so save runs before close once this step has
                    // returned.
                    click(f, "保存");
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmBillPrintDesign) || !select(f, title)) return false; click(f, "设为默认"); return true; },
                f =>
                {
                    // SubItems[2] shows "√" for the default; the step keeps returning false until
                    // the list has refreshed, and only then closes the dialog.
                    if (!(f is frmBillPrintDesign) || list(f).Items.Cast<ListViewItem>().First(i => i.Text == title).SubItems[2].Text != "√") return false;
                    f.Close();
                    return true;
                }))
            {
                // ShowDialog blocks here, and the script's timer ticks inside its message loop.
                new frmBillPrintDesign(Page, action).ShowDialog();
            }

            BillPrintService service = new BillPrintService(Page, report());
            Resource saved = service.getList().Single(r => r.title == title);
            Assert.True(saved.isDefault);
            Assert.Equal("bill_print", saved.type);
            // Three rows survive the save: page head, detail and page footer.
            Assert.Equal(3, service.getNodeByData(service.getById(saved.id)).SelectSingleNode("Rows").ChildNodes.Count);

            // 打印预览 of the list page prints with the default template
            List<string> printed = new List<string>();
            // Each drawn cell is recorded as page|id|text; cells with empty text end in "|" and
            // are dropped at the assertion.
            service.DrawCellValue += e => printed.Add(e.Cell.ownGrid.CurrentPage + "|" + e.Cell.ID + "|" + e.Cell.getPntText());
            string label = null;
            using (script(f =>
            {
                // With 5 rows at 2 detail rows a page, the pages hold 2, 2 and 1 rows, so the step
                // waits for "共 3 页".
                if (!(f is frmBestReportPreview) || !pageLabel(f).Contains("共 3 页")) return false;
                label = pageLabel(f);
                f.Close();
                return true;
            }))
            {
                service.Print(true);
            }

            Assert.Equal("第 1 页 / 共 3 页", label);
            // The page totals in ExpectedPages are 12.5+3=15.50, 7.25+10=17.25 and 1.00.
            Assert.Equal(ExpectedPages, printed.Where(p => !p.EndsWith("|")).ToArray());
        }

        [Fact]
        public void TemplateExportedToRpdImportsWholeAndCopyRenameDeleteKeepTheList()
        {
            BestReport action = report();
            string title = "报表 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Stored directly, so the dialog starts with this template already listed.
            Resource original = insert(action, title);
            // A random temp name; the finally block removes the file even when a step fails.
            string rpd = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rpd");
            try
            {
                using (script(
                    f => { if (!(f is frmBillPrintDesign) || !select(f, title)) return false; click(f, "导出模板"); return true; },
                    f => fileDialog(f, rpd),
                    f => { if (!(f is frmBillPrintDesign) || !File.Exists(rpd)) return false; click(f, "导入模板"); return true; },
                    f => fileDialog(f, rpd),
                    f =>
                    {
                        // The import keeps the title, so two rows must show it before the copy is
                        // made from the first.
                        if (!(f is frmBillPrintDesign) || list(f).Items.Cast<ListViewItem>().Count(i => i.Text == title) != 2) return false;
                        select(f, title);
                        click(f, "创建副本");
                        return true;
                    },
                    f =>
                    {
                        // double-click on the copy opens its name and description
                        if (!(f is frmBillPrintDesign) || !select(f, title + " 副本")) return false;
                        ListView lv = list(f);
                        // OnItemActivate is protected and stands in for a double-click; it is
                        // posted because it opens a modal dialog, which would block the step.
                        MethodInfo activate = typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance);
                        f.BeginInvoke(new Action(() => activate.Invoke(lv, new object[] { EventArgs.Empty })));
                        return true;
                    },
                    f =>
                    {
                        if (!(f is frmReportNameEdit)) return false;
                        ((frmReportNameEdit)f).txtName.Text = title + " 改";
                        ((frmReportNameEdit)f).txtDesc.Text = "改过名";
                        click(f, "确定");
                        return true;
                    },
                    f =>
                    {
                        if (!(f is frmBillPrintDesign) || !select(f, title + " 改")) return false;
                        // SubItems[1] is the description column, which must show the new text
                        // before the delete.
                        if (list(f).SelectedItems[0].SubItems[1].Text != "改过名") return false;
                        click(f, "删除报表");
                        return true;
                    },
                    f =>
                    {
                        // 您真的要删除吗？
                        if (f is frmBillPrintDesign || !(f.AcceptButton is Button)) return false;
                        // The confirmation is any other form whose AcceptButton is a Button; its
                        // click is posted for the same reason.
                        Button ok = (Button)f.AcceptButton;
                        f.BeginInvoke(new Action(ok.PerformClick));
                        return true;
                    },
                    f =>
                    {
                        // This step succeeds only once the renamed copy can no longer be selected,
                        // that is after the delete.
                        if (!(f is frmBillPrintDesign) || select(f, title + " 改")) return false;
                        f.Close();
                        return true;
                    }))
                {
                    new frmBillPrintDesign(Page, action).ShowDialog();
                }

                BillPrintService service = new BillPrintService(Page, action);
                List<Resource> mine = service.getList().Where(r => r.title.StartsWith(title)).ToList();
                // The copy was renamed and then deleted, leaving the original and the import, both
                // with the same title.
                Assert.Equal(new[] { title, title }, mine.Select(r => r.title).ToArray());
                Resource imported = mine.Single(r => r.id != original.id);
                // Both sides pass through getNodeByData, so the comparison is of the parsed
                // templates rather than the raw strings.
                Assert.Equal(service.getNodeByData(original.data).OuterXml, service.getNodeByData(service.getById(imported.id)).OuterXml);
            }
            finally
            {
                File.Delete(rpd);
            }
        }

        [Fact]
        public void PublicTemplateIsCopiedIntoThePagesTemplates()
        {
            BestReport action = report();
            string title = "公共 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The service with isSys set to 1 addresses the public template library rather than
            // the page's own list.
            BillPrintService library = new BillPrintService(Page, action) { isSys = 1 };
            library.insert(new Resource()
            {
                id = Guid.NewGuid().ToString(),
                pageId = Page.ToString(),
                title = title,
                type = "bill_print",
                data = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + listTemplate(action).OuterXml
            });
            // Opens the library, picks the template, references it, then waits until it appears in
            // the page's list.
            using (script(
                f => { if (!(f is frmBillPrintDesign)) return false; click(f, "公共模板库"); return true; },
                f => { if (!(f is frmBillPrintSystemDesign) || !select(f, title)) return false; click(f, "引用模板"); return true; },
                f =>
                {
                    if (!(f is frmBillPrintDesign) || !select(f, title)) return false;
                    f.Close();
                    return true;
                }))
            {
                new frmBillPrintDesign(Page, action).ShowDialog();
            }

            BillPrintService service = new BillPrintService(Page, action);
            Resource copy = service.getList().Single(r => r.title == title);
            Resource shared = library.getList().Single(r => r.title == title);
            Assert.NotEqual(shared.id, copy.id);
            // The copy gets its own id, but its stored content equals the library entry's.
            Assert.Equal(library.getById(shared.id), service.getById(copy.id));
        }

        [Fact]
        public void ExportOfTheListWritesTheDefaultTemplateFilledWithTheRowsToXls()
        {
            BestReport action = report();
            Resource resource = insert(action, "导出 " + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Makes this resource the page's default in the local profile, which is what
            // ExportExcel prints with.
            LocalProfileData.own().DefaultTemplete[Page.ToString()] = resource.id;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            try
            {
                using (script(f => fileDialog(f, file)))
                {
                    new BillPrintService(Page, action).ExportExcel();
                }

                // Numeric cells come back as the text of their double, so 12.5 reads as "12.5",
                // the same as the decimal's text.
                List<string[]> rows = readSheet(file);
                Assert.Equal(new[] { "名称", "金额" }, rows[0]);
                // Rows 1 to 5 hold the fruit, and row 6 holds the total 12.5+3+7.25+10+1 = 33.75.
                Assert.Equal(Fruit.Select(r => r[0] + "|" + r[1]).ToArray(), rows.Skip(1).Take(5).Select(r => r[0] + "|" + r[1]).ToArray());
                // one sheet is one page: the page total is the total of all rows
                Assert.Equal(new[] { "本页合计", "33.75" }, rows[6]);
            }
            finally
            {
                // Runs even when an assertion fails, so no temp file is left behind.
                File.Delete(file);
            }
        }
    }
}
