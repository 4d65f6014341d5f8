/*
 * Shows customer and supplier groups as a tree with two roots beside a list, and filters the list
 * by the node the user picks. initTreeData fetches up to 100000 group records that match
 * DefaultWhere in one request. It splits them by their type value into customer and supplier sets,
 * then builds one root per set with the groups beneath it. Selecting a node updates the shared
 * groupId and the customerType entry in DefaultWhere, then reloads the list. createForm later
 * reads groupId to prefill new records, and modifyForm opens a customer detail dialog instead of
 * the base edit form.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.customer
{
    public class CustomerOrSupplierListSelectObjectAdpterService : CommonTreeSelectObjectAdpter
    {

        public CustomerOrSupplierListSelectObjectAdpterService(EditServiceBase edit, ListServiceBase list, PageComponentEnum page) : base(edit, list, page)
        {
        }

        protected override void initTreeData()
        {

            initalTreeData();
        }

        protected override void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reset first so that clicking a root node leaves groupId empty, and createForm then
            // prefills no group.
            groupId = "";
            // Group nodes carry their record as Tag. Root nodes have no Tag and are told apart by
            // their text: the customer root sets customerType to 1 and the supplier root sets it
            // to 2.
            if (e.Node.Tag != null)
            {
                IDictionary dictionary = e.Node.Tag as IDictionary;

                // The type filter is removed here, so after a group click customerType no longer
                // narrows the list.
                groupId = dictionary[treeUtils.groupIdKey].ToString();
                ((IDictionary)DefaultWhere).Remove("customerType");

            }

            else if (e.Node.Text == "所有客户")
            {

                ((Dictionary<string, object>)DefaultWhere)["customerType"] = 1;

            }
            else if (e.Node.Text == "所有供应商")
            {
                ((Dictionary<string, object>)DefaultWhere)["customerType"] = 2;
            }
            // Reloads with the updated filter. A root click overwrites any customerType value left
            // by an earlier click.
            loadData();
        }

        /// <summary>
        /// 初始化树形控件
        /// </summary>
        public void initalTreeData()
        {

            ListParam listParam = new ListParam();
            listParam.type = PageComponentEnum.LIST_PAGE;
            listParam.showConfig = false;
            // Page 0 with a size of 100000 gets the groups in one call, because the tree is built
            // from a single response.
            listParam.page = PageVo.page(0, 100000);
            // Uses the same DefaultWhere that the selection handler edits, so the tree reflects
            // whatever filter is current when it is built.
            listParam.filter = DefaultWhere;
            var url = Api.FormList;
            try
            {
                ResponseVO<ListData> responseVO = HttpUtils.Url(url).post<ListData>(listParam);

                // On a failed response nothing is cleared, so the previous tree stays on screen.
                if (responseVO.isSuccess())
                {
                    List<Dictionary<string, object>> list = ((JArray)responseVO.data.data.result).ToObject<List<Dictionary<string, object>>>();

                    List<Dictionary<string, object>> listCust = new List<Dictionary<string, object>>();

                    List<Dictionary<string, object>> listSupplier = new List<Dictionary<string, object>>();

                    list.ForEach(item =>
                    {
                        // A null type, or type 1 or 3, counts as a customer. Any other value, such
                        // as 2, goes under the supplier root.
                        if (item["type"] == null || item["type"].ToString().Equals("1") || item["type"].ToString().Equals("3"))
                        {

                            listCust.Add(item);

                        }
                        else
                        {
                            listSupplier.Add(item);
                        }
                    });

                    var pfrm = (frmCommonTreeSelectDialog)form;

                    // Clearing first stops repeated loads from stacking duplicate roots.
                    pfrm.tview.Nodes.Clear();

                    loadTree("所有客户", listCust);

                    loadTree("所有供应商", listSupplier);

                }
            }
            catch (Exception exception)
            {
                // Any exception from the request or from building the tree is shown as a message
                // instead of being rethrown.
                CommonUtils.errorMessage(exception.Message);
            }
        }

        private void loadTree(String title, List<Dictionary<string, object>> list)
        {
            var pfrm = (frmCommonTreeSelectDialog)form;

            // 树根
            TreeNode nodeRoot = new TreeNode(title, 0, 0);
            // With parentIdKey empty, the flat branch below runs. Each group becomes a direct
            // child of the root with image index 1, while the root uses index 0.
            var parentIdKey = "";
            var groupIdKey = "customerGroupId";
            var groupNameKey = "customerGroupName";
            if (string.IsNullOrEmpty(parentIdKey))
            {
                list.ForEach(item =>
                {
                    TreeNode treeNode = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                    treeNode.Tag = item;
                    nodeRoot.Nodes.Add(treeNode);

                });
            }
            else
            {
                // In this branch, top-level groups are those whose parent value is present but
                // empty. Each one gets its descendants through loadSubTree before it is attached.
                list.FindAll(v =>
                {
                    return v[parentIdKey] != null && string.IsNullOrEmpty(v[parentIdKey].ToString());
                }).ForEach(item =>
                {
                    TreeNode treeNode = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                    treeNode.Tag = item;
                    loadSubTree(treeNode, item[groupIdKey].ToString(), list);
                    nodeRoot.Nodes.Add(treeNode);

                });
            }
            pfrm.tview.Nodes.Add(nodeRoot);
            nodeRoot.Expand();
            // Keeps the selected node highlighted after the tree loses focus, so the user can
            // still see which group filters the list.
            pfrm.tview.HideSelection = false;

        }

        /// <summary>
        /// 子树节点加载
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentId"></param>
        private void loadSubTree(TreeNode parent, String parentId, List<Dictionary<string, object>> list)
        {
            var parentIdKey = "";
            var groupIdKey = "customerGroupId";
            var groupNameKey = "customerGroupName";
            // Finds children by comparing the text of each parent value with parentId, then
            // recurses depth-first. Every descendant is attached before its parent joins its own
            // parent.
            list.FindAll(v =>
            {
                return parentId.Equals(v[parentIdKey].ToString());
            }).ForEach(item =>
            {
                TreeNode treeNode = new TreeNode(item[groupNameKey].ToString(), 1, 1);
                treeNode.Tag = item;
                loadSubTree(treeNode, item[groupIdKey].ToString(), list);
                parent.Nodes.Add(treeNode);
            });


        }

        protected override void createForm()
        {

            Dictionary<string, object> dictionary = new Dictionary<string, object>();

            // Prefills the new record's group with the selected node's id, which is an empty
            // string after a root click. This is set before base.createForm runs.
            dictionary["customerGroup"] = groupId;

            editServiceBase.setDefaultValues(dictionary);

            base.createForm();

        }

        protected override void modifyForm()
        {
            var grid = form.getGrid();

            if (grid.CurrentRow != null)
            {
                // Grid rows are bound to JObject items, and the key is read through data.keyField.
                var keyValue = (grid.CurrentRow.DataBoundItem as JObject).GetValue(data.keyField).ToString();

                if (!string.IsNullOrEmpty(keyValue))
                {

                    // Edits go through a modal customer detail dialog instead of the base edit
                    // form. Nothing happens when there is no current row or the key is empty.
                    frmCustomerDetail frm = new frmCustomerDetail();

                    frm.StartPosition = FormStartPosition.CenterScreen;

                    // The customer is loaded by key before ShowDialog blocks until the dialog
                    // closes.
                    frm.loadCustomer(keyValue);

                    frm.ShowDialog();

                }
            }
        }
    }
}
