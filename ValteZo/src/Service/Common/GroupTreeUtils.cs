/*
 * Builds and maintains a group tree in a TreeView from one list request, and lets the user add,
 * modify or delete groups from context menus. initalTreeData posts a single page of up to 100000
 * rows for the given component type, filtered by DefaultWhere. loadTree then rebuilds the whole
 * tree under one root node. When parentIdKey is empty, every row becomes a direct child; otherwise
 * top-level rows get nested children found by matching parent ids. The edit service opens the add
 * and modify forms, the list service's adapter deletes, and each successful action reloads the
 * tree from the server.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Vo;
using CalteZa.RuntimeCore.Docking;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class GroupTreeUtils
    {

        private TreeView tview;
        private Base.EditServiceBase editService;
        private Base.ListServiceBase listService;
        private PageComponentEnum page;

        public Dictionary<string, object> DefaultWhere { get; set; }

        /// <summary>
        /// These keys name the row properties used for parent id, label and id; set them before
        /// initalTreeData if the rows use other names. groupTitle appears in the root label and in
        /// the root's add-menu text.
        /// </summary>
        public string parentIdKey = "parentId";
        public string groupNameKey = "groupName";
        public string groupIdKey = "groupId";
        public string groupTitle = "组别";

        public GroupTreeUtils(TreeView tview,Base.EditServiceBase editSvr, Base.ListServiceBase listSvr, PageComponentEnum page)
        {
            DefaultWhere = new Dictionary<string, object>();
            this.editService = editSvr;
            this.listService = listSvr;
            this.page = page;
            this.tview = tview;

            // The root node uses image 0 and every group node uses image 1.
            var imgs = new ImageList();
            imgs.Images.Add(Properties.Resources.home);
            imgs.Images.Add(Properties.Resources.folder);
            this.tview.ImageList = imgs;
        }
        public void initalTreeData()
        {
            ListParam param = new ListParam();
            param.type = page;
            param.showConfig = false;
            // Page 0 with a size of 100000 asks for all groups in one request.
            param.page = PageVo.page(0, 100000);
            param.filter = this.DefaultWhere;

            String api = Http.Api.FormList;
            try
            {
                var resp = Utils.HttpUtils.Url(api).post<ListData>(param);
                if (resp.isSuccess())
                {
                    // Rows become dictionaries, so each node's Tag holds the raw row for later
                    // lookups by groupIdKey.
                    var list = (resp.data.data.result as JArray).ToObject<List<Dictionary<string,object>>>();
                    loadTree(list);
                }
            }catch(Exception e)
            {
                CommonUtils.errorMessage(e.Message);
            }
        }

        private void loadTree(List<Dictionary<string, object>> list)
        {
            ContextMenuStrip cmsRoot = new ContextMenuStrip();
            cmsRoot.Items.Add("新增"+ this.groupTitle, null, AddGroup);

            ContextMenuStrip cmsNode = new ContextMenuStrip();
            cmsNode.Items.Add("新增", null, AddGroup);
            cmsNode.Items.Add("修改", null, ModifyGroup);
            cmsNode.Items.Add("删除", null, DeleteGroup);

            TreeNode nodeRoot = new TreeNode("所有"+ this.groupTitle, 0, 0);
            nodeRoot.ContextMenuStrip = cmsRoot;

            // Clearing first means each reload replaces the tree instead of adding to it.
            this.tview.Nodes.Clear();

            if (string.IsNullOrEmpty(parentIdKey))
            {
                list.ForEach(item =>
                {
                    TreeNode node = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                    node.Tag = item;
                    node.ContextMenuStrip = cmsNode;
                    nodeRoot.Nodes.Add(node);
                });

            }
            else
            {

                // Top-level rows are those whose parent value is present but empty. A row with a
                // null parent value, or with a parent id that matches no row, never appears.
                list.FindAll(v => v[parentIdKey] != null && string.IsNullOrEmpty(v[parentIdKey].ToString()))
                    .ForEach(item =>
                    {
                        TreeNode node = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                        node.Tag = item;
                        node.ContextMenuStrip = cmsNode;
                        loadSubTree(node, item[groupIdKey].ToString(), list, cmsNode);
                        nodeRoot.Nodes.Add(node);
                    });
            }

            this.tview.Nodes.Add(nodeRoot);
            nodeRoot.Expand();
            this.tview.HideSelection = false;
        }

        /// <summary>
        /// Recursively attaches the rows whose parent value, as a string, equals parentId. Example:
        /// rows {groupId:1, parentId:""} and {groupId:2, parentId:"1"} give the root, then group 1,
        /// then group 2 beneath it.
        /// </summary>
        private void loadSubTree(TreeNode parent, string parentId, List<Dictionary<string, object>> list, ContextMenuStrip cmsNode)
        {
            list.FindAll(v => v[parentIdKey] != null && parentId.Equals(v[parentIdKey].ToString()))
                .ForEach(item =>
                {
                    TreeNode node = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                    node.Tag = item;
                    node.ContextMenuStrip = cmsNode;
                    loadSubTree(node, item[groupIdKey].ToString(), list, cmsNode);
                    parent.Nodes.Add(node);
                });
        }

        /// <summary>
        /// createForm returns true only for a modal form closed with OK, so the tree reloads only
        /// in that case.
        /// </summary>
        void AddGroup(object sender, EventArgs e)
        {
            if (editService.createForm())
            {
                initalTreeData();
            }
        }
        
        /// <summary>
        /// The root node has no Tag, so nothing happens when it is selected; for a group node, its
        /// groupId is the key passed to modifyForm.
        /// </summary>
        private void ModifyGroup(object sender, EventArgs e)
        {
            if (tview.SelectedNode != null && tview.SelectedNode.Tag != null)
            {
                var obj = tview.SelectedNode.Tag as Dictionary<string, object>;
                if (editService.modifyForm(obj[this.groupIdKey].ToString()))
                {
                    initalTreeData();
                }
            }
        }

        /// <summary>
        /// Deletion goes through the list service's adapter, and the tree reloads only when that
        /// call reports success.
        /// </summary>
        private void DeleteGroup(object sender, EventArgs e)
        {
            if (tview.SelectedNode != null && tview.SelectedNode.Tag != null)
            {
                var obj = tview.SelectedNode.Tag as Dictionary<string, object>;
                if (listService.getListAdpter().deleteByKey(obj[this.groupIdKey].ToString()))
                {
                    initalTreeData();
                }

            }
        }
    }
}
