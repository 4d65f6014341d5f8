/*
 * Runs the invoice edit window. The grid and the head and footer panels are handed to an
 * InvoiceBillLayout, which shows and edits all the data. setRow is the central step: it fetches
 * the edit layout from the service, rebuilds the bill layout, loads the row, sets the buttons from
 * the row's actionList and then makes the grid editable according to the Save button. Details
 * arrive through clickImportBill, which asks the service to import each chosen bill. ImportRows
 * takes an imported invoice and either replaces the whole row or appends its details. getRow reads
 * the current values back out of the layout.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.common;

namespace CytaNex.service.transinvoice
{
    /// <summary>
    /// 发票编辑窗口（采购发票、销售发票）。明细是导入的出入库单据，表头表尾和明细由 InvoiceBillLayout 构建。
    /// </summary>
    public partial class frmInvoiceEdit : frmEditByBillBase
    {
        /// <summary>
        /// Created in initalLayout, and only at run time. It owns the grid, head and footer, and
        /// every read or write of the screen values goes through it.
        /// </summary>
        private InvoiceBillLayout billLayout;

        /// <summary>
        /// Holds the last row passed to setRow. reloadData, getKeyValue, getDetailView and
        /// ImportRows all read it, so setRow must have run before them.
        /// </summary>
        private InvoiceMain transMain;

        public frmInvoiceEdit()
        {
            InitializeComponent();
            // Manual add, barcode scan, batch fill and the goods search panel are all switched
            // off, so import is the only way to bring in detail rows.
            showAdd = false;
            showBarcodeScan = false;
            showBatchFill = false;
            pelSearchGoodsPanel.Visible = false;

            // The toolstrips and the layout are built only at run time, never inside the designer.
            if (!DesignMode)
            {
                initalLayout();
            }
        }

        private void initalLayout()
        {
            buildMainToolStrip(this.toolStripMain);
            buildSubToolStrip(this.toolStripButtons);

            this.pelHead.BackColor = System.Drawing.Color.White;
            this.pelFooter.BackColor = System.Drawing.Color.White;
            this.pelTop.BackColor = System.Drawing.Color.White;

            // The layout is bound to the grid and both panels. lblTitle is added so the layout
            // also manages the title label.
            billLayout = new InvoiceBillLayout(this.dgv, this.pelHead, this.pelFooter);
            billLayout.addLayoutControl(lblTitle);
        }

        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        protected override void reloadData()
        {
            // Fetches the invoice again from the database by invoiceId and pushes it through
            // setRow, so the screen shows the stored data and the button states are rebuilt.
            transMain = this.service.getRowByDB<InvoiceMain>(transMain.invoiceId);
            setRow(transMain);
        }

        protected override void clickGridSetting()
        {
            using (frmGridSetting frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Applies the chosen column settings, then calls setRow again so the layout is
                    // rebuilt with the new columns.
                    billLayout.updateColumns(frm._data);
                    setRow(transMain);
                }
            }
        }

        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
        }

        public override object getRow()
        {
            return billLayout.updateData();
        }

        public override void setRow(object row)
        {
            this.transMain = row as InvoiceMain;

            // The edit layout is fetched on every setRow. getDetailView later reads its detailList
            // columns from this field.
            layout = this.service.getEditLayout();
            this.Text = layout.title;
            lblTitle.Text = layout.title;
            this.billLayout.initalLayout(layout);

            billLayout.loadData(row);

            // This call must come first, because the next lines read the Enabled value it sets on
            // the Save button.
            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, transMain.actionList);
            // 明细只在保存按钮可用时可编辑
            var bEditable = this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            billLayout.setEditable(bEditable);

            initSourceBillMenus();

            // The approval picture is shown only when confirmFlag converts to true. Its back color
            // is set to match the head panel.
            picAppr.Visible = CommonUtils.cBool(this.transMain.confirmFlag);
            picAppr.BackColor = pelHead.BackColor;

            // Attachments are keyed by invoiceId together with the page component name, and
            // confirmFlag is passed along as the third argument.
            this.ucAttachment1.loadData(this.transMain.invoiceId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        /// <summary>
        /// 导入单据作为发票明细：只取已审核的单据，按表头往来单位过滤，已在发票上的单据不再列出；
        /// 所选的每张单据生成一行明细
        /// </summary>
        protected override async void clickImportBill(RelatePage item)
        {
            // The head is read from the layout, so a customer chosen on screen but not yet saved
            // still drives the filter.
            InvoiceMain head = (InvoiceMain)getRow();
            ListServiceBase list = ComponentUtils.getUtils().getService(item.type) as ListServiceBase;
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter["confirmFlag"] = true;
            if (item.customerFilter && !string.IsNullOrEmpty(head.customerId))
            {
                filter.Add("customerId", head.customerId);
            }
            // Collects the transId of each detail row that is not marked deleted; a null state
            // counts as Unknown and is kept. For example, rows A (Add), B (Delete) and C (null)
            // give outIds [A, C].
            var usedIds = billLayout.Grid.detail.list.FindAll(v => (v._state ?? RowState.Unknown) != RowState.Delete).Select(v => v.transId).ToArray();
            if (usedIds.Length > 0)
            {
                filter.Add("outIds", usedIds);
            }
            // A null result means nothing was picked, and no import runs.
            var selectList = await list.selectListDialog(filter);
            if (selectList != null)
            {
                // Each selected record gives its mainKeyField value, and Distinct merges records
                // from the same bill. Picking two lines of bill X and one line of bill Y starts
                // two imports, one for X and one for Y.
                foreach (string key in selectList.Select(v => (v as Dictionary<string, object>)[item.mainKeyField].ToString()).Distinct())
                {
                    BillSource source = new BillSource();
                    source.sourceType = item.type.ToString();
                    source.sourceKey = key;
                    source.invoiceTypeId = head.invoiceTypeId;
                    // Makes one import call per bill, each carrying the head's invoiceTypeId.
                    this.service.importByBillList(source);
                }
            }
        }

        public override void ImportRows(object entityMain)
        {
            var importMain = entityMain as InvoiceMain;
            // 没有明细的新发票整张带入（保留已显示的单号和已录的日期），否则只追加明细
            if (this.service.editMode == EditMode.Insert && transMain.details.list.Count == 0)
            {
                // The number and date come from the current screen when they are not null;
                // otherwise the imported values are used. A shown number with a null billDate
                // keeps that number and takes the imported date.
                importMain.transNum = transMain.transNum ?? importMain.transNum;
                importMain.billDate = transMain.billDate ?? importMain.billDate;
                setRow(importMain);
            }
            else
            {
                // The head on screen is left as it is; only the imported details are handed to the
                // layout.
                billLayout.importDetail(importMain);
            }
        }

        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();
        }

        protected override DataView getDetailView()
        {
            // Builds one column per field of the current detail layout. orderNum is typed int so
            // it compares as a number; every other column keeps the DataTable default type,
            // string.
            DataTable dt = new DataTable();
            layout.detailList.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    dt.Columns.Add(col.field);
                }
            });
            // Rows are read from transMain, not from the grid, and deleted rows are skipped. A row
            // with a null _state is not Delete, so it is included.
            foreach (var item in this.transMain.details.list.FindAll(v => v._state != RowState.Delete))
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // Each cell is read from the detail object by property name. Null becomes
                    // DBNull, because a DataRow cell is set with DBNull rather than null.
                    dr[col.ColumnName] = CommonUtils.getObjectValue(item, col.ColumnName) ?? System.DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            return new DataView(dt);
        }

        protected override bool validSave()
        {
            // When the grid allows new rows it always shows one blank new row, so a count of one
            // or less means there are no real details.
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            return base.validSave();
        }
    }
}
