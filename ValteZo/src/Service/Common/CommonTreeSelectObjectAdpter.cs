/*
 * Drives a single-row selection dialog with a group tree. Selecting a node stores its group id and
 * reloads the list, and getListParam adds that id and the search text to each request. The confirm
 * button or a double-click sets the result to OK when the grid has a current row. The hidden
 * "select null" button, shown through allowNull, sets OK and makes getSelectData return null. The
 * tree is filled on Load through the overridable initTreeData.
 */
using ValteZo.BaseForm;
using System.Windows.Forms;
using ValteZo.Enums;
using System.Collections.Generic;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using Newtonsoft.Json.Linq;
using ValteZo.Properties;

namespace ValteZo.Service.Common
{
    public class CommonTreeSelectObjectAdpter : CommonListAdpter
    {
        /// <summary>
        /// An empty group id means the selected node has no Tag.
        /// </summary>
        protected string groupId;

        public GroupTreeUtils treeUtils;

       /// <summary>
       /// This item stays null until BuildToolStrip runs, so allowNull called before then throws.
       /// </summary>
       protected ToolStripItem selectNull;
        public CommonTreeSelectObjectAdpter( EditServiceBase edit, ListServiceBase list,PageComponentEnum page) : base()
        {
            //form为弹出框形式,弹出框中有选择按钮
            this.form = new frmCommonTreeSelectDialog();
            this.form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            var frm = (frmCommonTreeSelectDialog)this.form;
            frm.tview.AfterSelect += Tview_AfterSelect;

            this.treeUtils = new GroupTreeUtils(frm.tview, edit, list,page);
            form.Load += Form_Load;
        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectObject;
        }

        override protected void dgvDoubleClick(DataGridViewCellEventArgs e)
        {
            this.SelectRow(null, null);
        }

        /// <summary>
        /// Virtual, so subclasses can change how a node maps to a group; the base version clears
        /// the group for a node without a Tag.
        /// </summary>
        protected virtual void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.groupId = "";
            if (e.Node.Tag != null)
            {
                Dictionary<string, object> d = e.Node.Tag as Dictionary<string, object>;
                // The Tag must be a dictionary that contains groupIdKey.
                this.groupId = d[treeUtils.groupIdKey].ToString();
            }
            this.loadData();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            initTreeData();
        }

        protected virtual void initTreeData()
        {
            //初始化树数据
            treeUtils.initalTreeData();
        }

        protected override ListParam getListParam()
        {
            ListParam param = base.getListParam();
            if (param.filter == null)
            {
                param.filter = new Dictionary<string, object>();
            }
            // Both keys are written on every request from the current node and search box.
            param.filter[treeUtils.groupIdKey] = this.groupId;
            param.filter["search"] = this.form.getSearchText();
            return param;
        }

        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的记录", Resources.ok, SelectRow));
            selectNull = generalToolButton(ButtonName.None, "选择空值", Resources.undo, SelectNull);
            // The item is hidden by default; allowNull(true) makes it available.
            selectNull.Visible = false;
            tools.Items.Add(selectNull);

            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.New, "新增", Resources.add, newClick));
            tools.Items.Add(generalToolButton(ButtonName.View, "查看", Resources.modify, modifyClick));
            tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", Resources.delete1, deleteClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", Resources.refresh, this.refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, this.closeClick));

            // Right alignment puts the column-settings button at the far end of the toolbar.
            ToolStripButton settingButton = generalToolButton(ButtonName.GridSetting, "表格列设置", Resources.design, gridSettingClick);
            settingButton.Alignment = ToolStripItemAlignment.Right;
            tools.Items.Add(settingButton);

            updateButtonStatus(tools);

        }

        public void allowNull(bool flag)
        {
            selectNull.Visible = flag;
        }

        protected void SelectRow(object sender, EventArgs e)
        {
            if (getView().getGrid().CurrentRow != null)
            {
                getView().getForm().DialogResult = DialogResult.OK;
            }

        }
        /// <summary>
        /// Private and never set back to false, so after SelectNull every later getSelectData on
        /// this adapter returns null.
        /// </summary>
        bool isNull = false;
        protected void SelectNull(object sender, EventArgs e)
        {
            this.isNull = true;
            // The result is set to OK even without a current row, and the choice is then read as
            // null.
            getView().getForm().DialogResult = DialogResult.OK;
        }

        override public JObject getSelectData()
        {
            // Callers get null both for an explicit null choice and when there is no current row.
            if (isNull) {
                return null;
            }
            var dgv = getView().getGrid();
            if (dgv.CurrentRow != null)
            {
                return dgv.CurrentRow.DataBoundItem as JObject;
            }
            else
            {
                return null;
            }
        }

       
    }
}
