/*
 * Edits one bill whose header is a business partner and whose detail rows each settle part of an
 * earlier document's open amount. The constructor builds the tool strips and an RpbillLayout,
 * which owns the header, grid and footer controls. setService must come before setRow, because
 * setRow reads the service's edit mode and layout. setRow loads transMain into the layout and sets
 * editability from the Save button's state, and getRow reads it back through the layout. Add pulls
 * open documents for the chosen partner into new rows, and save and approval reject any row that
 * settles more than its open amount.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.arapDetail;
using CytaNex.service.attachment;
using CytaNex.service.common;
using CytaNex.service.system;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CytaNex.service.rpbillmaster
{
    public class frmRpbillEdit : frmEditByBillBase
    {
        /// <summary>
        /// Builds and holds the header, grid, footer and detail controls, and most reading,
        /// writing, summing and checking of bill data goes through it; it exists only after the
        /// constructor has run initalLayout.
        /// </summary>
        private RpbillLayout billLayout;

        /// <summary>
        /// The bill now shown, replaced by setRow and reloadData and read by getKeyValue, clickAdd,
        /// setRow and getDetailView; methods that read it need a setRow call first.
        /// </summary>
        private RpbillMaster transMain;

        /// <summary>
        /// Kept as a field so setRow can enable or disable it together with the grid.
        /// </summary>
        private ToolStripButton tsbSum;


        /// <summary>
        /// Holds designer components so Dispose can release them with the form.
        /// </summary>
        private IContainer components = null;
        public DataGridView dgv;
        public ToolStrip toolStripMain;
        private Panel pelTop;
        private Label lblTitle;
        private Panel pelHead;
        public ToolStrip toolStripButtons;
        private StatusStrip statusStrip1;
        public Panel pelFooter;
        private PictureBox picAppr;
        private Panel pelDetail;
        private ucAttachment ucAttachment1;

        public frmRpbillEdit()
        {
            this.InitializeComponent();
            // These base-form flags switch off features this bill does not use, and they are set
            // before initalLayout builds the tool strips.
            this.showBarcodeScan = false;
            this.showButtonByPushDown = false;
            this.showImportBill = false;
            this.showBatchFill = false;
            // Layout building is skipped in the designer, where no service or layout is available.
            if (!base.DesignMode)
            {
                this.initalLayout();
            }
        }

        /// <summary>
        /// Fetches the bill again by its rpbillId and passes it through setRow, so buttons,
        /// editability, the approval mark and attachments are refreshed along with the values;
        /// transMain must already be set.
        /// </summary>
        protected override void reloadData()
        {
            this.transMain = this.service.getRowByDB<RpbillMaster>(this.transMain.rpbillId);
            this.setRow(this.transMain);
        }

        /// <summary>
        /// The key comes from the current bill, so it is only valid after setRow.
        /// </summary>
        protected override string getKeyValue()
        {
            return this.transMain.getKeyValue();
        }

        /// <summary>
        /// The base main and sub strips are built first, and the extra buttons are placed into them
        /// afterwards, so this order must hold.
        /// </summary>
        private void initalLayout()
        {
            this.buildMainToolStrip(this.toolStripMain);
            this.buildSubToolStrip(this.toolStripButtons);
            this.tsbSum = base.generalToolButton(ButtonName.New, "合计", ValteZo.Properties.Resources.sum.ToBitmap(), new EventHandler(this.tsbSumClick));
            // The insert indexes assume the main strip already holds at least five items.
            // Inserting at an index past the item count throws.
            this.toolStripMain.Items.Insert(5, new ToolStripSeparator());
            // With the separator at 5, the allocate button at 6 and the sum button at 7, the three
            // items sit together right after the first five base items.
            ToolStripButton value = base.generalToolButton(ButtonName.New, "分摊", ValteZo.Properties.Resources.task, new EventHandler(this.tsbToAmountClick));
            this.toolStripMain.Items.Insert(6, value);
            this.toolStripMain.Items.Insert(7, this.tsbSum);
            ToolStripButton value2 = base.generalToolSubButton(ButtonName.New, "查看单据", ValteZo.Properties.Resources.data, new EventHandler(this.viewDetailClick));
            // The view-document button goes at the end of the sub strip, after its own separator.
            this.toolStripSub.Items.Add(new ToolStripSeparator());
            this.toolStripSub.Items.Add(value2);
            // The layout is created only after the strips exist, over the same panels and grid the
            // designer built, and the title label is handed to it as well.
            this.billLayout = new RpbillLayout(this.dgv, this.pelHead, this.pelFooter, this.pelDetail);
            this.billLayout.addLayoutControl(this.lblTitle);
            // Double-clicking a row opens the same source document as the view-document button.
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.Dgv_CellDoubleClick);
        }

        /// <summary>
        /// Opens the source document of the current grid row, and does nothing when no row is
        /// current or the row carries no detail object.
        /// </summary>
        private void viewDetailClick(object sender, EventArgs e)
        {
            if (this.dgv.CurrentRow != null && this.dgv.CurrentRow.Tag != null)
            {
                object obj = this.dgv.CurrentRow.Tag;
                if (obj != null)
                {
                    this.showDetail(obj);
                }
            }
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header row, which has no detail object.
            if (e.RowIndex != -1)
            {
                object obj = this.dgv.Rows[e.RowIndex].Tag;
                if (obj != null)
                {
                    this.showDetail(obj);
                }
            }
        }

        /// <summary>
        /// Opens the document a detail row settles, using the row's orgBillId as the lookup key.
        /// </summary>
        private void showDetail(object row)
        {
            // The request blocks the UI thread, so a wait cursor is shown and the default cursor
            // is restored before the result is checked.
            this.Cursor = Cursors.WaitCursor;
            // The source document is looked up by the row's orgBillId. The response's own bill
            // type then picks the list service that opens it.
            ResponseVO<ArapDetail> responseVO = HttpUtils.Url(Api.FormGet).SetQueryParam("type", PageComponentEnum.应收单).SetQueryParam("key", CommonUtils.getObjectValueString(row, "orgBillId")).getResp<ArapDetail>();
            this.Cursor = Cursors.Default;
            // On failure nothing is opened. On success the edit service of the list service for
            // the returned bill type opens the form for the returned orgBillId.
            if (responseVO.isSuccess())
            {
                (ComponentUtils.getUtils().getListService(responseVO.data.orgBillType) as ListServiceBase).getListAdpter().editService.modifyForm(responseVO.data.orgBillId, true);
            }
        }

        /// <summary>
        /// The layout gets the same service as the form, and it must already exist, which the
        /// constructor ensures outside design mode.
        /// </summary>
        public override void setService(EditServiceBase service)
        {
            base.setService(service);
            this.billLayout.setService(service);
        }

        /// <summary>
        /// Opens the column-setting dialog for this component's edit columns, and a cancelled
        /// dialog changes nothing.
        /// </summary>
        protected override void clickGridSetting()
        {
            frmGridSetting frmGridSetting = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (frmGridSetting.ShowDialog() == DialogResult.OK)
            {
                this.billLayout.updateColumns(frmGridSetting._data);
                // After a column change the current bill is reloaded so the grid is rebuilt with
                // the new columns.
                this.setRow(this.transMain);
            }
        }

        protected override void clickSave()
        {
            // Validate commits the value still being edited in the focused control before the
            // layout checks it.
            this.Validate();
            // If the layout rejects the data, the base save is never reached.
            if (!this.billLayout.validSaveData())
            {
                return;
            }
            base.clickSave();
        }

        protected override void clickAppr()
        {
            // Validate commits the cell still being edited, so the check below sees the typed
            // value.
            this.Validate();
            // Amounts are validated before approval only while Save is enabled, i.e. while the
            // bill can still be edited.
            if (this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled && !this.billLayout.validSaveData())
            {
                return;
            }
            base.clickAppr();
        }

        /// <summary>
        /// Validate comes first so a cell still being edited is included in the totals.
        /// </summary>
        private void tsbSumClick(object sender, EventArgs e)
        {
            this.Validate();
            this.billLayout.setDetailSum();
        }

        /// <summary>
        /// Validate comes first so the allocation sees the latest values typed in the grid.
        /// </summary>
        private void tsbToAmountClick(object sender, EventArgs e)
        {
            this.Validate();
            this.billLayout.setAssignDetail();
        }

        protected override async void clickAdd()
        {
            // The header is pulled from the controls first so a partner chosen in the UI is seen
            // by the check below.
            this.billLayout.updateData();
            // A partner is required because it filters the documents the dialog offers.
            if (string.IsNullOrEmpty(this.transMain.customerId))
            {
                CommonUtils.alertMessage("请先选择往来单位！");
                return;
            }
            // The dialog is filtered by the bill's partner and bill type.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("customerId", this.transMain.customerId);
            dictionary.Add("rpBillTypeId", this.transMain.billTypeId);
            // Documents already on the bill are sent as outIds so the dialog leaves them out. Rows
            // marked deleted are not sent, so a removed document can be picked again.
            string[] array = (from v in this.billLayout.Grid.detail.list.FindAll((ArayVerify v) => v._state != RowState.Delete)
                              select v.orgBillId).ToArray();
            if (array.Length > 0)
            {
                dictionary.Add("outIds", array);
            }
            // A null result adds nothing. Each element returned is cast to Dictionary<string,
            // object> by the foreach below, so the dialog must return dictionaries.
            List<object> list = await (Task<List<object>>)new ArapDetailListService().selectListDialog(dictionary);
            if (list != null)
            {
                foreach (Dictionary<string, object> item in list)
                {
                    // The dialog's document fields are copied under the key names the detail rows
                    // use, such as arapDetailNum into orgBillNum and arapDetailId into orgBillId.
                    item["orgBillNum"] = item["arapDetailNum"];
                    item["orgBillDate"] = item["billDate"];
                    item["orgBillAmount"] = item["amount"];
                    item["settledAmount"] = item["settledAmount"];
                    // The open remainder is the document total minus what is already settled, e.g.
                    // 1000 - 300 = 700.
                    item["unSettledAmount"] = CommonUtils.cDecimal(item["amount"]) - CommonUtils.cDecimal(item["settledAmount"]);
                    item["orgBillId"] = item["arapDetailId"];
                    item["orgBillType"] = item["billTypeId"];
                    // This must come after the remainder is computed, because it overwrites the
                    // "amount" key read above. It also makes the default amount to settle the full
                    // open remainder.
                    item["amount"] = item["unSettledAmount"];
                }
                // The remapped dictionaries become new detail rows through the layout.
                this.billLayout.addDetailList(list);
            }
        }

        /// <summary>
        /// Removal goes through the layout, which decides which selected rows are removed.
        /// </summary>
        protected override void clickRemove()
        {
            this.billLayout.removeSelectRow();
        }

        /// <summary>
        /// The layout writes the control values back and returns the bill, which the base form then
        /// saves.
        /// </summary>
        public override object getRow()
        {
            return this.billLayout.updateData();
        }

        /// <summary>
        /// The order of steps matters here: the bill is stored, defaults are set for a new bill,
        /// the layout is rebuilt and loaded, buttons are set from actionList, and then editability
        /// is read from the Save button.
        /// </summary>
        public override void setRow(object row)
        {
            this.transMain = (row as RpbillMaster);
            // Default clearing type and account are applied only to new bills, never to existing
            // ones.
            if (this.service.editMode == EditMode.Insert)
            {
                this.transMain.clearingTypeId = UserVariableUtils.GetInstance().clearingTypeId;
                this.transMain.clearingAccountId = UserVariableUtils.GetInstance().clearingAccountId;
            }
            RpbillEditService rpbillEditService = this.service as RpbillEditService;
            // The service's edit layout supplies both the form caption and the title label before
            // the layout controls are rebuilt from it.
            this.layout = this.service.getEditLayout();
            this.Text = this.layout.title;
            this.lblTitle.Text = this.layout.title;
            this.billLayout.initalLayout(this.layout);
            this.billLayout.loadData(row);
            // On a new bill, preloaded detail rows are marked added (RowState.Add) before the layout
            // is told the details changed.
            if (rpbillEditService.editMode == EditMode.Insert && this.transMain.details != null)
            {
                this.transMain.details.list.ForEach(delegate (ArayVerify item)
                {
                    item._state = RowState.Add;
                });
                this.billLayout.DetailDataChanged(false);
            }
            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, this.transMain.actionList);
            // The Save button's state, set from actionList just above, decides whether the grid,
            // header and Sum button are editable.
            bool flag = this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            this.billLayout.setEditable(flag);
            this.tsbSum.Enabled = flag;
            // The approval picture is shown only when confirmFlag is true, and it takes the header
            // panel's background color so it blends in.
            this.picAppr.Visible = CommonUtils.cBool(this.transMain.confirmFlag);
            this.picAppr.BackColor = this.pelHead.BackColor;
            // The bill type can be changed only while no partner is set.
            this.billLayout.setBillMainEnable("billTypeId", string.IsNullOrEmpty(this.transMain.customerId));
            // Attachments are loaded by the bill's id and the component name, and confirmFlag is
            // passed through as the third argument.
            this.ucAttachment1.loadData(this.transMain.rpbillId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        /// <summary>
        /// Control items come from the layout, which created the header controls.
        /// </summary>
        protected override List<ControlItem> getControlItems()
        {
            return this.billLayout.getControlItems();
        }

        /// <summary>
        /// Builds a table with one column per detail-layout column and one row per detail that is
        /// not deleted. For example, the columns orderNum and orgBillNum give an int column and a
        /// string column.
        /// </summary>
        protected override DataView getDetailView()
        {
            DataTable dataTable = new DataTable();
            this.layout.detailList.columns.ForEach(delegate (Column col)
            {
                // orderNum is typed int so it sorts numerically. Other columns default to string.
                if (col.field == "orderNum")
                {
                    dataTable.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    dataTable.Columns.Add(col.field);
                }
            });
            // Deleted rows are kept in the list but left out of this view.
            foreach (ArayVerify item in this.transMain.details.list.FindAll((ArayVerify v) => v._state != RowState.Delete))
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (DataColumn column in dataTable.Columns)
                {
                    // Each cell is read from the detail object by the column's field name.
                    dataRow[column.ColumnName] = CommonUtils.getObjectValue(item, column.ColumnName);
                }
                dataTable.Rows.Add(dataRow);
            }
            return new DataView(dataTable);
        }

        /// <summary>
        /// Walks the grid rows rather than the detail list, and rows whose Tag is not an ArayVerify
        /// are skipped; num is -1 and serves only to flip signs.
        /// </summary>
        protected override bool validSave()
        {
            int num = -1;
            foreach (DataGridViewRow row in this.dgv.Rows)
            {
                ArayVerify arayVerify = row.Tag as ArayVerify;
                if ((object)arayVerify != null)
                {
                    decimal? unSettledAmount = arayVerify.unSettledAmount;
                    // Rows whose unsettled amount is negative are checked by sign-flipping both
                    // values. With unSettledAmount -100, an amount of -120 flips to 120 > 100 and
                    // is rejected, while -80 flips to 80 and passes. Rows with a null amount or
                    // unsettled amount compare false and pass.
                    if (unSettledAmount < 0m)
                    {
                        decimal? amount = arayVerify.amount * num;
                        unSettledAmount = arayVerify.unSettledAmount * num;
                        if (!(amount > unSettledAmount))
                        {
                            continue;
                        }
                        CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号：" + arayVerify.orderNum + "\n单据编号：" + arayVerify.orgBillNum + "\n未核销金额：" + arayVerify.unSettledAmount.Value.ToString("0.00") + "\n本次核销金额：" + arayVerify.amount.Value.ToString("0.00"));
                        return false;
                    }
                    // Positive or zero unsettled amounts are compared directly: 700 open with 750
                    // entered is rejected.
                    if (arayVerify.amount > arayVerify.unSettledAmount)
                    {
                        CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号：" + arayVerify.orderNum + "\n单据编号：" + arayVerify.orgBillNum + "\n未核销金额：" + arayVerify.unSettledAmount.Value.ToString("0.00") + "\n本次核销金额：" + arayVerify.amount.Value.ToString("0.00"));
                        return false;
                    }
                }
            }
            // The base checks run only after every detail row has passed the amount check.
            return base.validSave();
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer controls. Docked controls are laid out from the last one added, so
        /// toolStripMain takes the top edge, then pelTop and pelHead below it, then the status
        /// strip and footer at the bottom, and pelDetail fills what remains. The attachment control
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmRpbillEdit));
            this.dgv = new DataGridView();
            this.toolStripMain = new ToolStrip();
            this.pelTop = new Panel();
            this.lblTitle = new Label();
            this.pelHead = new Panel();
            this.toolStripButtons = new ToolStrip();
            this.statusStrip1 = new StatusStrip();
            this.pelFooter = new Panel();
            this.picAppr = new PictureBox();
            this.pelDetail = new Panel();
            this.ucAttachment1 = new ucAttachment();
            ((ISupportInitialize)this.dgv).BeginInit();
            this.pelTop.SuspendLayout();
            ((ISupportInitialize)this.picAppr).BeginInit();
            this.pelDetail.SuspendLayout();
            base.SuspendLayout();
            this.dgv.BackgroundColor = Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Location = new Point(0, 25);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new Size(998, 289);
            this.dgv.TabIndex = 29;
            this.toolStripMain.Location = new Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new Size(998, 25);
            this.toolStripMain.TabIndex = 30;
            this.toolStripMain.Text = "toolStrip1";
            this.pelTop.Controls.Add(this.ucAttachment1);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = DockStyle.Top;
            this.pelTop.Location = new Point(0, 25);
            this.pelTop.Margin = new Padding(2);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new Size(998, 42);
            this.pelTop.TabIndex = 31;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTitle.Location = new Point(454, 7);
            this.lblTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "销售订单";
            this.pelHead.Dock = DockStyle.Top;
            this.pelHead.Location = new Point(0, 67);
            this.pelHead.Margin = new Padding(2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new Size(998, 131);
            this.pelHead.TabIndex = 32;
            this.toolStripButtons.Location = new Point(0, 0);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new Size(998, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            this.statusStrip1.ImageScalingSize = new Size(20, 20);
            this.statusStrip1.Location = new Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(998, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            this.pelFooter.Dock = DockStyle.Bottom;
            this.pelFooter.Location = new Point(0, 512);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new Size(998, 40);
            this.pelFooter.TabIndex = 35;
            this.picAppr.Image = (Image)componentResourceManager.GetObject("picAppr.Image");
            this.picAppr.Location = new Point(6, 40);
            this.picAppr.Name = "picAppr";
            this.picAppr.Size = new Size(89, 56);
            this.picAppr.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picAppr.TabIndex = 1;
            this.picAppr.TabStop = false;
            this.pelDetail.Controls.Add(this.dgv);
            this.pelDetail.Controls.Add(this.toolStripButtons);
            this.pelDetail.Dock = DockStyle.Fill;
            this.pelDetail.Location = new Point(0, 198);
            this.pelDetail.Name = "pelDetail";
            this.pelDetail.Size = new Size(998, 314);
            this.pelDetail.TabIndex = 36;
            this.ucAttachment1.Dock = DockStyle.Right;
            this.ucAttachment1.Location = new Point(821, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new Size(177, 42);
            this.ucAttachment1.TabIndex = 4;
            this.ucAttachment1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(998, 574);
            base.Controls.Add(this.pelDetail);
            base.Controls.Add(this.picAppr);
            base.Controls.Add(this.pelFooter);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.pelHead);
            base.Controls.Add(this.pelTop);
            base.Controls.Add(this.toolStripMain);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.Name = "frmRpbillEdit";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmTransEdit";
            ((ISupportInitialize)this.dgv).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            ((ISupportInitialize)this.picAppr).EndInit();
            this.pelDetail.ResumeLayout(false);
            this.pelDetail.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
