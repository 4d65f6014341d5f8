/*
 * Lets the user edit each bill type's numbering rule (prefix, date format, sequence width, suffix)
 * in a grid and save only the rows that changed. Load fetches the bill types, adds one row per
 * type with its BillType object kept in the row Tag, and fills a preview cell through showExample.
 * Every finished cell edit refreshes that row's preview. Save compares each row's cells with its
 * Tag object, using the same defaults as Load (empty text and width 4), and sends all differing
 * rows in one batch request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity;

namespace CytaNex.service.billtype
{
    /// <summary>
    /// 编码规则：各单据类型的编号 = 前缀 + 日期（日期格式）+ 流水号（位数）+ 后缀，System/genBillNum 按此生成单据号
    /// </summary>
    public partial class frmCodeSettting : Form
    {
        /// <summary>
        /// 可选的日期格式，空为不含日期
        /// </summary>
        public static readonly object[] CodeTypes = { "", "yyyyMMdd", "yyMMdd", "yyyyMM", "yyMM", "yyyy" };

        /// <summary>
        /// 按规则得到当天的第一个编号
        /// </summary>
        public static string example(string prefix, string codeType, int numLen, string suffix)
        {
            // With prefix "SO", codeType "yyMMdd", numLen 4 and suffix "", the result is "SO",
            // then six digits of today's date, then "0001". An empty codeType leaves out the date,
            // and a numLen of 1 or less leaves just "1".
            return prefix + (string.IsNullOrEmpty(codeType) ? "" : DateTime.Today.ToString(codeType)) + "1".PadLeft(numLen, '0') + suffix;
        }

        /// <summary>
        /// Holds the bill types from the last Load; each grid row points at one of them through its
        /// Tag.
        /// </summary>
        private List<BillType> list = new List<BillType>();

        public frmCodeSettting()
        {
            InitializeComponent();
            // The options must be in the combo column before any rows are added, because a combo
            // cell whose value is not among its Items raises a DataError.
            colCodeType.Items.AddRange(CodeTypes);
        }

        private void frmCodeSettting_Load(object sender, EventArgs e)
        {
            list = new BillTypeListService().getSelectDataList().loadDataObject<BillType>();
            dgv.Rows.Clear();
            foreach (BillType bt in list)
            {
                // Adds a stored date format that is not in CodeTypes, so the row's value stays
                // valid for the combo.
                if (!colCodeType.Items.Contains(bt.codeType ?? ""))
                {
                    colCodeType.Items.Add(bt.codeType);
                }
                // A null codeType is shown as "" and a null numLen as 4. Save compares against
                // these same defaults, so untouched rows do not count as changed.
                int i = dgv.Rows.Add(bt.billTypeId, bt.billTypeName, bt.prefix, bt.codeType ?? "", bt.numLen ?? 4, bt.suffix, "");
                // Save uses the Tag to read billTypeId and the original values.
                dgv.Rows[i].Tag = bt;
                showExample(dgv.Rows[i]);
            }
        }

        private void showExample(DataGridViewRow r)
        {
            r.Cells[colExample.Index].Value = example(CommonUtils.cString(r.Cells[colPrefix.Index].Value), CommonUtils.cString(r.Cells[colCodeType.Index].Value),
                CommonUtils.cInt(r.Cells[colNumLen.Index].Value), CommonUtils.cString(r.Cells[colSuffix.Index].Value));
        }

        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            showExample(dgv.Rows[e.RowIndex]);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is part of the comparison.
            dgv.EndEdit();
            List<JObject> updates = new List<JObject>();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                BillType bt = r.Tag as BillType;
                string prefix = CommonUtils.cString(r.Cells[colPrefix.Index].Value);
                string codeType = CommonUtils.cString(r.Cells[colCodeType.Index].Value);
                int numLen = CommonUtils.cInt(r.Cells[colNumLen.Index].Value);
                string suffix = CommonUtils.cString(r.Cells[colSuffix.Index].Value);
                if (prefix != (bt.prefix ?? "") || codeType != (bt.codeType ?? "") || numLen != (bt.numLen ?? 4) || suffix != (bt.suffix ?? ""))
                {
                    // A changed row sends its whole rule, not only the fields that differ.
                    updates.Add(new JObject { ["billTypeId"] = bt.billTypeId, ["prefix"] = prefix, ["codeType"] = codeType, ["numLen"] = numLen, ["suffix"] = suffix });
                }
            }
            // When nothing changed, the form closes without a request and DialogResult is not set
            // to OK.
            if (updates.Count == 0)
            {
                this.Close();
                return;
            }
            try
            {
                // A single synchronous POST carries every changed row in an "updates" array.
                ResponseVO<object> vo = HttpUtils.Url(Api.FormBatchUpdate).SetQueryParam("type", PageComponentEnum.MENU_CODE_BILLTYPE_PAGE)
                    .post<object>(new { updates = updates });
                if (!vo.isSuccess())
                {
                    // On failure the form stays open and the edits are kept, so the user can
                    // retry.
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // On a form shown modally, this closes it and tells the caller that the rules were
                // saved.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from the request are shown to the user, and the form stays open.
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
