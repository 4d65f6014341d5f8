/*
 * Shows a list beside a group tree on a frmCommonTreeList. Selecting a tree node stores that
 * node's group id and reloads the list. getListParam adds the group id and the search text to
 * every request, so the list shows only the selected group. Refresh reloads the tree before the
 * list. Creating a record can prefill the group field from the selected node, and column widths
 * are saved when the form closes.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class CommonTreeListAdpter : CommonListAdpter
    {
        /// <summary>
        /// An empty group id means no node, or a node without a Tag, is selected.
        /// </summary>
        protected string groupId;

        public GroupTreeUtils treeUtils;
        private string editGroupField;

        public CommonTreeListAdpter(EditServiceBase edit,ListServiceBase list, PageComponentEnum page) : base()
        {
            this.form = new frmCommonTreeList();
            this.form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            form.Load += Form_Load;
            // Filter tags are shown in the form's condition panel.
            setFilterTagContainer((form as frmCommonTreeList).pelCond);
            var frm = (frmCommonTreeList)this.form;
            frm.tview.AfterSelect += Tview_AfterSelect;

            // frm is the same object as form, so a search change runs both Form_SearchChanged and
            // Frm_SearchChanged.
            frm.SearchChanged += Frm_SearchChanged;

            //初始化treeview 控件和编辑用的adpter，刷新用的adpter
            treeUtils = new GroupTreeUtils(frm.tview, edit, list, page);
            form.FormClosing += Form_FormClosing;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveListConfigColumnWidth();
        }

        /// <summary>
        /// Only this constructor sets editGroupField, which createForm needs before it can prefill
        /// a new record's group.
        /// </summary>
        public CommonTreeListAdpter(EditServiceBase edit,ListServiceBase list, PageComponentEnum page,string groupField) : this(edit, list, page)
        {
            this.editGroupField = groupField;
        }

        private void Frm_SearchChanged(object sender, EventArgs e)
        {
            this.loadData();
        }

        private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The group is reset first, so a node without a Tag clears the group filter.
            this.groupId = "";
            if (e.Node.Tag != null)
            {
                Dictionary<string, object> d = e.Node.Tag as Dictionary<string, object>;
                // The Tag must be a dictionary holding groupIdKey; otherwise d is null or the key
                // lookup throws.
                this.groupId = d[treeUtils.groupIdKey].ToString();
            }
            this.loadData();
            (this.form as frmCommonTreeList).lblRight.Text = e.Node.FullPath;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            var frm = (frmCommonTreeList)this.form;
            // The tree is filled on Load, after the form's controls exist.
            frm.lblLeftTitle.Text = treeUtils.groupTitle + "视图";
            frm.lblRight.Text = this.getTitle() + "列表";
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
            // Both keys are written on every call, so each request uses the current node and the
            // current search box text.
            param.filter[treeUtils.groupIdKey] = this.groupId;
            param.filter["search"] = this.form.getSearchText();
            return param;
        }

        protected override void refreshClick(object sender, EventArgs e)
        {
            // The tree is rebuilt first and the list is then reloaded through the base.
            treeUtils.initalTreeData();
            base.refreshClick(sender, e);
        }

        override protected void createForm()
        {
            // With groupField "groupId" and node id "12" selected, the new record's defaults
            // become { groupId: "12" }.
            if (!string.IsNullOrEmpty(editGroupField))
            {
                Dictionary<string, object> o = new Dictionary<string, object>();
                o[editGroupField] = groupId;
                this.editServiceBase.setDefaultValues(o);
            }
            base.createForm();
        }
    }
}
