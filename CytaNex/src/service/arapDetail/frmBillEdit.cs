/*
 * Edits one ArapDetail bill through an ArapDetailBillLayout that drives the header panel, the
 * detail grid and the footer. The constructor builds both tool strips and the layout. setRow
 * applies the service's edit layout, loads the row, sets the buttons from the row's actionList,
 * and locks editing when Save is disabled. getRow reads the edited bill back from the layout.
 * clickAdd, clickRemove and clickGridSetting change the detail rows or the columns, and setRow
 * redraws the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls.Data;
using CytaNex.entity;
using CytaNex.service.trans.common;
using ValteZo.Service.Base;
using ValteZo.Enums;
 
 

namespace CytaNex.service.arapDetail
{
    public partial class frmBillEdit : frmEditByBillBase
    {
        ArapDetailBillLayout billLayout;
        ArapDetail billMain;

        /// <summary>
        /// The layout is only built outside the designer, so billLayout stays null at design time.
        /// </summary>
        public frmBillEdit():base()
        {
            InitializeComponent();
            if (this.DesignMode == false)
            {
                initalLayout();
                 
            }
        }


        protected override string getKeyValue()
        {
            return this.billMain.getKeyValue();
        }
        protected override void reloadData()
        {
            // Refetches the bill from the database by its id, so billMain must already hold a
            // loaded row.
            billMain = this.service.getRowByDB<ArapDetail>(billMain.arapDetailId);  
            this.setRow(billMain);
        }

        private void initalLayout()
        {
            this.showImportBill = false;
            this.showButtonByPushDown = false;
            this.showBarcodeScan = false;
            this.showBatchFill = false;

            buildMainToolStrip(toolStripMain);
            this.buildSubToolStrip(toolStripButtons);

            this.pelHead.BackColor = Color.White;
            this.pelFooter.BackColor = Color.White;
            this.pelTop.BackColor = Color.White;

            // The layout owns the grid, head and footer panels; getRow, setRow and the click
            // handlers all work through it.
            billLayout = new ArapDetailBillLayout(this.dgv, this.pelHead, this.pelFooter);
            billLayout.addLayoutControl(this.lblTitle);

        }


        protected override void clickGridSetting()
        {
            frmGridSetting setting = new frmGridSetting(this.service.getComponent(),  ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (setting.ShowDialog() == DialogResult.OK)
            {
                // Columns are updated first, then setRow rebuilds the grid and reloads the current
                // bill so the new columns show.
                billLayout.updateColumns(setting._data);
                setRow(this.billMain);
            }
        }
        protected override async void clickAdd()
        {
            // Reads the form back first so the bill type and customer checks see what the user has
            // entered.
            billMain = getRow() as ArapDetail;

            ListServiceBase listService=null;
            // Bill type ZK08 picks the receive-side income/expense list, and any other type picks
            // the payment-side list; both paths require a customer id.
            if (billMain.billTypeId.Equals("ZK08"))
            {
                if (string.IsNullOrEmpty(billMain.customerId))
                {
                    CommonUtils.alertMessage("请选择客户");
                    return ;
                }
                listService = new CytaNex.service.master.incexpType.IncexpTypeByReceiveListService();

            }
            else
            {
                if (string.IsNullOrEmpty(billMain.customerId))
                {
                    CommonUtils.alertMessage("请选择供应商");
                    return;
                }
                listService = new CytaNex.service.master.incexpType.IncexpTypeByPaymentListService();
            }
            List<Object> list = await listService.selectListDialog();
            // Each item chosen in the dialog is appended as a detail row.
            billLayout.addDetailList(list);

        }
        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
        }



        public override object getRow()
        {
            return this.billLayout.updateData();

        }
        public override void setRow(object row)
        {
            this.billMain = row as ArapDetail;

            ValteZo.Layout.EditLayout layout = this.service.getEditLayout();
            this.Text = layout.title;
            this.lblTitle.Text = layout.title;

            billLayout.initalLayout(layout);
            billLayout.loadData(row);

            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, this.billMain.actionList);
            // Read after updateButtonStatus so Save's Enabled state reflects the row's actionList;
            // it decides whether the whole layout is editable.
            bool canEdit = toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            billLayout.setEditable(canEdit);

            // The approval image shows only for confirmed bills and takes pelHead's colour to
            // blend in.
            picAppr.Visible = CommonUtils.cBool(billMain.confirmFlag);
            picAppr.BackColor = pelHead.BackColor;

            // Attachments are keyed by bill id and component name, and the confirm flag is passed
            // along with them.
            ucAttachment1.loadData(billMain.arapDetailId, this.service.getComponent().ToString(), CommonUtils.cBool(billMain.confirmFlag));
        }
    }
}
