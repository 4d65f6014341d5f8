/*
 * Drives a multi-select popup. The constructor creates a frmCommonSelectListDialog, links it back
 * to this adapter and hooks paging and search. Layout puts an editable "sel" checkbox column
 * first. The select button commits any pending edit, collects the rows of dataList whose "sel" is
 * true and, when there are any, sets the dialog's result to OK. Callers then read the chosen rows
 * through getSelectList.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Properties;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class CommonSelectListAdpter : CommonListAdpter
    {
        /// <summary>
        /// The grid is fetched once from the dialog and used for editing and committing.
        /// </summary>
        DataGridView dgv;
        public CommonSelectListAdpter() : base()
        {
            //form为弹出框形式,弹出框中有选择按钮
            this.form = new frmCommonSelectListDialog();
            this.form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            dgv = form.getGrid();
            dgv.CellClick += Dgv_CellClick;

        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectList;
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的记录", Resources.ok, SelectList));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.New, "新增", Resources.add, newClick));
            tools.Items.Add(generalToolButton(ButtonName.View, "查看", Resources.modify, modifyClick));
            tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", Resources.delete1, deleteClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", Resources.refresh, this.refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, this.closeClick));

            // Button states are applied only after every item is in the toolbar.
            updateButtonStatus(tools);
        }

        override protected void initalLayout()
        {
            var column = new Column();
            column.title = "选择";
            column.type = ColumnType.CheckBox;
            column.field = "sel";
            column.width = 60;
            column.align = ColumnAlignEnum.Center;
            column.readOnly = false;
            column.show = true;
            // The column is inserted before base.initalLayout builds the grid, so it becomes the
            // first grid column.
            this.listConfig.columns.Insert(0, column);
            base.initalLayout();
            // EditOnEnter lets a click go straight into the checkbox cell without an extra
            // activation.
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        private void SelectList(object sender, EventArgs e)
        {

            // Committing the edit first writes a checkbox that is still being edited to its row
            // before the selection is read.
            dgv.EndEdit();
            this.form.Validate();
            if (getSelectList().Count > 0)
            {
                // When nothing is checked, nothing happens and the dialog stays open.
                getView().getForm().DialogResult = DialogResult.OK;
            }
        }

        override public List<object> getSelectList()
        {
            List<object> refresult = new List<object>();
            foreach (var row in dataList)
            {
                var data = row.ToObject<Dictionary<string, object>>();
                // The value must be a boolean; the cast fails on anything else. Each match is
                // returned as a new dictionary, not as the row itself.
                if (data.ContainsKey("sel") && data["sel"] != null && ((bool)data["sel"]))
                {
                    refresult.Add(row.ToObject<Dictionary<string, object>>());
                }

            }
            return refresult;
        }
    }
}
