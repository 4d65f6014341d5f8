/*
 * Fetches the page's import settings and builds one read-only preview column for each configured
 * item. Opening a file and saving a template are enabled only after that fetch succeeds. Opening a
 * file parses it with NPOI into dictionaries keyed by field name, checks the required columns and
 * cells, fills in defaultValue, and previews the rows. Import posts those rows with the two
 * checkbox flags in one request and closes with OK on success. Because the open and template
 * buttons start disabled, config is always loaded before either can run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Excel import of a page: the server names the columns (Form/importConfig), the rows are
    /// read from the first sheet of an .xls whose first row holds the column titles, and are sent
    /// in one request (Form/importData). OK means the list should refresh.
    /// </summary>
    public partial class frmImportExcelBase : Form
    {
        private PageComponentEnum page;
        private ImportConfig config;
        /// <summary>
        /// Stays null until a parse succeeds and is reset at the start of every parse, which keeps
        /// btImport disabled and makes btImport_Click return.
        /// </summary>
        private List<Dictionary<string, object>> rows;

        /// <summary>
        /// Values every imported row gets for the fields the sheet leaves empty.
        /// </summary>
        public Dictionary<string, object> defaultValue = new Dictionary<string, object>();

        public frmImportExcelBase(PageComponentEnum page)
        {
            InitializeComponent();
            this.page = page;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                var resp = HttpUtils.Url(Api.FormImportConfig)
                    .SetQueryParam("type", page)
                    .getResp<ImportConfig>();
                if (!resp.isSuccess())
                {
                    CommonUtils.alertMessage(resp.message);
                    return;
                }
                config = resp.data;
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
                return;
            }
            this.Text = "导入 - " + config.title;
            var titles = new List<string>();
            dgv.Columns.Clear();
            foreach (var item in config.items)
            {
                // An item with isNull set is optional. Required items get the (*) suffix, which
                // the template also writes and loadFile strips before matching.
                titles.Add(item.isNull ? item.title : item.title + "(*)");
                var col = new DataGridViewTextBoxColumn();
                col.HeaderText = item.title;
                col.Name = item.fieldName;
                col.ReadOnly = true;
                col.Width = 100;
                dgv.Columns.Add(col);
            }
            lblInfo.Text = "Excel第一行为列标题：" + string.Join("、", titles) + "，带(*)的列必须填写。";
            btOpen.Enabled = true;
            btTemplate.Enabled = true;
        }

        private void btOpen_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                loadFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the sheet into rows keyed by field name; columns are matched by their title (or
        /// field name) in the first row, and other columns are skipped.
        /// </summary>
        private bool loadFile(string fileName)
        {
            // Clears the earlier result first, so a failed parse leaves no stale rows that could
            // be imported.
            rows = null;
            dgv.Rows.Clear();
            btImport.Enabled = false;
            var list = new List<Dictionary<string, object>>();
            try
            {
                // FileShare.ReadWrite allows the file to be read while another program still has
                // it open.
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var workbook = new HSSFWorkbook(stream);
                    var sheet = workbook.GetSheetAt(0);
                    // The header is the first stored row, whatever its index. NPOI returns null
                    // when that row doesn't exist.
                    var header = sheet.GetRow(sheet.FirstRowNum);
                    if (header == null)
                    {
                        CommonUtils.alertMessage("Excel文件中没有数据！");
                        return false;
                    }
                    var fields = new Dictionary<int, ImportField>();
                    // LastCellNum is one past the last cell index, hence the < bound.
                    for (int c = header.FirstCellNum; c < header.LastCellNum; c++)
                    {
                        // A template title such as "Qty(*)" becomes "Qty" and then matches an item
                        // by title or by field name; headers matching no item are skipped.
                        var text = CommonUtils.getString(getCellValue(header.GetCell(c))).Trim().Replace("(*)", "");
                        var item = config.items.Find(v => v.title == text || v.fieldName == text);
                        if (item != null)
                        {
                            fields[c] = item;
                        }
                    }
                    // Only required items must appear as columns; optional ones may be missing
                    // from the sheet.
                    var missing = config.items.FindAll(v => !v.isNull && !fields.ContainsValue(v));
                    if (missing.Count > 0)
                    {
                        CommonUtils.alertMessage("Excel文件缺少必须的列：" + string.Join("、", missing.ConvertAll(v => v.title)));
                        return false;
                    }
                    // Data starts on the row after the header. Messages report r + 1, the
                    // one-based number Excel shows, so r = 3 is reported as row 4.
                    for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                    {
                        var row = sheet.GetRow(r);
                        // Rows that NPOI never stored come back null and are skipped.
                        if (row == null) continue;
                        var data = new Dictionary<string, object>();
                        bool empty = true;
                        foreach (var c in fields.Keys)
                        {
                            var value = getCellValue(row.GetCell(c));
                            if (value != null && !string.IsNullOrEmpty(value.ToString()))
                            {
                                empty = false;
                            }
                            data[fields[c].fieldName] = value;
                        }
                        // A row whose mapped cells are all blank is skipped rather than rejected.
                        if (empty) continue;
                        foreach (var item in fields.Values)
                        {
                            // The first blank required cell aborts the whole file, and rows stays
                            // null.
                            if (!item.isNull && (data[item.fieldName] == null || string.IsNullOrEmpty(data[item.fieldName].ToString())))
                            {
                                CommonUtils.alertMessage(string.Format("第{0}行的[{1}]不能为空！", r + 1, item.title));
                                return false;
                            }
                        }
                        if (defaultValue != null)
                        {
                            foreach (var key in defaultValue.Keys)
                            {
                                // A default fills a key that is absent, null or blank; a value the
                                // sheet supplied is kept. Defaults may add keys with no grid
                                // column, and the preview doesn't show those.
                                if (!data.ContainsKey(key) || data[key] == null || string.IsNullOrEmpty(data[key].ToString()))
                                {
                                    data[key] = defaultValue[key];
                                }
                            }
                        }
                        list.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage("读取Excel文件失败：" + ex.Message);
                return false;
            }

            // Preview cells are matched by column Name, which OnLoad set to each item's field
            // name.
            foreach (var data in list)
            {
                int i = dgv.Rows.Add();
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (data.ContainsKey(col.Name))
                    {
                        dgv.Rows[i].Cells[col.Index].Value = data[col.Name];
                    }
                }
            }
            rows = list;
            lblCount.Text = "共 " + list.Count + " 行";
            // A sheet holding only the header gives zero rows and leaves Import disabled.
            btImport.Enabled = list.Count > 0;
            return true;
        }

        private object getCellValue(ICell cell)
        {
            if (cell == null) return null;
            // A formula cell is read by the type of its cached result, so the last computed value
            // is used.
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    // Date-formatted numbers become text in yyyy-MM-dd HH:mm:ss form; other
                    // numbers become decimal.
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        DateTime? date = cell.DateCellValue;
                        return date == null ? null : date.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    return Convert.ToDecimal(cell.NumericCellValue);
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.String:
                    return cell.StringCellValue.Trim();
                default:
                    // Blank and error cells give null, so they count as empty in loadFile.
                    return null;
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            if (rows == null || rows.Count == 0) return;
            // Clearing existing data needs a second confirmation, and declining cancels the
            // import.
            if (chkClear.Checked && !CommonUtils.confirmMessage("导入前将清空原有数据，确认继续吗？"))
            {
                return;
            }
            var data = new ImportData()
            {
                canCover = chkCover.Checked,
                clearData = chkClear.Checked,
                list = rows
            };
            try
            {
                // The cursor is restored on both the normal path and the exception path.
                Cursor = Cursors.WaitCursor;
                var resp = HttpUtils.Url(Api.FormImportData)
                    .SetQueryParam("type", page)
                    .post<object>(data);
                Cursor = Cursors.Default;
                if (!resp.isSuccess())
                {
                    CommonUtils.alertMessage(resp.message);
                    return;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                CommonUtils.errorMessage(ex.Message);
                return;
            }
            // The count shown is the number of rows sent, not a figure returned by the server.
            CommonUtils.alertMessage("成功导入 " + rows.Count + " 行数据！");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves an empty sheet with the column titles the import expects.
        /// </summary>
        private void btTemplate_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            dlg.FileName = config.title + ".xls";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                var workbook = new HSSFWorkbook();
                var sheet = workbook.CreateSheet(config.title);
                var header = sheet.CreateRow(0);
                for (int i = 0; i < config.items.Count; i++)
                {
                    var item = config.items[i];
                    // Uses the same (*) marking as the hint, which loadFile strips, so a saved
                    // template matches every item.
                    header.CreateCell(i).SetCellValue(item.isNull ? item.title : item.title + "(*)");
                    // The width is in units of 1/256 of a character, so this sets 20 characters.
                    sheet.SetColumnWidth(i, 20 * 256);
                }
                // FileMode.Create overwrites any existing file with the same name.
                using (var stream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
