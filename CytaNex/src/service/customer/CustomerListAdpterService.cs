/*
 * Shows a customer list beside a group tree, and opens one customer detail window docked 600
 * pixels from the list form's left edge, filling the rest of its width and height. Double-clicking
 * a row and the modify action both build that window only if it is missing or disposed, and
 * otherwise reuse it. Either way, they then load the chosen customer into it. Handlers on the MDI
 * form re-place the window whenever the main window is resized or moved. New records start with
 * the current group id as a default value.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;
using System.Collections.Generic;
using CytaNex.service.customerGroup;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.customer {

  public class CustomerListAdpterService : CommonTreeListAdpter {

    public CustomerListAdpterService(EditServiceBase edit, ListServiceBase list, ValteZo.Enums.PageComponentEnum page) : base(edit, list, page) {
      this.allowImport = true;
      // Moving and resizing share one handler because either one changes the screen point where
      // the detail window must sit.
      CommonUtils.MdiForm.SizeChanged += new EventHandler(this.MdiForm_SizeChanged);
      CommonUtils.MdiForm.LocationChanged += new EventHandler(this.MdiForm_SizeChanged);
    }

    /// <summary>
    /// The single detail window shared by double-click and modify; null or disposed means the next
    /// request builds a new one.
    /// </summary>
    private frmCustomerDetail frm;
    private void MdiForm_SizeChanged(object sender, EventArgs e) {
      // A closed window is left untouched, so only a live one follows the main window.
      if (this.frm != null && !this.frm.IsDisposed) {
        this.frm.Height = this.form.Height;
        // Example: a list form 1400 wide gives an 800-wide detail window, so the first 600 pixels
        // of the list stay visible.
        this.frm.Width = this.form.Width - 600;
        // The point at x 600 is converted from list-form client coordinates to screen coordinates,
        // because the detail window is top-level and positioned on the screen.
        this.frm.Left = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).X;
        this.frm.Top = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).Y;
      }
    }

    protected override void createForm() {
      var customerGroup = new Dictionary<string, object>();
      // A record created from this list is pre-filled with the group currently held in groupId.
      customerGroup["customerGroup"] = this.groupId;
      this.editServiceBase.setDefaultValues(customerGroup);
      base.createForm();

    }

    protected override void dgvDoubleClick(DataGridViewCellEventArgs e) {
      var item = this.form.getGrid().Rows[e.RowIndex].DataBoundItem as JObject;
      // The bound row is converted to a Customer only to read its customerId.
      var u = item.ToObject<Customer>();
      if (this.frm == null || this.frm.IsDisposed) {
        this.frm = new frmCustomerDetail();
        this.frm.StartPosition = FormStartPosition.Manual;
        this.frm.Leave += new EventHandler(this.Frm_Leave);
        this.frm.LostFocus += new EventHandler(this.Frm_Leave);
        this.frm.Height = this.form.Height;
        this.frm.Width = this.form.Width - 600;
        this.frm.Left = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).X;
        this.frm.Top = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).Y;
        // Showing with the list form as owner keeps the detail window above it.
        this.frm.Show(this.form);
      }
      this.frm.loadCustomer(u.customerId);
    }

    protected override void modifyForm() {
      var dataGridView = this.form.getGrid();
      if (dataGridView.CurrentRow != null) {
        var d = dataGridView.CurrentRow.DataBoundItem as JObject;
        // The key is read by the field name held in data.keyField and passed as a string to
        // loadCustomer.
        string keyField = (d.GetValue(this.data.keyField).ToString());
        // An empty key means the row has no saved record, so no window is opened.
        if (!string.IsNullOrEmpty(keyField)) {
          if (this.frm == null || this.frm.IsDisposed) {
            this.frm = new frmCustomerDetail();
            this.frm.StartPosition = FormStartPosition.Manual;
            this.frm.Leave += new EventHandler(this.Frm_Leave);
            this.frm.LostFocus += new EventHandler(this.Frm_Leave);
            this.frm.Height = this.form.Height;
            this.frm.Width = this.form.Width - 600;
            this.frm.Left = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).X;
            this.frm.Top = this.form.PointToScreen(new System.Drawing.Point(600, this.form.Top)).Y;
            this.frm.Show(this.form);
          }
          this.frm.loadCustomer(keyField);
        }
      }
    }

    protected override void dgvCellClick(DataGridViewCellEventArgs e) {
    }

    private void Frm_Leave(object sender, EventArgs e) {

    }
  }
}
