/*
 * An editing form for install bills. The constructor builds the toolstrips and a BillLayout over
 * the grid, head and footer panels, then wires a goods search popup whose pick becomes a new
 * detail row. setRow is the central load step: it stores the bill in transMain, rebuilds the
 * layout from the service's edit layout, loads the data, and sets editability from the Save
 * button. getRow reads back through the layout, so on-screen edits flow into the bill. Detail rows
 * can also come from the goods dialog, barcode input or imported source bills; ImportRows either
 * replaces an empty new bill or merges details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.entity.jd;
using CytaNex.menus;
using CytaNex.service.common;
using CytaNex.service.goods;
using CytaNex.service.jd.install;
using Bill = CytaNex.entity.jd.InstallMain;
using BillEditService = CytaNex.service.jd.install.InstallEditService;
using BillLayout = CytaNex.service.common.InstallBillLayout;
using BillTable = CytaNex.entity.jd.InstallDetail;

namespace CytaNex.service.jd.install
{
    public partial class frmInstallEdit : frmEditByBillBase
    {
        GoodsSearchPopup searchPopup = null;
        BillLayout billLayout = null;
        /// <summary>
        /// Holds the bill last passed to setRow; getKeyValue, reloadData, clickGridSetting and
        /// getDetailView all read it, so setRow must have run before any of them.
        /// </summary>
        Bill transMain = null;

        public frmInstallEdit()
        {
            InitializeComponent();
            showAdd = false;
            showBarcodeScan = false;
            // The search strip is hidden, but the popup is still attached to txtSearchGoods below.
            this.panel1.Visible = false;
            // Skips layout and popup setup while the form is hosted in the designer, where
            // services are not available.
            if (!DesignMode)
            {
                initalLayout();
                searchPopup = new GoodsSearchPopup(txtSearchGoods);
                searchPopup.handleToolsStrip(toolStripMain);
                searchPopup.handleToolsStrip(toolStripButtons);
                searchPopup.DataValueChanged += SearchPopup_DataValueChanged;
                searchPopup.BeforeDataValueChanged += SearchPopup_BeforeDataValueChanged;
            }
        }

        /// <summary>
        /// Refreshes the popup's filter just before it reports a pick, so the filter reflects the
        /// current component.
        /// </summary>
        private void SearchPopup_BeforeDataValueChanged(object sender, EventArgs e)
        {
            Bill entity = (Bill)this.getRow();

            searchPopup.filter = this.getSelectGoodsFilter();
        }

        /// <summary>
        /// The picked row is wrapped in a one-item list because addDetailList takes a list.
        /// </summary>
        private void SearchPopup_DataValueChanged(object sender, EventArgs e)
        {
            List<Object> list = new List<object>();
            list.Add(searchPopup.selectRow);
            billLayout.addDetailList(list);
        }

        /// <summary>
        /// Shared by the search popup and barcode input; sets fromPageType to the service
        /// component's string, and subclasses may override it to add keys.
        /// </summary>
        protected virtual Dictionary<string, object> getSelectGoodsFilter()
        {
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter["fromPageType"] = this.service.getComponent().ToString();
            return filter;
        }

        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        /// <summary>
        /// Re-reads the bill from the database by the current transId and pushes it through setRow,
        /// so transMain must not be null here.
        /// </summary>
        protected override void reloadData()
        {
            transMain = this.service.getRowByDB<Bill>(this.transMain.transId);
            this.setRow(transMain);
        }

        /// <summary>
        /// The toolstrips are built first; the BillLayout then takes over the grid, head and
        /// footer, and the title label is registered as a layout control.
        /// </summary>
        private void initalLayout()
        {

            this.buildMainToolStrip(toolStripMain);
            buildSubToolStrip(toolStripButtons);
            pelHead.BackColor = Color.White;
            this.pelFooter.BackColor = Color.White;
            this.pelTop.BackColor = Color.White;
            billLayout = new BillLayout(dgv, pelHead, pelFooter);
            billLayout.addLayoutControl(lblTitle);

        }

        protected override void clickBarcodeInput()
        {
            CytaNex.service.goods.frmBarcodeInput frm = new CytaNex.service.goods.frmBarcodeInput(this.getSelectGoodsFilter());
            frm.goodsBarcodeInputEvent += Frm_goodsBarcodeInputEvent;
            frm.ShowDialog();

        }

        /// <summary>
        /// On OK the columns are updated and setRow reloads the same bill so the grid shows them;
        /// on cancel nothing changes.
        /// </summary>
        protected override void clickGridSetting()
        {
            frmGridSetting frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.billLayout.updateColumns(frm._data);
                this.setRow(transMain);
            }
        }

        private void Frm_goodsBarcodeInputEvent(object sender, CytaNex.service.goods.frmBarcodeInput.GoodsBarCodeInputEvent e)
        {

            // A combined entry adds to the qty of the existing row matched by goodsId; otherwise a
            // new row is added. Setting isHandle marks the event as consumed.
            if (e.isCombin == true)
            {
                this.billLayout.updateDetailRowByQty(e.selectRow, "goodsId", "qty");
            }
            else
            {
                List<Object> list = new List<object>();
                list.Add(e.selectRow);
                billLayout.addDetailList(list);
            }

            e.isHandle = true;

        }

        protected async override void clickImportBill(RelatePage item)
        {
            ListServiceBase listService = ComponentUtils.getUtils().getService(item.type) as ListServiceBase;

            // The dialog filter: confirmFlag true, the head's customerId when customerFilter is
            // set and a value is present, installFlag 2, and outIds holding orgDetailId of every
            // non-deleted row that has one.
            Dictionary<string, object> _filter = new Dictionary<string, object>();
            _filter["confirmFlag"] = true;

            if (item.customerFilter == true)
            {
                string customerId = (this.billLayout.getControlItems().Find(v => ("customerId").Equals(v.fieldName))).getControl().getValue()?.ToString();
                if (!string.IsNullOrEmpty(customerId))
                {
                    _filter.Add("customerId", customerId);

                }
            }
            _filter.Add("installFlag", 2);
            var arr = this.billLayout.Grid.detail.list.FindAll(v => v._state != RowState.Delete && !string.IsNullOrEmpty(v.orgDetailId))
                    .Select(v => v.orgDetailId).ToArray();

            if (arr.Length > 0)
            {
                _filter.Add("outIds", arr);

            }

            // A null list means no selection and nothing is imported. The source key comes from
            // the first row's mainKeyField and each row adds its detailKeyField; for example,
            // three picked rows give one sourceKey and three detailIds.
            List<object> list = await listService.selectListDialog(_filter);
            if (list != null)
            {
                Dictionary<string, object> first = list[0] as Dictionary<string, object>;
                BillSource source = new BillSource();
                source.sourceType = item.type.ToString();
                source.sourceKey = first[item.mainKeyField].ToString();
                foreach (var row in list)
                {
                    Dictionary<string, object> m = row as Dictionary<string, object>;
                    source.detailIds.Add(m[item.detailKeyField].ToString());
                }
                this.service.importByBillList(source);
            }

        }

        /// <summary>
        /// While inserting a bill with no details yet, the imported bill replaces the current one,
        /// keeping the form's transDate; otherwise only its details are merged through
        /// importDetail.
        /// </summary>
        public override void ImportRows(object entityMain)
        {
            object row = this.getRow();
            Bill t = entityMain as Bill;
            if (this.service.editMode == EditMode.Insert && this.transMain.details.list.Count == 0)
            {
                Bill orgT = row as Bill;
                if (orgT != null)
                {
                    t.transDate = orgT.transDate;
                }
                setRow(entityMain);
                return;
            }



            billLayout.importDetail(t);
        }


        protected override void clickAdd()
        {


            Dictionary<string, object> filter = new Dictionary<string, object>();
            Bill row = (Bill)this.getRow();
            filter.Add("fromPageType", this.service.getComponent().ToString());

            GoodsListService goodsSelectService = new GoodsListService();
            goodsSelectService.setSelectListFilter(filter);
            List<Object> list = goodsSelectService.selectGoodsListDialog();
            billLayout.addDetailList(list);

        }

        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
        }

        /// <summary>
        /// Returns the layout's refreshed data, so reading the row includes unsaved on-screen
        /// edits.
        /// </summary>
        public override object getRow()
        {
            return billLayout.updateData();

        }


        public override void setRow(object row)
        {
            transMain = row as Bill;
            BillEditService tservice = this.service as BillEditService;
            layout = this.service.getEditLayout();
            this.Text = layout.title;
            this.lblTitle.Text = layout.title;
            billLayout.initalLayout(layout);
            billLayout.loadData(row);

            // In insert mode every loaded detail is marked Add, then DetailDataChanged(false) is
            // raised.
            if (tservice.editMode == EditMode.Insert && transMain.details != null)
            {
                transMain.details.list.ForEach(item =>
                {
                    item._state = RowState.Add;
                });

                billLayout.DetailDataChanged(false);

            }

            // After actionList sets the button states, the Save button's Enabled value decides
            // whether the layout and search box accept edits.
            this.updateButtonStatus(toolStripMain, toolStripButtons, transMain.actionList);
            var enableItem = this.toolStripMain.Items[ButtonName.Save.ToString()];
            bool editable = enableItem.Enabled;
            billLayout.setEditable(editable);
            txtSearchGoods.Enabled = editable;
            this.initSourceBillMenus();

            // Attachments are keyed by transId and component name, with confirmFlag converted
            // through cBool.
            ucAttachment1.loadData(this.transMain.transId, this.service.getComponent().ToString(), ValteZo.Common.CommonUtils.cBool(this.transMain.confirmFlag));
        }

        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();

        }

        /// <summary>
        /// Builds a table from the layout's detail columns; orderNum is typed int so it sorts
        /// numerically, other columns use the default string type. Deleted rows are skipped, so
        /// three rows with one deleted give two DataRows.
        /// </summary>
        protected override System.Data.DataView getDetailView()
        {
            DataTable dt = new DataTable();
            this.layout.detailList.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                    return;
                }
                dt.Columns.Add(col.field);
            });
            foreach (BillTable s in this.transMain.details.list.FindAll(v => { return v._state != RowState.Delete; }))
            {
                DataRow r = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                {
                    r[c.ColumnName] = CommonUtils.getObjectValue(s, c.ColumnName);
                }
                dt.Rows.Add(r);

            }
            return new DataView(dt);

        }


        protected override bool validSave()
        {

            // With one grid row or fewer, the save is rejected with a message before the base
            // checks run.
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            return base.validSave();

        }

    }

}
