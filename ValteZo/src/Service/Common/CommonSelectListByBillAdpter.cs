/*
 * Adds multi-selection to the standard bill list form. A "sel" checkbox column is placed first
 * unless the configuration already has one. A click in that column, or the select-all and
 * clear-all buttons, writes the flag both to the bound JObject and to the cell. The confirm button
 * commits edits, collects the checked rows from the grid's data source and passes them to the
 * overridable validData. It sets the form's result to OK only when that check passes, and alerts
 * when nothing is checked.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Properties;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class CommonSelectListByBillAdpter : CommonListAdpter
    {
        DataGridView dgv;
        public CommonSelectListByBillAdpter() : base()
        {
            dgv = form.getGrid();
            dgv.CellClick += Dgv_CellClick;
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the "sel" column inserted in initalLayout; RowIndex -1 is the header
            // row.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                var data = dgv.Rows[e.RowIndex].DataBoundItem as JObject;
                // On the first click a row without "sel" becomes true; later clicks invert the
                // current value.
                if (!data.ContainsKey("sel"))
                {
                    data["sel"] = true;
                    // The cell is updated as well as the data, so the grid shows the new state
                    // without rebinding.
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = data["sel"];
                }
                else
                {
                    data["sel"] = !CommonUtils.cBool(data["sel"]);
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = data["sel"];
                }
                dgv.Invalidate();
                dgv.FindForm().Validate();
            }
        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectList;
        }

        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的记录", Resources.ok, SelectList));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "全选", Resources.selectall.ToBitmap(), this.selectAllClick));
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "取取选择", Resources.unselect.ToBitmap(), this.unSelectAllClick));
            tools.Items.Add(new ToolStripSeparator());
            // The base buttons follow the selection buttons in the toolbar.
            base.BuildToolStrip(tools);

           
        }

        private void selectAllClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                var data = item.DataBoundItem as JObject;
                item.Cells["sel"].Value = true;
                // Both the cell and the bound JObject are set, because getSelectList reads the
                // data source, not the cells.
                data["sel"] = true;
            }
            dgv.FindForm().Validate();
        }

        private void unSelectAllClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                var data = item.DataBoundItem as JObject;
               var r= data.ToObject<Dictionary<string, object>>();
                // Only rows that are currently true are changed; rows that never had "sel" stay
                // without it.
                if (r.ContainsKey("sel") && r["sel"]!=null && Convert.ToBoolean(r["sel"]))
                {
                    data["sel"] = false;
                    item.Cells["sel"].Value = false;
                }
            }
            dgv.FindForm().Validate();
        }

        override protected void  initalLayout()
        {
            var frm = this.form as BaseForm.frmCommonList;

            frm.Text = getTitle();
            frm.lblTitle.Text = getTitle();

            // The check stops the column from being added twice when the configuration already
            // holds it.
            if (listConfig.columns.Find(v => v.field.Equals("sel")) == null) {
                var column = new Column();
                column.title = "选择";
                column.type = ColumnType.CheckBox;
                column.field = "sel";
                column.width = 60;
                column.align = ColumnAlignEnum.Center;
                column.readOnly = false;
                column.show = true;
                listConfig.columns.Insert(0, column);
            }
           

            base.initalLayout();
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
        }
        private void SelectList(object sender, EventArgs e)
        {
            // The form is validated, the grid edit is ended and the form is validated again, so a
            // pending checkbox value reaches the bound row before getSelectList runs.
            dgv.FindForm().Validate();
            dgv.EndEdit();
            form.Validate();

            var selectList = getSelectList();
            if (selectList.Count > 0)
            {
                // When validData returns false the form stays open with the selection intact.
                if (validData(selectList))
                {
                    getView().getForm().DialogResult = DialogResult.OK;
                }
            }
            else {
                CommonUtils.alertMessage("请选择要添加的记录");
            }
           
        }

        /// <summary>
        /// The hook always accepts here; a subclass can override it to refuse a selection before
        /// the form closes.
        /// </summary>
        protected virtual bool validData(List<object> list)
        {
            return true;
        }

        override public List<object> getSelectList()
        {
            List<object> refresult = new List<object>();
            // Requires the data source to be a List<JObject>; any other type makes the cast null
            // and the loop throws.
            foreach (var row in dgv.DataSource as List<JObject>)
            {
                var data = row.ToObject<Dictionary<string, object>>();
                // "sel" must hold a boolean for the cast to succeed.
                if (data.ContainsKey("sel") && data["sel"] != null && ((bool)data["sel"]))
                {
                    refresult.Add(row.ToObject<Dictionary<string, object>>());
                }
            }
            return refresult;
        }

        override protected string getDeleteConfirmInfo()
        {
            return "您确认要删除这张单据吗？";
        }
    }
}
