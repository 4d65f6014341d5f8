/*
 * Drives the goods list window and filters it by the goods group picked in a group tree. The
 * form's paging and search events go to the shared list base, and tree selection reloads the list.
 * The selected group id is kept in groupId and sent with the search text in every request that
 * getListParam builds. It is also handed on as the default group when a new goods row is created.
 * Refresh reloads the tree before the list.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.goodsGroup;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    public class GoodsListAdpter : CommonListAdpter
    {
        private TreeView tview;
        protected string groupId;
        private GoodsGroupTreeUtils treeUtils;

        public GoodsListAdpter()
        {
            allowImport = true;
            this.form = new frmGoodsList();
            form.setAdpter(this);
            form.PageChanged += base.Form_PageChanged;
            form.SearchChanged += base.Form_SearchChanged;
            this.form.Load += Form_Load;
            this.form.FormClosing += Form_FormClosing;
            var _form = (frmGoodsList)form;
            tview = _form.tview;
            _form.tview.AfterSelect += Tview_AfterSelect;
            // A second handler on the same event reloads through loadData, which picks up the
            // current search text via getListParam.
            _form.SearchChanged += Frm_SearchChanged;
            // The tree is filled through these utilities on form load and again on every refresh.
            treeUtils = new GoodsGroupTreeUtils(_form.tview);
            setFilterTagContainer(((frmGoodsList)form).pelCond);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column widths are persisted through the base each time the window closes.
            base.saveListConfigColumnWidth();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            treeUtils.initalTreeData();
        }

        private void Frm_SearchChanged(object sender, EventArgs e)
        {
            loadData();
        }

        private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node without a Tag sends an empty group id. Otherwise the Tag is read as a
            // GoodsGroup and its id becomes the filter.
            groupId = "";
            if (e.Node.Tag != null)
            {
                var GoodsGroup=e.Node.Tag as GoodsGroup;
                groupId= GoodsGroup.goodsGroupId;
            }
            loadData();
        }

        protected override ListParam getListParam()
        {
            frmGoodsList frm =(frmGoodsList)this.form;
            // Starts from the base parameters and creates the filter dictionary if the base left
            // it null. Any existing groupId or search keys are then overwritten.
            var listParam=base.getListParam();
            if (listParam.filter == null)
            {
                listParam.filter = new Dictionary<string, object>();
            }
            listParam.filter["groupId"] = groupId;
            var condStr = frm.getSearchText();
            listParam.filter["search"] = condStr;
            return listParam;
        }

        protected override void createForm()
        {
            Dictionary<string, object> dic=new Dictionary<string, object>();
            // GoodsEditService.createRow copies this value into the new row only when it is
            // non-null, so creating with no group selected leaves the row's group untouched.
            dic["goodsGroupId"] = groupId;
            this.editServiceBase.setDefaultValues(dic);
            base.createForm();
        }

        protected override void refreshClick(object sender, EventArgs e)
        {
            // The tree is reloaded before the base refresh so the group list and the rows come
            // back together.
            treeUtils.initalTreeData();
            base.refreshClick(sender, e);
        }
    }
}
