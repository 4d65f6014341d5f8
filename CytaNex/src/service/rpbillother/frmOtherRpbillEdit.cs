/*
 * Edits one RpbillOther bill and its IncexpDetail lines, handing layout, loading and editing of
 * the header panel, grid and footer to an OtherRpBillLayout that the constructor builds once.
 * setRow is the central refresh: it takes the edit layout from the service, rebuilds the bill
 * layout, loads the row, sets button states, and lets fields be edited only while the Save button
 * is enabled. Adding lines opens a receive or payment income/expense type picker, chosen by the
 * service component, appends the picks and calls setRow again. getRow, getDetailView and validSave
 * read the current data back out.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.common;
using CytaNex.service.master.incexpType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Linq;

namespace CytaNex.service.rpbillother
{
    public partial class frmOtherRpbillEdit : frmEditByBillBase
    {
        private OtherRpBillLayout billLayout;
        private RpbillOther transMain;
        public frmOtherRpbillEdit()
        {
            InitializeComponent();
            // These flags are set before initalLayout builds the tool strips.
            showBarcodeScan = false;
            showButtonByPushDown = false;
            showImportBill = false;
            showBatchFill = false;

            if (!DesignMode)
            {
                initalLayout();
            }
        }
        protected override void reloadData()
        {
            // Needs setRow to have run first, because the key comes from the current transMain.
            transMain = this.service.getRowByDB<RpbillOther>(transMain.rpbillId);
            setRow(transMain);
        }

        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }
        private void initalLayout()
        {
            buildMainToolStrip(this.toolStripMain);
            buildSubToolStrip(this.toolStripButtons);
            pelHead.BackColor = Color.White;
            pelFooter.BackColor = Color.White;
            pelTop.BackColor = Color.White;
            // Every other method goes through billLayout, so it must exist before setRow, clickAdd
            // or getRow is called.
            billLayout = new OtherRpBillLayout(this.dgv,pelHead,pelFooter);
            billLayout.addLayoutControl(lblTitle);
        }
        protected override void clickGridSetting()
        {
            frmGridSetting frm = new frmGridSetting(service.getComponent(),ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                billLayout.updateColumns(frm._data);
                // setRow rebuilds the layout, so the grid shows the new column settings with the
                // current bill.
                setRow(transMain);
            }
        }
        protected override async void clickAdd()
        {
            // Pending edits are pushed through the layout before the dialog opens and before
            // setRow reloads the form.
            billLayout.updateData();
            ListServiceBase selectService = null;
            // OTHER_RECEIVE gets the receive-type picker, and every other component gets the
            // payment-type picker.
            if(service.getComponent() == PageComponentEnum.OTHER_RECEIVE)
            {
                selectService = new IncexpTypeByReceiveListService();
            }else
            {
                selectService = new IncexpTypeByPaymentListService();
            }
            
            List< object > data = await (Task<List<object>>)selectService.selectListDialog();
            // A null result from the dialog adds no lines and leaves the form as it was.
            if (data != null)
            {
                foreach(Dictionary<string,object> dep in data) 
                {
                    dep["incexpTypeId"] = dep["incexpTypeId"];
                    dep["incexpTypeName"] = dep["incexpTypeName"];
                }
                billLayout.addDetailList(data);
                setRow(transMain);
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
            transMain = row as RpbillOther;
            layout = this.service.getEditLayout();
            Text = layout.title;
            lblTitle.Text = layout.title;
            billLayout.initalLayout(layout);
            billLayout.loadData(row);

            this.updateButtonStatus(toolStripMain, toolStripButtons, transMain.actionList);
            // Editability follows the Save button, so updateButtonStatus must run before this
            // line.
            bool editStatus = toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            billLayout.setEditable(editStatus);
            // confirmFlag both shows the approval image and is passed to the attachment control.
            picAppr.Visible = CommonUtils.cBool(transMain.confirmFlag);
            picAppr.BackColor = pelHead.BackColor;
            ucAttachment1.loadData(transMain.rpbillId, service.getComponent().ToString(), CommonUtils.cBool(transMain.confirmFlag));
        }
        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();
        }
        protected override DataView getDetailView()
        {
            DataTable dt = new DataTable();
            // orderNum is typed int so the view sorts it by number, where 10 comes after 9.
            // Columns added without a type hold strings, which would put "10" before "9".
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
            // Deleted detail rows (RowState.Delete) are left out of the view.
            List<IncexpDetail> details = transMain.details.list.FindAll(v => v._state != RowState.Delete);
            foreach (IncexpDetail incepob in details)
            {
                DataRow row = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Each cell is filled by looking up the property whose name matches the column
                    // on the detail object.
                    row[dc.ColumnName] = CommonUtils.getObjectValue(incepob, dc.ColumnName);
                }
                dt.Rows.Add(row);
            }
            return new DataView(dt);
        }
        protected override bool validSave()
        {
            // The save stops with a message when the grid has fewer than two rows. Otherwise the
            // base checks run.
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            return base.validSave();
        }
    }
}
