/*
 * Runs the maintenance-order edit screen through a MaintainBillLayout that binds the header panel,
 * footer panel and detail grid. The constructor builds both tool strips and the layout. setRow has
 * to run before getKeyValue, reloadData, the grid-setting action or getDetailView, because they
 * all read transMain. setRow fetches the edit layout, loads the order, sets button states and
 * editability, and loads attachments. getRow collects edits back through the layout. getDetailView
 * flattens the lines that are not deleted into a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Layout;
using CytaNex.entity.jd;
using CytaNex.service.common;
using CytaNex.service.jd.maintainItem;

namespace CytaNex.service.jd.maintain
{
    /// <summary>
    /// Edit form for a maintenance order: header and footer from the edit layout, and service lines
    /// picked from the maintenance service items.
    /// </summary>
    public partial class frmMaintainEdit : frmEditByBillBase
    {
        /// <summary>
        /// Created by initalLayout; stays null when the designer constructs the form.
        /// </summary>
        MaintainBillLayout billLayout = null;
        /// <summary>
        /// Order currently shown; assigned by setRow and replaced by reloadData.
        /// </summary>
        MaintainMain transMain = null;

        public frmMaintainEdit()
        {
            InitializeComponent();
            // The base form's barcode-scan, batch-fill and bill-import options are switched off
            // for this bill.
            showBarcodeScan = false;
            showBatchFill = false;
            showImportBill = false;
            if (!DesignMode)
            {
                initalLayout();
            }
        }

        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        protected override void reloadData()
        {
            // Reloads by the current key, dropping unsaved edits.
            transMain = this.service.getRowByDB<MaintainMain>(this.transMain.maintainMainId);
            // Passing the fresh row through setRow also rebuilds the title, button states and
            // attachments for it.
            this.setRow(transMain);
        }

        private void initalLayout()
        {
            this.buildMainToolStrip(toolStripMain);
            buildSubToolStrip(toolStripButtons);
            pelHead.BackColor = Color.White;
            this.pelFooter.BackColor = Color.White;
            this.pelTop.BackColor = Color.White;
            billLayout = new MaintainBillLayout(dgv, pelHead, pelFooter);
            // The title label is registered with the layout alongside the grid and the two panels.
            billLayout.addLayoutControl(lblTitle);
        }

        protected override void clickGridSetting()
        {
            // The dialog is disposed by using. On OK the new column profile is applied, and setRow
            // redraws the current order so the grid shows the changed columns.
            using (frmGridSetting frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.billLayout.updateColumns(frm._data);
                    this.setRow(transMain);
                }
            }
        }

        protected override async void clickAdd()
        {
            // The form awaits the service-item pick dialog and then appends the chosen items as
            // detail lines.
            List<Object> list = await new MaintainServiceItemListService().selectListDialog();
            billLayout.addDetailList(list);
        }

        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
        }

        public override object getRow()
        {
            // The object handed back for saving is the one billLayout.updateData builds from the
            // current controls.
            return billLayout.updateData();
        }

        public override void setRow(object row)
        {
            transMain = row as MaintainMain;
            // The edit layout is fetched again on every setRow, so the form title and columns
            // follow the service's current layout.
            layout = this.service.getEditLayout();
            this.Text = layout.title;
            this.lblTitle.Text = layout.title;
            billLayout.initalLayout(layout);
            billLayout.loadData(row);

            // Lines of a new order (pushed down from another bill) are marked added so they are
            // inserted on save.
            if (this.service.editMode == EditMode.Insert && transMain.details != null)
            {
                transMain.details.list.ForEach(item =>
                {
                    item._state = RowState.Add;
                });
                billLayout.DetailDataChanged(false);
            }

            // Editability follows the Save button as set from the server's button states.
            this.updateButtonStatus(toolStripMain, toolStripButtons, transMain.actionList);
            billLayout.setEditable(this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled);
            this.initSourceBillMenus();

            // Attachments are keyed by the order id and the component name; confirmFlag is
            // converted with cBool.
            ucAttachment1.loadData(this.transMain.maintainMainId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();
        }

        protected override DataView getDetailView()
        {
            DataTable dt = new DataTable();
            // One column is created per detail-layout field. orderNum is typed int so it behaves
            // as a number. Every other column gets the DataTable default type, string.
            this.layout.detailList.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                    return;
                }
                dt.Columns.Add(col.field);
            });
            // Lines marked deleted are kept out of the printout.
            foreach (MaintainService s in this.transMain.details.list.FindAll(v => v._state != RowState.Delete))
            {
                DataRow r = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                {
                    // Each cell is read from the line by its field name. For example, lines in
                    // states Add, Delete and unchanged produce two rows.
                    r[c.ColumnName] = CommonUtils.getObjectValue(s, c.ColumnName);
                }
                dt.Rows.Add(r);
            }
            return new DataView(dt);
        }
    }
}
