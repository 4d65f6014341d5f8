/*
 * Drives a single-row selection dialog. The constructor creates a frmCommonSelectDialog, links it
 * to this adapter and hooks the inherited paging and search handlers. The confirm button and a
 * grid double-click both set the dialog result to OK, but only when the grid has a current row.
 * getSelectData then returns the bound JObject of that row.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Properties;
using ValteZo.Service.Base;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class CommonSelectObjectAdpter : CommonListAdpter
    {

        public CommonSelectObjectAdpter()
        {
            //form为弹出框形式,弹出框中有选择按钮
            this.form = new frmCommonSelectDialog();
            this.form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectObject;
        }

        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的记录", Resources.ok, SelectRow));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.New, "新增", Resources.add, newClick));
            tools.Items.Add(generalToolButton(ButtonName.View, "查看", Resources.modify, modifyClick));
            tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", Resources.delete1, deleteClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", Resources.refresh, this.refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, this.closeClick));

            updateButtonStatus(tools);
        }

        override protected void dgvDoubleClick(DataGridViewCellEventArgs e)
        {
            // A double-click behaves exactly like the confirm button.
            this.SelectRow(null, null);
        }

        private void SelectRow(object sender, EventArgs e)
        {
            // Without a current row the dialog stays open.
            if (getView().getGrid().CurrentRow != null)
            {
                getView().getForm().DialogResult = DialogResult.OK;
            }

        }

        override public JObject getSelectData()
        {
            var dgv = getView().getGrid();
            if (dgv.CurrentRow != null)
            {
                // The bound object itself is returned, so changes made to it also show in the grid
                // row.
                return dgv.CurrentRow.DataBoundItem as JObject;
            }
            else
            {
                return null;
            }
        }

       
    }
}
