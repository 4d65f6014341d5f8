/*
 * Edits a write-off bill whose header sits in pelHead and whose rows sit in two grids, upper dgv
 * and lower dgv1, with all data moving through an ArayVerifyMasteLayout. setRow stores the bill in
 * transMain, loads the service's edit layout and the data into that layout object, and derives
 * editability from the Save button. Each add action flushes the header, opens a dialog of detail
 * bills filtered by customer and a mapped type, copies the picked fields into orgBill keys and
 * rebinds the form. validSave checks amounts per grid and requires equal grid totals, and getRow
 * sets the header amount from the lower grid.
 */
namespace CytaNex.service.arayverify
{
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
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The overrides here supply the bill data, key, detail view, control items and save check to
    /// frmEditByBillBase. clickAdd and clickRemove serve the upper grid, and clickAdd1 and
    /// clickRemove1 serve the lower grid.
    /// </summary>
    public class frmArayVerifyMasterEdit : frmEditByBillBase
    {
        /// <summary>
        /// Owns both grids, the header and footer panels and both grid labels. It is created in
        /// initalLayout, so setService and setRow depend on the constructor having run that method,
        /// which it skips in designer mode.
        /// </summary>
        private ArayVerifyMasteLayout billLayout;
        /// <summary>
        /// The bill being edited. setRow and reloadData replace it, and the add actions,
        /// getKeyValue, getDetailView and the attachment load all read from it, so setRow must have
        /// set it before any of them run.
        /// </summary>
        private ArayVerifyMaster transMain;

        private IContainer components = null;

        public DataGridView dgv;

        public ToolStrip toolStripMain;
        private ToolStripItem tsbAdd;
        private ToolStripItem tsbRemove;

        private Panel pelTop;
        private Label lblTitle;
        private Panel pelHead;

        public ToolStrip toolStripButtons;
        private StatusStrip statusStrip1;

        public Panel pelFooter;
        private Panel pelGrid1;
        private Splitter splitter1;
        private Panel pelGrid2;
        public DataGridView dgv1;

        public ToolStrip toolStripButtons1;
        private Label lblTitle1;
        private Label lblTitle2;
        private PictureBox picAppr;
        private ucAttachment ucAttachment1;

        /// <summary>
        /// The base flags are set once the designer controls exist. initalLayout then builds the
        /// toolbars and the layout object that later calls depend on.
        /// </summary>
        public frmArayVerifyMasterEdit()
        {
            this.InitializeComponent();
            base.showBarcodeScan = false;
            base.showButtonByPushDown = false;
            base.showImportBill = false;
            // Building the layout calls base services, so it is skipped in the designer.
            if (!base.DesignMode)
            {
                this.initalLayout();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. So toolStripMain, pelTop
        /// and pelHead stack at the top, statusStrip1 and pelFooter sit at the bottom, and
        /// pelGrid1, splitter1 and pelGrid2 fill the rest in that order. picAppr is added first and
        /// is undocked, so it sits in front of the header at its fixed point. Inside each grid
        /// panel the label docks first, then the tool strip, and then the grid fills. Changing the
        /// Add order changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArayVerifyMasterEdit));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.pelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pelHead = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pelFooter = new System.Windows.Forms.Panel();
            this.pelGrid1 = new System.Windows.Forms.Panel();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pelGrid2 = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.toolStripButtons1 = new System.Windows.Forms.ToolStrip();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.picAppr = new System.Windows.Forms.PictureBox();
            this.ucAttachment1 = new CytaNex.service.attachment.ucAttachment();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelTop.SuspendLayout();
            this.pelGrid1.SuspendLayout();
            this.pelGrid2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 48);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(1206, 156);
            this.dgv.TabIndex = 29;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1206, 25);
            this.toolStripMain.TabIndex = 30;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // pelTop
            // 
            this.pelTop.Controls.Add(this.ucAttachment1);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTop.Location = new System.Drawing.Point(0, 25);
            this.pelTop.Margin = new System.Windows.Forms.Padding(2);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new System.Drawing.Size(1206, 42);
            this.pelTop.TabIndex = 31;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(454, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "销售订单";
            // 
            // pelHead
            // 
            this.pelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelHead.Location = new System.Drawing.Point(0, 67);
            this.pelHead.Margin = new System.Windows.Forms.Padding(2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new System.Drawing.Size(1206, 131);
            this.pelHead.TabIndex = 32;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Location = new System.Drawing.Point(0, 23);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(1206, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 699);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1206, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pelFooter
            // 
            this.pelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelFooter.Location = new System.Drawing.Point(0, 659);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new System.Drawing.Size(1206, 40);
            this.pelFooter.TabIndex = 35;
            // 
            // pelGrid1
            // 
            this.pelGrid1.Controls.Add(this.dgv);
            this.pelGrid1.Controls.Add(this.toolStripButtons);
            this.pelGrid1.Controls.Add(this.lblTitle1);
            this.pelGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelGrid1.Location = new System.Drawing.Point(0, 198);
            this.pelGrid1.Name = "pelGrid1";
            this.pelGrid1.Size = new System.Drawing.Size(1206, 204);
            this.pelGrid1.TabIndex = 36;
            // 
            // lblTitle1
            // 
            this.lblTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle1.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle1.Location = new System.Drawing.Point(0, 0);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTitle1.Size = new System.Drawing.Size(1206, 23);
            this.lblTitle1.TabIndex = 34;
            this.lblTitle1.Text = "预收：";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 402);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1206, 10);
            this.splitter1.TabIndex = 37;
            this.splitter1.TabStop = false;
            // 
            // pelGrid2
            // 
            this.pelGrid2.Controls.Add(this.dgv1);
            this.pelGrid2.Controls.Add(this.toolStripButtons1);
            this.pelGrid2.Controls.Add(this.lblTitle2);
            this.pelGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelGrid2.Location = new System.Drawing.Point(0, 412);
            this.pelGrid2.Name = "pelGrid2";
            this.pelGrid2.Size = new System.Drawing.Size(1206, 247);
            this.pelGrid2.TabIndex = 38;
            // 
            // dgv1
            // 
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Location = new System.Drawing.Point(0, 48);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(1206, 199);
            this.dgv1.TabIndex = 29;
            // 
            // toolStripButtons1
            // 
            this.toolStripButtons1.Location = new System.Drawing.Point(0, 23);
            this.toolStripButtons1.Name = "toolStripButtons1";
            this.toolStripButtons1.Size = new System.Drawing.Size(1206, 25);
            this.toolStripButtons1.TabIndex = 33;
            this.toolStripButtons1.Text = "toolStrip2";
            // 
            // lblTitle2
            // 
            this.lblTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle2.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle2.Location = new System.Drawing.Point(0, 0);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTitle2.Size = new System.Drawing.Size(1206, 23);
            this.lblTitle2.TabIndex = 35;
            this.lblTitle2.Text = "应收：";
            this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAppr
            // 
            this.picAppr.Image = ((System.Drawing.Image)(resources.GetObject("picAppr.Image")));
            this.picAppr.Location = new System.Drawing.Point(6, 40);
            this.picAppr.Name = "picAppr";
            this.picAppr.Size = new System.Drawing.Size(89, 56);
            this.picAppr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAppr.TabIndex = 39;
            this.picAppr.TabStop = false;
            // 
            // ucAttachment1
            // 
            this.ucAttachment1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucAttachment1.Location = new System.Drawing.Point(1029, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new System.Drawing.Size(177, 42);
            this.ucAttachment1.TabIndex = 5;
            this.ucAttachment1.Visible = false;
            // 
            // frmArayVerifyMasterEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 721);
            this.Controls.Add(this.picAppr);
            this.Controls.Add(this.pelGrid2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pelGrid1);
            this.Controls.Add(this.pelFooter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmArayVerifyMasterEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTransEdit";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            this.pelGrid1.ResumeLayout(false);
            this.pelGrid1.PerformLayout();
            this.pelGrid2.ResumeLayout(false);
            this.pelGrid2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void reloadData()
        {
            // The bill is fetched again by its id and fully rebound, which replaces any unsaved
            // edits in transMain.
            this.transMain = this.service.getRowByDB<ArayVerifyMaster>(this.transMain.arayVerifyMasterId);
            this.setRow(this.transMain);
        }

        /// <summary>
        /// Reads the key from transMain, so it is only valid once setRow or reloadData has set the
        /// bill.
        /// </summary>
        protected override string getKeyValue()
        {
            return this.transMain.getKeyValue();
        }

        /// <summary>
        /// Runs once from the constructor. The add and delete buttons made here are kept as fields
        /// so setRow can enable or disable them.
        /// </summary>
        private void initalLayout()
        {
            base.buildMainToolStrip(this.toolStripMain);
            base.buildSubToolStrip(this.toolStripButtons);
            this.tsbAdd = base.generalToolSubButton(ButtonName.New, "添加", ValteZo.Properties.Resources.add, new System.EventHandler(this.TsbAdd_Click));
            this.tsbRemove = base.generalToolSubButton(ButtonName.Delete, "删除", ValteZo.Properties.Resources.delete1, new System.EventHandler(this.TsbRemove_Click));
            // The add and delete buttons go on the lower grid's strip and route to clickAdd1 and
            // clickRemove1. The upper grid relies on the base clickAdd and clickRemove overrides.
            this.toolStripButtons1.Items.Add(this.tsbAdd);
            this.toolStripButtons1.Items.Add(this.tsbRemove);
            this.pelHead.BackColor = System.Drawing.Color.White;
            this.pelFooter.BackColor = System.Drawing.Color.White;
            this.pelTop.BackColor = System.Drawing.Color.White;
            // billLayout gets both grids, the header and footer panels and both grid labels.
            // lblTitle is handed to it as one more layout control.
            this.billLayout = new ArayVerifyMasteLayout(this.dgv, this.dgv1, this.pelHead, this.pelFooter, this.lblTitle1, this.lblTitle2);
            this.billLayout.addLayoutControl(this.lblTitle);
            // Both grids share one double-click handler, which finds the clicked grid from the
            // sender.
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.Dgv_CellDoubleClick);
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.Dgv_CellDoubleClick);
            ToolStripButton btn = base.generalToolSubButton(ButtonName.View, "查看单据", ValteZo.Properties.Resources.data, new System.EventHandler(this.viewDetailClick));
            this.toolStripButtons.Items.Add(new ToolStripSeparator());
            this.toolStripButtons.Items.Add(btn);

            // A second, separate view button is made for the lower strip and wired to the lower
            // grid's handler, because one ToolStripItem instance cannot sit on two strips.
            btn = base.generalToolSubButton(ButtonName.View, "查看单据", ValteZo.Properties.Resources.data, new System.EventHandler(this.viewDetailClick1));
            this.toolStripButtons1.Items.Add(new ToolStripSeparator());
            this.toolStripButtons1.Items.Add(btn);

        }

        /// <summary>
        /// Opens the source bill of the upper grid's current row. A missing current row, or a row
        /// without a Tag object, opens nothing.
        /// </summary>
        private void viewDetailClick(object sender, System.EventArgs e)
        {
            if (this.dgv.CurrentRow != null && this.dgv.CurrentRow.Tag != null)
            {
                object row = this.dgv.CurrentRow.Tag;
                if (row != null)
                {
                    this.showDetail(row);
                }
            }
        }

        /// <summary>
        /// Works like viewDetailClick, but for the lower grid's current row.
        /// </summary>
        private void viewDetailClick1(object sender, System.EventArgs e)
        {
            if (this.dgv1.CurrentRow != null && this.dgv1.CurrentRow.Tag != null)
            {
                object row = this.dgv1.CurrentRow.Tag;
                if (row != null)
                {
                    this.showDetail(row);
                }
            }
        }


        /// <summary>
        /// Serves both grids. showDetail reads the row object kept in the row's Tag, and a row
        /// without one opens nothing.
        /// </summary>
        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridView;
            // A row index of -1 is the column header, and it opens nothing.
            if (e.RowIndex != -1)
            {
                var row = dgv.Rows[e.RowIndex].Tag;
                if (row != null)
                {
                    this.showDetail(row);
                }
            }
        }
        /// <summary>
        /// Looks up the row's source bill on the server and hands it to the editor for its own bill
        /// type. The row only needs a readable orgBillId, so rows from either grid work here.
        /// </summary>
        private void showDetail(object row)
        {
            this.Cursor = Cursors.WaitCursor;
            // The source bill is looked up by the row's orgBillId. Its type then picks the list
            // service whose editor opens it.
            var resp = HttpUtils.Url(Api.FormGet).SetQueryParam("type", PageComponentEnum.arapDetail).SetQueryParam("key", CommonUtils.getObjectValueString(row, "orgBillId")).getResp<ArapDetail>();
            // On success, resp.data supplies both the bill type, which picks the list service, and
            // the orgBillId that the editor opens.
            if (resp.isSuccess())
            {
                this.Cursor = Cursors.Default;
                // If the returned bill type has no ListServiceBase, the cast yields null.
                var service = ComponentUtils.getUtils().getListService(resp.data.orgBillType) as ListServiceBase;
                service.getListAdpter().editService.modifyForm(resp.data.orgBillId, true);
            }
        }

        /// <summary>
        /// billLayout gets the same service as the base. It must already exist, which the
        /// constructor ensures outside designer mode.
        /// </summary>
        public override void setService(EditServiceBase service)
        {
            base.setService(service);
            this.billLayout.setService(service);
        }

        /// <summary>
        /// Wired to the delete button on the lower strip, so it routes to the lower grid's remove
        /// path.
        /// </summary>
        private void TsbRemove_Click(object sender, EventArgs e)
        {
            this.clickRemove1();
        }

        /// <summary>
        /// Wired to the add button on the lower strip, so it routes to the lower grid's add path.
        /// </summary>
        private void TsbAdd_Click(object sender, EventArgs e)
        {
            this.clickAdd1();
        }

        protected override void clickGridSetting()
        {
            // The dialog edits the EditColumn profile of this service's component. On cancel
            // nothing changes.
            var setting = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (setting.ShowDialog() == DialogResult.OK)
            {
                this.billLayout.updateColumns(setting._data);
                // The form is rebound after the column change so the grids are rebuilt with the
                // new columns.
                this.setRow(this.transMain);
            }
        }

        /// <summary>
        /// Fills the upper grid. The method is async void, so callers cannot await it, and the form
        /// rebinds only after the dialog returns.
        /// </summary>
        protected override async void clickAdd()
        {
            // The header is flushed into transMain first, so a customer just picked in the header
            // is seen by the check below.
            this.billLayout.updateData();
            if (string.IsNullOrEmpty(this.transMain.customerId))
            {
                CommonUtils.alertMessage("请先选择往来单位！");
                return;
            }

            string type = "";
            // Each write-off type maps to the source bill type for the upper grid. Any other type
            // sends an empty rpBillTypeId.
            if (this.transMain.billTypeId.Equals("4001"))
            {
                type = "3002"; ;
            }
            else if (this.transMain.billTypeId.Equals("4002"))
            {
                type = "3006";
            }
            else if (this.transMain.billTypeId.Equals("4003"))
            {
                type = "3001";
            }
            // The dialog receives the customer, the mapped source type and, when there are any,
            // the ids to exclude.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("customerId", this.transMain.customerId);
            param.Add("rpBillTypeId", type);
            // Bills already in this grid and not marked deleted are passed as outIds so the dialog
            // cannot offer them again. The key is sent only when there is at least one.
            string[] ids = this.billLayout.Grid.detail.list.FindAll(v => v._state != RowState.Delete).Select(v => v.orgBillId).ToArray();
            if (ids.Length > 0)
                param.Add("outIds", ids);
            // A null list leaves the grid and transMain untouched.
            var list = await new ArapDetailListService().selectListDialog(param);
            if (list != null)
            {
                // Each picked row is renamed into the orgBill keys the grid expects. orgBillId is
                // what later outIds lists and showDetail rely on.
                foreach (Dictionary<string, object> row in list)
                {
                    row["orgBillNum"] = row["arapDetailNum"];
                    row["orgBillDate"] = row["billDate"];
                    row["orgBillAmount"] = row["amount"];
                    row["settledAmount"] = row["settledAmount"];
                    // The open amount is the bill amount minus what is already settled. Example:
                    // 1000 - 300 = 700.
                    row["unSettledAmount"] = CommonUtils.cDecimal(row["amount"]) - CommonUtils.cDecimal(row["settledAmount"]);
                    row["orgBillId"] = row["arapDetailId"];
                    row["orgBillType"] = row["billTypeId"];
                }
                // The rows are appended through billLayout. setRow then rebinds the whole form so
                // the grids, titles and button states reflect them.
                this.billLayout.addDetailList(list);
                this.setRow(this.transMain);
            }
        }

        /// <summary>
        /// Upper-grid counterpart of clickRemove1, which hands the removal to billLayout.
        /// </summary>
        protected override void clickRemove()
        {
            this.billLayout.removeSelectRow();
        }

        /// <summary>
        /// Lower-grid counterpart of clickAdd, with the same customer check, exclusion list and
        /// rebind.
        /// </summary>
        protected async void clickAdd1()
        {
            this.billLayout.updateData();
            if (string.IsNullOrEmpty(this.transMain.customerId))
            {
                CommonUtils.alertMessage("请先选择往来单位！");
                return;
            }

            string type = "";
            // The lower grid uses a separate mapping from the one in clickAdd. 4002 and 4003 both
            // draw on 3005 here.
            if (this.transMain.billTypeId.Equals("4001"))
            {
                type = "3001";
            }
            else if (this.transMain.billTypeId.Equals("4002"))
            {
                type = "3005";
            }
            else if (this.transMain.billTypeId.Equals("4003"))
            {
                type = "3005";
            }
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("customerId", this.transMain.customerId);
            param.Add("rpBillTypeId", type);
            // The lower grid is read through dgvHelper1 rather than Grid, so duplicates are
            // checked only against that grid.
            string[] ids = this.billLayout.dgvHelper1.detail.list.FindAll(v => v._state != RowState.Delete).Select(v => v.orgBillId).ToArray();
            if (ids.Length > 0)
                param.Add("outIds", ids);
            // A null list changes nothing.
            var list = await new ArapDetailListService().selectListDialog(param);
            if (list != null)
            {
                foreach (Dictionary<string, object> row in list)
                {
                    row["orgBillNum"] = row["arapDetailNum"];
                    row["orgBillDate"] = row["billDate"];
                    row["orgBillAmount"] = row["amount"];
                    row["settledAmount"] = row["settledAmount"];
                    row["unSettledAmount"] = CommonUtils.cDecimal(row["amount"]) - CommonUtils.cDecimal(row["settledAmount"]);
                    row["orgBillId"] = row["arapDetailId"];
                    row["orgBillType"] = row["billTypeId"];
                    // This must run after unSettledAmount is computed, because the subtraction
                    // above reads the bill's original amount. It defaults the write-off to the
                    // full open amount. Only the lower grid does this.
                    row["amount"] = row["unSettledAmount"];
                }
                // Rows go to the lower grid through addDetailList1, and setRow then rebinds the
                // form.
                this.billLayout.addDetailList1(list);
                this.setRow(this.transMain);
            }
        }

        /// <summary>
        /// Reached through TsbRemove_Click, and it leaves the removal of the lower grid's selected
        /// rows to billLayout.
        /// </summary>
        protected void clickRemove1()
        {
            this.billLayout.removeSelectRow1();
        }

        /// <summary>
        /// Builds the bill for saving from the header controls plus the lower grid's sum. Example:
        /// lower rows of 500 and 200 give a header amount of 700. Upper grid amounts are not summed
        /// here, and validSave requires the two grid totals to match.
        /// </summary>
        public override object getRow()
        {
            decimal? total = 0;
            foreach (DataGridViewRow dgvRow in dgv1.Rows)
            {
                // Rows whose Tag is not an ArayVerify add nothing.
                ArayVerify v = dgvRow.Tag as ArayVerify;
                if (v != null)
                {
                    // A row with a null amount counts as zero in the sum.
                    total += CommonUtils.cDecimal(v.amount);
                }
            }
            // updateData flushes the header edits into the bill object and returns it, and the
            // cast assumes that object is an ArayVerifyMaster.
            ArayVerifyMaster row = (ArayVerifyMaster)this.billLayout.updateData();
            // The header amount is always rebuilt from the lower grid on read, and any value held
            // in the header is overwritten.
            row.amount = total;
            return row;
        }

        /// <summary>
        /// Rebinds the whole form from a bill. The add actions, reloadData and clickGridSetting all
        /// call it after changing data or columns.
        /// </summary>
        public override void setRow(object row)
        {
            this.transMain = row as ArayVerifyMaster;

            // The edit layout is fetched anew on every bind and applied to billLayout before the
            // data loads, so loadData sees the current columns.
            this.layout = this.service.getEditLayout();
            this.Text = this.layout.title;
            this.lblTitle.Text = this.layout.title;
            this.billLayout.initalLayout(this.layout);
            this.billLayout.loadData(row);
            // The bill's actionList decides which buttons are enabled.
            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, this.transMain.actionList);

            // Editability follows the save button's state, so updateButtonStatus must run before
            // this line.
            var isEdit = this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            // The layout and the lower strip's add and delete buttons all follow the same flag.
            this.billLayout.setEditable(isEdit);
            this.tsbAdd.Enabled = isEdit;
            this.tsbRemove.Enabled = isEdit;

            // The grid titles follow the bill type. validSave reuses the lblTitle1 and lblTitle2
            // text in its mismatch message.
            this.billLayout.UpdateGridTitle(this.transMain.billTypeId);

            // The approval stamp shows only for confirmed bills. The same flag is passed to the
            // attachment control.
            this.picAppr.Visible = CommonUtils.cBool(this.transMain.confirmFlag);
            this.picAppr.BackColor = this.pelHead.BackColor;

            // The attachment control is keyed by the bill id and the service component name.
            this.ucAttachment1.loadData(this.transMain.arayVerifyMasterId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        /// <summary>
        /// Control items come entirely from billLayout.
        /// </summary>
        protected override List<ControlItem> getControlItems()
        {
            return this.billLayout.getControlItems();
        }

        /// <summary>
        /// Builds a plain table from transMain.details, not from the grids, using the column list
        /// of the layout fetched in the last setRow. Each detail not marked deleted becomes one row
        /// whose cells are read by column name. Example: with columns orderNum and amount, a detail
        /// with orderNum 3 yields an int 3, and its amount is stored as text.
        /// </summary>
        protected override DataView getDetailView()
        {
            DataTable dt = new DataTable();
            this.layout.detailList.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    // orderNum is typed as int so it sorts numerically. Every other column is
                    // added with the default string type.
                    dt.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    dt.Columns.Add(col.field);
                }
            });
            // Rows marked deleted stay in the list until save but are left out of this view.
            foreach (var row in this.transMain.details.list.FindAll(v => v._state != RowState.Delete))
            {
                DataRow r = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    r[col.ColumnName] = CommonUtils.getObjectValue(row, col.ColumnName);
                }
                dt.Rows.Add(r);
            }
            return new DataView(dt);
        }

        /// <summary>
        /// Runs the grid checks before the base checks. The first failure shows a message and stops
        /// the save.
        /// </summary>
        protected override bool validSave()
        {
            // sign is fixed at -1 and is only used to flip the comparison for negative open
            // amounts.
            int sign = -1;
            // A row count of one or less counts as no detail, so each grid needs at least two rows
            // to pass.
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            if (dgv1.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            // total and total1 collect the upper and lower grid write-offs, and a null amount adds
            // zero.
            decimal total = (decimal)0.0000000000000;
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                // Rows whose Tag is not an ArayVerify are skipped, both in the amount check and in
                // the total.
                ArayVerify row = dgvRow.Tag as ArayVerify;
                if (row != null)
                {
                    // An open amount of zero or more uses the plain comparison. Example: an open
                    // amount of 700 rejects a write-off of 800 but accepts 700. If either amount
                    // is null, both lifted comparisons are false, so the row passes.
                    if (row.unSettledAmount < 0)
                    {
                        // For a negative open amount the comparison is flipped by sign, so the
                        // write-off may not go further below zero than the open amount. Example:
                        // open -100 with write-off -120 gives 120 > 100 and is rejected, while -80
                        // gives 80 > 100, which is false, so it passes.
                        if (row.amount * sign > row.unSettledAmount * sign)
                        {
                            // The message lists the row's order number, its bill number and both
                            // amounts to two decimals.
                            CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号："+ row.orderNum + "\n单据编号："+ row.orgBillNum+ "\n未核销金额：" + row.unSettledAmount.Value.ToString("0.00") + "\n本次核销金额：" + row.amount.Value.ToString("0.00"));
                            return false;
                        }
                    }else if(row.amount > row.unSettledAmount)
                    {
                        CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号：" + row.orderNum + "\n单据编号：" + row.orgBillNum + "\n未核销金额：" + row.unSettledAmount.Value.ToString("0.00") + "\n本次核销金额：" + row.amount.Value.ToString("0.00"));
                        return false;
                    }
                    total += CommonUtils.cDecimal(row.amount);
                }
            }
            decimal total1 = 0.00000000000m;
            // The lower grid applies the same rules, but its message shows only the order number
            // and bill number.
            foreach (DataGridViewRow dgvRow in dgv1.Rows)
            {
                ArayVerify row = dgvRow.Tag as ArayVerify;
                if (row != null)
                {
                    if (row.unSettledAmount < 0)
                    {
                        if (row.amount * sign > row.unSettledAmount * sign)
                        {
                            CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号：" + row.orderNum + "\n单据编号：" + row.orgBillNum );
                            return false;
                        }
                    }
                    else if (row.amount > row.unSettledAmount)
                    {
                        CommonUtils.alertMessage("本次核销金额不能大于未核销金额\n\n序号：" + row.orderNum + "\n单据编号：" + row.orgBillNum);
                        return false;
                    }
                    total1 += CommonUtils.cDecimal(row.amount);
                }
            }

            // Both grid totals must match exactly, with no rounding tolerance, before the base
            // save checks run.
            if (total!= total1)
            {
                CommonUtils.alertMessage(string.Format("{0}本次核销金额与{1}本次核销金额不相等，请检查！", this.lblTitle1.Text.Replace("：", ""), this.lblTitle2.Text.Replace("：", "")));
                return false;
            }

            // The base checks run only once both grids pass.
            return base.validSave();
        }
    }
}
