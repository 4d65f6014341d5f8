/*
 * Builds and maintains a WinForms tree of goods groups and the context-menu actions on it.
 * initalTreeData posts one list request for GOODS_GROUP rows, then loadTree rebuilds the TreeView
 * under a single root node, recursing by parentId. AfterSelect keeps currentGroup in step with the
 * selected node, and the add, modify and delete handlers reload the whole tree after their call
 * returns true.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.goodsGroup
{
    public class GoodsGroupTreeUtils
    {
        private TreeView tview;
        /// <summary>
        /// Tag of the last selected node; null after selecting the root, whose Tag is never set.
        /// </summary>
        private GoodsGroup currentGroup;

        public GoodsGroupTreeUtils(TreeView tview)
        {
            this.tview = tview;

            // Index 0 is used for the root node and index 1 for every group node, so the order of
            // these Adds matters.
            ImageList imageList = new ImageList();
            imageList.Images.Add(ValteZo.Properties.Resources.home);
            imageList.Images.Add(ValteZo.Properties.Resources.folder);
            this.tview.ImageList = imageList;

            this.tview.AfterSelect += Tview_AfterSelect;
        }

        private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            currentGroup = e.Node.Tag as GoodsGroup;
        }

        public void initalTreeData()
        {
            ListParam param = new ListParam();
            param.type = PageComponentEnum.GOODS_GROUP;
            param.showConfig = false;
            // A single page of up to 100000 rows is fetched; loadTree only sees what this page
            // returns.
            param.page = PageVo.page(0,100000);
            String url = Api.FormList;
            try
            {
                ResponseVO<ListData> res = ValteZo.Utils.HttpUtils.Url(url).post<ListData>(param);
                if (res.isSuccess())
                {
                    // The result arrives as a JArray and is converted to GoodsGroup objects; a
                    // failed response leaves the current tree unchanged.
                    List<GoodsGroup> GoodsGroups = ((JArray)res.data.data.result).ToObject<List<GoodsGroup>>();
                    loadTree(GoodsGroups);
                }
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
            }
        }


        private void loadTree(List<GoodsGroup> list)
        {
            ContextMenuStrip cmsRoot = new ContextMenuStrip();
            cmsRoot.Items.Add("新增类别", null, AddGroup);
            ContextMenuStrip cmsNode = new ContextMenuStrip();
            cmsNode.Items.Add("新增", null, AddGroup);
            cmsNode.Items.Add("修改", null, ModifyGroup);
            cmsNode.Items.Add("删除", null, DeleteGroup);

            TreeNode nodeRoot = new TreeNode("所有类别", 0, 0);//根节点
            nodeRoot.ContextMenuStrip = cmsRoot;
            tview.Nodes.Clear();
            // Groups with a null or empty parentId become first-level nodes; a group whose
            // parentId matches no loaded group is never reached and does not appear.
            list.FindAll(v => string.IsNullOrEmpty(v.parentId)).ForEach(item =>  //首先获取第一级菜单
            {
                TreeNode node = new TreeNode(item.goodsGroupName, 1, 1);
                node.Tag = item;
                node.ContextMenuStrip = cmsNode;
                loadSubTree(node, item.goodsGroupId, list, cmsNode);  //递归获取子菜单添加到这个节点下
                nodeRoot.Nodes.Add(node);
            });
            tview.Nodes.Add(nodeRoot);      //把这个根节点加到treeview上去
            nodeRoot.Expand();
            tview.HideSelection = false;//设置失去焦点后树节点仍然显示高亮显示
        }

        private void loadSubTree(TreeNode parent, string parentId, List<GoodsGroup> list, ContextMenuStrip cmsNode)
        {
            // Case-sensitive match on the parent's id. Example: group A with id 1 and group B with
            // parentId 1 give root > A > B.
            list.FindAll(v => parentId.Equals(v.parentId)).ForEach(item =>
            {
                TreeNode node = new TreeNode(item.goodsGroupName, 1, 1);
                node.Tag = item;
                node.ContextMenuStrip = cmsNode;

                loadSubTree(node, item.goodsGroupId, list, cmsNode);  //递归菜单
                parent.Nodes.Add(node);
            });
        }

        private void AddGroup(object sender, EventArgs e)
        {
            GoodsGroupEditService editService = new GoodsGroupEditService();
            // Adds under the selected group only when invoked from a group node's menu; the root
            // menu, owned by tview.Nodes[0], always creates a top-level group.
            if (currentGroup != null && ((ToolStripItem)sender).Owner != tview.Nodes[0].ContextMenuStrip)
            {
                editService.parentId = currentGroup.goodsGroupId;
            }
            if (editService.createForm())
            {
                initalTreeData();
            }
        }

        private void ModifyGroup(object sender, EventArgs e)
        {
            // The root node has no Tag, so modify does nothing while it is selected.
            if (tview.SelectedNode != null && tview.SelectedNode.Tag != null)
            {
                GoodsGroup group = tview.SelectedNode.Tag as GoodsGroup;
                GoodsGroupEditService editService = new GoodsGroupEditService();
                if ( editService.modifyForm(group.goodsGroupId))
                {
                    initalTreeData();
                }
            }
        }

        private void DeleteGroup(object sender, EventArgs e)
        {
            if (tview.SelectedNode != null && tview.SelectedNode.Tag != null)
            {
                GoodsGroup group = tview.SelectedNode.Tag as GoodsGroup;

                // Only the selected group's key is passed; its child nodes get no separate call
                // here.
                if (new GoodsGroupListService().getListAdpter().deleteByKey(group.goodsGroupId))
                {
                    initalTreeData();
                }
            }
        }
    }
}
