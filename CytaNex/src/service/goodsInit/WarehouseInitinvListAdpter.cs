/*
 * Drives the initial-stock page, where a warehouse tree filters an editable grid of goods rows for
 * one warehouse. initalLayout fills the tree from the warehouse list API and selects the first
 * node. Selecting a node resets paging and reloads, and getListParam adds the selected warehouse
 * and the search text to each list request. Loaded rows go into a DetailListBase with empty
 * insert, delete and update lists that is handed to the grid helper, and saveClick posts that set
 * as one batch update. Once the system-start option is set, the toolbar's new, delete, save and
 * import buttons are disabled.
 */
using ValteZo;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls.GridView;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.goods;
using CytaNex.service.system.option;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CytaNex.service.goodsInit
{
    public class WarehouseInitinvListAdpter : CommonListAdpter
{
/// <summary>
/// The same instance as the inherited form field, cast once so the tree, grid and label can be
/// reached directly.
/// </summary>
frmGoodsInitList frm;

EditGridHelper<WarehouseInitinv> dgvHelper;


/// <summary>
/// Rebuilt on every load and posted whole by saveClick, so a save before any load has no list to
/// send.
/// </summary>
DetailListBase<WarehouseInitinv> dataList;


/// <summary>
/// The last tree selection, or null when the node's tag is not a Warehouse; it supplies the import
/// default.
/// </summary>
Warehouse warehouse;
        public WarehouseInitinvListAdpter()
        {
            form = new frmGoodsInitList();
            form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Frm_SearchChanged;
            frm = (frmGoodsInitList)form;
            form.Text = "初始库存";

            ImageList ImgList = new ImageList();
            ImgList.Images.Add(ValteZo.Properties.Resources.home);
            ImgList.Images.Add(ValteZo.Properties.Resources.folder);
            frm.tview.ImageList = ImgList;
            frm.tview.AfterSelect += Tview_AfterSelect;
            // Keeps the chosen warehouse highlighted after focus moves to the grid.
            frm.tview.HideSelection = false;
            dgvHelper = new EditGridHelper<WarehouseInitinv>(frm.dgv);
            dgvHelper.SumDescField = null;
            dgvHelper.CellDataChangedEvent += DgvHelper_CellDataChangedEvent;
        }

private void DgvHelper_CellDataChangedEvent(DataGridView grid, DataGridViewCell cell, WarehouseInitinv row, string FieldName)
{
    // Keeps amount equal to stock times cost price whenever either changes; for example, initStore
    // 5 and costPrice 2.5 give amount 12.5.
    if (FieldName.Equals("initStore") || FieldName.Equals("costPrice"))
    {
        row.amount = CommonUtils.cDecimal(row.initStore) * CommonUtils.cDecimal(row.costPrice);
        dgvHelper.updateGridValue();
    }
}


protected override void setGridDataSrouce(object data)
{
    // A fresh change set on each load, so unsaved inserts, deletes and updates from the previous
    // list are dropped.
    dataList = new DetailListBase<WarehouseInitinv>();
    List<JObject> rows = data as List<JObject>;
    dataList.list = new List<WarehouseInitinv>();
    rows.ForEach((item) =>
    {
        // loadData appends the footer; the grid sums its own total row
        if (item != footer)
        dataList.list.Add(item.ToObject<WarehouseInitinv>());

    });
    dataList.inserts = new List<WarehouseInitinv>();
    dataList.deletes = new List<WarehouseInitinv>();
    dataList.updates = new List<WarehouseInitinv>();
    dgvHelper.setDataList(dataList);
    dgvHelper.loadData();
}

public override void BuildToolStrip(ToolStrip tools)
        {
    
            // Read once when the toolbar is built; refresh, export and close stay enabled whatever
            // its value.
            bool sys_start = SysOption.GetInstance().SYS_START;
            add(tools, generalToolButton(ButtonName.New, "新增", ValteZo.Properties.Resources.add, this.newClick)).Enabled= !sys_start;
            add(tools, generalToolButton(ButtonName.Delete, "删除", ValteZo.Properties.Resources.delete1, this.deleteClick)).Enabled = !sys_start;
            add(tools, generalToolButton(ButtonName.Save, "保存", ValteZo.Properties.Resources.save, this.saveClick)).Enabled = !sys_start;

            add(tools, new ToolStripSeparator());
            add(tools, generalToolButton(ButtonName.Refresh, "刷新", ValteZo.Properties.Resources.refresh, this.refreshClick));

            add(tools, new ToolStripSeparator());
            add(tools, generalToolButton(ButtonName.Refresh, "导入", ValteZo.Properties.Resources.excel, this.importExcelClick)).Enabled = !sys_start;
            add(tools, generalToolButton(ButtonName.Refresh, "导出Excel", ValteZo.Properties.Resources.excel, this.exportExcelClick));
           

            add(tools, new ToolStripSeparator());
            add(tools, generalToolButton(ButtonName.Close, "关闭", ValteZo.Properties.Resources.close, this.closeClick));
        }

        /// <summary>
        /// Returns the item so the caller can set Enabled in the same statement.
        /// </summary>
        private ToolStripItem add(ToolStrip tools, ToolStripItem item)
{
    tools.Items.Add(item);
    return item;
}
protected override ListParam getListParam()
{
    ListParam param = base.getListParam();
    // With no selection, or a tag that is not a Warehouse, no warehouseId filter is sent.
    if (frm.tview.SelectedNode != null)
    {
        Warehouse rootCategory = frm.tview.SelectedNode.Tag as Warehouse;
        if (rootCategory != null)
        {
            param.filter["warehouseId"] = rootCategory.warehouseId;
        }
    }
    //搜索内容
    if (!string.IsNullOrEmpty(frm.getSearchText()))
    {
        param.filter["search"] = frm.getSearchText();
    }
    return param;
}
private async void Tview_AfterSelect(object sender, TreeViewEventArgs e)
{
    frm.lblRight.Text = e.Node.Text + " - 商品初始库存列表";
    warehouse = e.Node.Tag as Warehouse;
    // Only a node tagged with a Warehouse restarts at the first page and reloads; the header label
    // changes for any node.
    if (warehouse != null)
    {
        page = PageVo.init();
                await   loadData();
    }
    
}

public override async Task<int> loadData()
{
    // Returns 0 without a request while nothing is selected, such as before the tree is filled or
    // when no warehouses came back.
    if (frm.tview.SelectedNode == null)
    {
        return 0;
    }
    return await base.loadData();
}
private async void Frm_SearchChanged(object sender, EventArgs e)
{
    // Returns to the first page so the new search is not read from a page past its results.
    page = PageVo.init();
    await loadData();
}
protected   override void initalLayout()
        {
            // Filling the tree selects its first node, which raises AfterSelect and starts a load.
            initalTreeData(frm.tview);
            dgvHelper.initalColumns(listConfig.columns);
        }

        public void initalTreeData(TreeView tview)
{
    ListParam param = new ListParam();
    param.type = PageComponentEnum.Warehouse;

    param.showConfig = false;
    // Asks for up to 100000 warehouses in one page so the whole tree comes from a single call.
    param.page = PageVo.page(0, 100000);
    string url = Api.FormList;
    try
    {
        var result = HttpUtils.Url(url).post<ListData>(param);
        if (result.isSuccess())
        {
            var data = ((JArray)result.data.data.result).ToObject<List<Warehouse>>();

            tview.BeginUpdate();
            tview.Nodes.Clear();
            data.ForEach((item) =>
            {
                // Image index 1 is the folder icon added in the constructor.
                TreeNode node = new TreeNode(item.warehouseName, 1, 1);
                node.Tag = item;
                tview.Nodes.Add(node);
            });
            tview.EndUpdate();
            tview.ExpandAll();
            if (tview.Nodes.Count > 0)
            {
                tview.SelectedNode = tview.Nodes[0];
            }
        }

    }
    catch (Exception ex)
    {
        // A failed request or parse is shown as an error message and is not thrown on.
        CommonUtils.errorMessage(ex.Message);
    }
}

protected override void createForm()
{
    // New rows need a selected warehouse, because each picked good becomes a row in it with zero
    // stock and zero cost.
    if (frm.tview.SelectedNode == null || frm.tview.SelectedNode.Tag == null)
    {
        CommonUtils.alertMessage("请选择仓库！");
        return;
    }
    Warehouse rootCategory = frm.tview.SelectedNode.Tag as Warehouse;
    Dictionary<string, object> filter = new Dictionary<string, object>();//搜索条件

    GoodsListService selService = new GoodsListService();
    selService.setSelectListFilter(filter);
    List<object> rList = selService.selectGoodsListDialog();

    if (rList != null && rList.Count > 0)
    {
        foreach (Dictionary<string, object> dr in rList)
        {
            WarehouseInitinv goodsInit = new WarehouseInitinv();
            // Each new row gets a fresh GUID as its key.
            goodsInit.warehouseGoodsId = Guid.NewGuid().ToString();
            // goodsId and goodsUnitId are read directly, so a missing key or a null value here
            // throws, while the display fields go through getValue.
            goodsInit.goodsId = dr["goodsId"].ToString();
            goodsInit.goodsUnitId = dr["goodsUnitId"].ToString();
            goodsInit.warehouseId = rootCategory.warehouseId;
            goodsInit.warehouseName = rootCategory.warehouseName;
            goodsInit.goodsNum = getValue(dr, "goodsNum");
            goodsInit.goodsName = getValue(dr, "goodsName");
            goodsInit.spec = getValue(dr, "spec");
            goodsInit.unit = getValue(dr, "unit");
            goodsInit.initStore = 0;
            goodsInit.costPrice = 0;
            dgvHelper.addRow(goodsInit);
        }
        dgvHelper.loadData();
        form.getGrid().empty.Visible = false;



    }
}

/// <summary>
/// Returns an empty string when the key is missing or its value is null.
/// </summary>
private string getValue(Dictionary<string, object> dr, string key)
{
    if (dr.ContainsKey(key) && dr[key] != null)
    {
        return dr[key].ToString();
    }
    return string.Empty;
}
protected   void saveClick(object sender, EventArgs e)
        {
            // The grid helper updates its data before the post so that dataList matches the grid.
            dgvHelper.updateData(null);

            string url = Api.FormBatchUpdate;
            frm.showLoading();

            try
            {
                var result = HttpUtils.Url(url).SetQueryParam("type", ValteZo.Enums.PageComponentEnum.WarehouseInitinv)
                   .post<Object>(dataList);

                if (result.isSuccess())
                {
                    form.hideLoading();
                    // acceptChange runs only after a successful response; a failed or throwing
                    // save skips it.
                    dgvHelper.acceptChange();
                    MessageTip.ShowTip("保存成功", frm);
                }
                else
                {
                    form.alertMessage(result.message);

                }

            }
            catch (Exception ex)
            {

                // Prefers the inner exception's message when there is one.
                form.errorMessage((ex.InnerException ?? ex).Message);
            }
            finally
            {
                form.hideLoading();
            }
        }

protected override void deleteRow()
{
    dgvHelper.removeRow();
}
protected override Dictionary<string, object> getImportExcelDefaultValue()
{
    Dictionary<string, object> dict = new Dictionary<string, object>();
    if (warehouse != null)
    {
        // Without a tree selection the defaults stay empty.
        dict["warehouseName"] = warehouse.warehouseName;
    }
    return dict;
}
}
}
