/*
 * Single-select goods picker built on a tree dialog. Picking a group in the tree sets groupId and
 * reloads the grid, and getListParam sends groupId and the search text; the tree is filled when
 * the form loads. Double-clicking or the confirm button closes with OK only when a grid row is
 * current. The optional null button, shown through allowNull, closes with OK and makes
 * getSelectData return null.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.goodsGroup;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    public class GoodsSelectObjectAdpter : CommonListAdpter
    {
        protected String groupId;
        GoodsGroupTreeUtils treeUtils;
        private ToolStripItem selectNull;
        /// <summary>
        /// Set by SelectNull and never reset, so from then on getSelectData returns null for this
        /// adapter.
        /// </summary>
        private Boolean isNull = false;
        public GoodsSelectObjectAdpter()
        {
            form = new frmCommonTreeSelectDialog();
            form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            frmCommonTreeSelectDialog frm = (frmCommonTreeSelectDialog)form;
            frm.tview.AfterSelect += Tview_AfterSelect;
            treeUtils = new GoodsGroupTreeUtils(frm.tview);
            form.Load += Form_Load;

        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectObject;
        }
        protected override void dgvDoubleClick(DataGridViewCellEventArgs e)
        {
            this.SelectRow(null, null);
        }

        /// <summary>
        /// A node without a Tag sets groupId to an empty string, which is sent as is.
        /// </summary>
        private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            groupId = "";
            if (e.Node.Tag != null)
            {
                GoodsGroup gp = e.Node.Tag as GoodsGroup;
                groupId = gp.goodsGroupId;
            }
            this.loadData();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            treeUtils.initalTreeData();
        }


        protected override ListParam getListParam()
        {
            ListParam param = base.getListParam();
            if (param.filter == null)
            {
                param.filter = new System.Collections.Generic.Dictionary<string, object>();
            }
            param.filter["groupId"] = this.groupId;
            param.filter["search"] = this.getView().getSearchText();

            return param;
        }

        /// <summary>
        /// selectNull is created hidden here, so allowNull must run after BuildToolStrip; before
        /// that, selectNull is still null.
        /// </summary>
        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的记录", ValteZo.Properties.Resources.ok, SelectRow));
            selectNull = generalToolButton(ButtonName.None, "选择空值", ValteZo.Properties.Resources.undo, SelectNull);
            selectNull.Visible = false;
            tools.Items.Add(selectNull);
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.New, "新增", ValteZo.Properties.Resources.add, newClick));
            tools.Items.Add(generalToolButton(ButtonName.View, "查看", ValteZo.Properties.Resources.modify, modifyClick));
            tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", ValteZo.Properties.Resources.delete1, deleteClick));
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", ValteZo.Properties.Resources.refresh, refreshClick));
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", ValteZo.Properties.Resources.close, closeClick));

            updateButtonStatus(tools);
        }
        public void allowNull(bool flag)
        {
            this.selectNull.Visible = flag;
        }

        /// <summary>
        /// With no current row, the click does nothing and the dialog stays open.
        /// </summary>
        private void SelectRow(object sender, EventArgs e)
        {
            if(getView().getGrid().CurrentRow != null)
            {
                this.getView().getForm().DialogResult = DialogResult.OK;
            }
        }
        private void SelectNull(object sender, EventArgs e)
        {
            this.isNull = true;
            this.getView().getForm().DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the current row's bound JObject. It returns null after the null choice, or when
        /// no row is current.
        /// </summary>
        public override JObject getSelectData()
        {
            if(this.isNull)
            {
                return null;
            }
            DataGridViewEx dgv = this.getView().getGrid();
            if (dgv.CurrentRow != null)
            {
                return dgv.CurrentRow.DataBoundItem as JObject;
            }
            return null;
        }

    }
}
