/*
 * Binds a DeliveryMain bill to a DeliveryBillLayout that owns the grid and the header and footer
 * panels, and keeps the bill in transMain, which getKeyValue, reloadData and getDetailView read.
 * setRow fetches the edit layout from the service, rebuilds the layout, loads the data and then
 * sets button state and editability. getRow goes the other way, pulling control values back into
 * the entity. Goods selected in the popup, barcode dialog or list dialog all enter the grid
 * through billLayout.addDetailList. Source-bill imports are sent to service.importByBillList, and
 * ImportRows either replaces the whole bill or merges the details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using CytaNex.entity.jd;
using CytaNex.service.attachment;
using CytaNex.service.common;
using CytaNex.service.goods;
using CytaNex.service.jd.delivery;
using CytaNex.menus;
using ValteZo.Layout;
using ValteZo.Vo;
using ValteZo.Service.Base;
using System.Linq;
using CytaNex.service.jd;

namespace CytaNex.service.jd.delivery
{
    /// <summary>
    /// Edit form for a delivery bill: header, footer and detail grid, with goods added by search,
    /// barcode, list pick or import from source bills.
    /// </summary>
    public class  frmDeliveryEdit : frmEditByBillBase
    {
        /// <summary>
        /// Bound to txtSearchGoods; its filter is replaced before each search so it follows the
        /// current page type.
        /// </summary>
        private GoodsSearchPopup searchPopup;
        /// <summary>
        /// Holds the grid, header and footer controls; getRow, getControlItems and every detail
        /// change go through it.
        /// </summary>
        private DeliveryBillLayout billLayout;
        /// <summary>
        /// Current bill, set only in setRow; reloadData, getKeyValue, ImportRows and getDetailView
        /// read it, so setRow must run first.
        /// </summary>
        private DeliveryMain transMain;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgv;
        public System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.Panel pelTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pelHead;
        public System.Windows.Forms.ToolStrip toolStripButtons;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.Panel pelFooter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TextBox txtSearchGoods;
        private CytaNex.service.attachment.ucAttachment ucAttachment1;

        public frmDeliveryEdit()
        {
            InitializeComponent();
            showAdd = false;
            showBarcodeScan = false;
            // Only the panel is hidden; the popup is still wired to txtSearchGoods, and setRow
            // still sets the box's Enabled state.
            panel1.Visible = false; //不显示商品搜索
            if (!DesignMode)
            {
                initalLayout();
                searchPopup = new GoodsSearchPopup(txtSearchGoods);
                // The popup is given both toolbars, not just the main one.
                searchPopup.handleToolsStrip(toolStripMain);
                searchPopup.handleToolsStrip(toolStripButtons);
                searchPopup.DataValueChanged += SearchPopup_DataValueChanged;
                searchPopup.BeforeDataValueChanged += SearchPopup_BeforeDataValueChanged;
            }
        }

        /// <summary>
        /// The filter is rebuilt before each search so it always carries the current page type.
        /// </summary>
        private void SearchPopup_BeforeDataValueChanged(object sender, EventArgs e)
        {
            DeliveryMain head = (DeliveryMain)getRow();
            searchPopup.filter = getSelectGoodsFilter();
        }

        private void SearchPopup_DataValueChanged(object sender, EventArgs e)
        {
            // The single pick is wrapped in a list because addDetailList takes a list, the same
            // call the list dialog and barcode paths use.
            List<Object> selectList = new List<Object>();
            selectList.Add(searchPopup.selectRow);
            billLayout.addDetailList(selectList);
        }
        /// <summary>
        /// Virtual so a derived form can add keys; the search popup and the barcode dialog both
        /// take their filter from here.
        /// </summary>
        protected virtual Dictionary<string,Object> getSelectGoodsFilter()
        {
            Dictionary<string, Object> filter = new Dictionary<string, object>();
            // The service component name goes in as text, so the goods query knows which page is
            // asking.
            filter.Add("fromPageType", service.getComponent().ToString());
            return filter;

        }
        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        protected override void reloadData()
        {
            // Reloads by the current transId, so transMain must already be set.
            transMain = service.getRowByDB<DeliveryMain>(transMain.transId);
            setRow(transMain);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void initalLayout()
        {
            // The toolbars are built before the layout so the later updateButtonStatus call in
            // setRow has items to enable.
            buildMainToolStrip(toolStripMain);
            buildSubToolStrip(toolStripButtons);
            pelHead.BackColor = Color.White;
            pelFooter.BackColor = Color.White;
            pelTop.BackColor = Color.White;
            billLayout = new DeliveryBillLayout(dgv, pelHead, pelFooter);
            // The title label is added as a layout control of its own, outside the head and footer
            // panels.
            billLayout.addLayoutControl(lblTitle);


        }
        protected override void clickBarcodeInput()
        {
            // The dialog is modal, so Frm_goodsBarcodeInputEvent runs while it is still open.
            frmBarcodeInput frm = new frmBarcodeInput(getSelectGoodsFilter());
            frm.goodsBarcodeInputEvent += Frm_goodsBarcodeInputEvent;
            frm.ShowDialog();
        }
        protected override void clickGridSetting()
        {
            frmGridSetting frm = new frmGridSetting(service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // setRow is run again so the new column set is rebound to the current data.
                billLayout.updateColumns(frm._data);
                setRow(transMain);
            }
        }

        private void Frm_goodsBarcodeInputEvent(object sender, frmBarcodeInput.GoodsBarCodeInputEvent e)
        {

            // A combined scan matches an existing row by goodsId and changes its qty instead of
            // adding a row.
            if (e.isCombin)
            {
                //组合 计算数量
                billLayout.updateDetailRowByQty(e.selectRow, "goodsId", "qty");
            }
            else
            {
                //添加一行记录
                List<Object> selectList = new List<Object>();
                selectList.Add(e.selectRow);
                billLayout.addDetailList(selectList);
            }
            // Marks the scan as consumed for the barcode dialog.
            e.isHandle = true;
        }
        protected async override void clickImportBill(RelatePage item)
        {
           
            // The list service is looked up by the related page type; its selectListDialog
            // supplies the picked rows.
            ListServiceBase list = ComponentUtils.getUtils().getService(item.type) as ListServiceBase;
            Dictionary<string, object> filter = new Dictionary<string, object>();
            // Only confirmed bills can be imported.
            filter["confirmFlag"] = true;
            // The customer filter is added only when the header has a non-empty customer.
            if (item.customerFilter)
            {

                // Looks up the header control bound to the customerId field, so the filter uses
                // the value the user has on screen, even before it is saved.
                ControlItem itemConsumer = billLayout.getControlItems().Find(v =>
                 {
                     return "customerId".Equals(v.fieldName);
                 });
                string customerId = itemConsumer.getControl().getValue()?.ToString();
                if (string.IsNullOrEmpty(customerId) == false)
                {
                    filter.Add("customerId", customerId);
                }

            }
            
            //只取还没有发货数量的单据
            filter.Add("deliveryFlag", 2);
            
            // Source detail ids already on this bill go out as "outIds" so the picker cannot offer
            // them twice. Deleted rows are left out, so their source lines can be imported again.
            // A null state counts as live.
            var usedDetailIds = billLayout.Grid.detail.list.FindAll(v => (v._state ?? RowState.Unknown) != RowState.Delete && string.IsNullOrEmpty(v.orgDetailId) == false).Select(v =>v.orgDetailId).ToArray();
            // The key is left out when nothing is used yet, rather than sent as an empty array.
            if (usedDetailIds.Length > 0)
            {
                filter.Add("outIds", usedDetailIds);
            }
            // Awaited, so the form stays responsive; a null result means nothing is imported.
            var selectList = await list.selectListDialog(filter);

            if (selectList != null)
            {

                // The source key comes from the first selected row only, so every selected row is
                // taken as a detail of that one bill.
                Dictionary<String, Object> data = selectList[0] as Dictionary<String, Object>;
                BillSource source = new BillSource();
                source.sourceType = item.type.ToString();
                // Example: picking lines A and B gives one BillSource with A's main key and
                // detailIds [A's detail key, B's detail key].
                source.sourceKey = data[item.mainKeyField].ToString();
                //获取来源明细主键
                foreach (Object obj in selectList)
                {
                    Dictionary<String, Object> row = obj as Dictionary<String, Object>;
                    source.detailIds.Add(row[item.detailKeyField].ToString());
                }
                service.importByBillList(source);
            }

        }
        public override void ImportRows(object entityMain)
        {

            // getRow runs updateData first, so main5 holds the header date as currently entered,
            // not as last saved.
            Object row = getRow();
            DeliveryMain newMain = entityMain as DeliveryMain;
            // The imported bill replaces the whole form only while adding with no detail rows yet.
            // It keeps the date already in the header. In every other case only its details are
            // merged into the grid.
            if (service.editMode == EditMode.Insert && transMain.details.list.Count == 0)
            {
                var main5  = (row as DeliveryMain);

                if (main5 != null) {
                    newMain.transDate = main5.transDate;
                }
                
                // setRow rebinds the form, so the imported rows are marked added there.
                setRow(entityMain);

            }
            else
            {
                // Any other case keeps the current header and adds only the imported details to
                // the grid.
                billLayout.importDetail(newMain);
            }


        }
        protected override void clickAdd()
        {
            Dictionary<String, Object> filter = new Dictionary<string, object>();
            DeliveryMain master = (DeliveryMain)getRow();

            // Built inline, not through getSelectGoodsFilter, so keys added by an override of that
            // method do not reach this dialog.
            filter.Add("fromPageType", service.getComponent().ToString());

            GoodsListService goodsListService = new GoodsListService();
            goodsListService.setSelectListFilter(filter);
            // The picked goods go straight to addDetailList.
            List<Object> selectList = goodsListService.selectGoodsListDialog();
            billLayout.addDetailList(selectList);

        }
        /// <summary>
        /// 删除当前行
        /// </summary>
        protected override void clickRemove()
        {
            billLayout.removeSelectRow();

        }
        /// <summary>
        /// Pulls the current control values into the entity before returning it.
        /// </summary>
        public override object getRow()
        {
            // Returns the entity held by the layout after copying the control values into it;
            // callers get a live object, not a snapshot.
            return  billLayout.updateData();
           
        }
        /// <summary>
        /// The layout is fetched from the service and rebuilt on every load, and then the data is
        /// bound to it.
        /// </summary>
        public override void setRow(object row)
        {
            transMain = row as DeliveryMain;
             DeliveryEditService editService = service as DeliveryEditService;
            // The layout is fetched again on every bind, so a column change from clickGridSetting
            // is applied on the next setRow.
            layout = service.getEditLayout();
            this.Text = layout.title;
            lblTitle.Text = layout.title;
            // The controls must be built before loadData, which fills them.
            billLayout.initalLayout(layout);

            billLayout.loadData(row);
            // Rows loaded into a new bill are marked added (RowState.Add) before the layout's change
            // handling runs with false.
            if (editService.editMode == ValteZo.Enums.EditMode.Insert && transMain.details != null)
            {
                transMain.details.list.ForEach(item =>
                {
                    item._state = RowState.Add;
                });

                //更新完之后. 再加载时 进行数据初始化 
                billLayout.DetailDataChanged(false);
            }

            // The bill's actionList decides which toolbar buttons are enabled.
            this.updateButtonStatus(toolStripMain, toolStripButtons, transMain.actionList);
            // Editability follows the Save button, so this must run after updateButtonStatus.
            // The toolbar must hold an item with that name, since the string indexer gives null
            // when none matches.
            var dataEditable = toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            

            billLayout.setEditable(dataEditable);
            txtSearchGoods.Enabled = dataEditable;

            initSourceBillMenus();
            // Attachments are keyed by the bill's transId and the component name; confirmFlag goes
            // through cBool before it is passed.
            ucAttachment1.loadData(transMain.transId,service.getComponent().ToString(), CommonUtils.cBool(transMain.confirmFlag));
        }
        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();
        }
        protected override DataView getDetailView()
        {
            //动态生成列
            DataTable dt = new DataTable();
            // Only orderNum is typed as Int32, so the view sorts it as a number (1, 2, 10) and not
            // as text ("1", "10", "2"). Other columns default to string.
            layout.detailList.columns.ForEach(col =>
            {
                // Example: values 1, 2 and 10 sort as 1, 2, 10 here, while as text they would sort
                // 1, 10, 2.
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(System.Int32));
                }
                else
                {
                    dt.Columns.Add(col.field);
                }
            });

            // Deleted rows stay in the list but are not shown. A null state counts as present.
            List<DeliveryDetail> details = transMain.details.list.FindAll(v => (v._state ?? ValteZo.Enums.RowState.Unknown) != ValteZo.Enums.RowState.Delete);

            foreach (var item in details)
            {
                DataRow row = dt.NewRow();

                foreach (DataColumn col in dt.Columns)
                {
                    // Each cell is read from the detail property whose name matches the column, so
                    // a column with no matching property gets whatever getObjectValue returns for
                    // it.
                    var value = CommonUtils.getObjectValue(item, col.ColumnName);  
                    row[col.ColumnName] = value;
                }
                dt.Rows.Add(row);
            }

            // The view is built fresh from transMain on each call, so edits to it do not flow back
            // into the bill.
            return new DataView(dt);


        }
        protected override bool validSave()
        {
            // A single row is taken as empty, matching the trailing row the grid keeps for new
            // entries.
            if (dgv.Rows.Count <= 1)
            {
                // The alert says the save failed because detail rows must be added; returning
                // false stops the save before the base checks run.
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;

            }
            
            // Base checks run only once there is at least one real detail row.
            return base.validSave();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases designer components; the base class then disposes the controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out in reverse order of Controls.Add, so toolStripMain, pelTop and
        /// pelHead take the top first, statusStrip1 and pelFooter the bottom, then toolStripButtons
        /// and panel1, and dgv fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.pelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pelHead = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pelFooter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSearchGoods = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucAttachment1 = new CytaNex.service.attachment.ucAttachment();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 254);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(998, 258);
            this.dgv.TabIndex = 29;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(998, 25);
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
            this.pelTop.Size = new System.Drawing.Size(998, 40);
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
            this.pelHead.Location = new System.Drawing.Point(0, 65);
            this.pelHead.Margin = new System.Windows.Forms.Padding(2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new System.Drawing.Size(998, 131);
            this.pelHead.TabIndex = 32;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Location = new System.Drawing.Point(0, 196);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(998, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(998, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pelFooter
            // 
            this.pelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelFooter.Location = new System.Drawing.Point(0, 512);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new System.Drawing.Size(998, 40);
            this.pelFooter.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 221);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(998, 33);
            this.panel1.TabIndex = 36;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.txtSearchGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(994, 29);
            this.panel2.TabIndex = 2;
            // 
            // txtSearchGoods
            // 
            this.txtSearchGoods.Location = new System.Drawing.Point(208, 5);
            this.txtSearchGoods.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchGoods.Name = "txtSearchGoods";
            this.txtSearchGoods.Size = new System.Drawing.Size(246, 21);
            this.txtSearchGoods.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入关键字搜索商品（F6)：";
            // 
            // ucAttachment1
            // 
            this.ucAttachment1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucAttachment1.Location = new System.Drawing.Point(821, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new System.Drawing.Size(177, 40);
            this.ucAttachment1.TabIndex = 4;
            this.ucAttachment1.Visible = false;
            // 
            // frmDeliveryEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 574);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripButtons);
            this.Controls.Add(this.pelFooter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAssetempEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTransEdit";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
