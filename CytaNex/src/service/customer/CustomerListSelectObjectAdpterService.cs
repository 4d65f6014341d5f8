/*
 * Handles the create and modify actions for a customer list. Create sets the adapter's groupId as
 * the default "customerGroup" value before the inherited form creation runs. Modify skips the
 * inherited editor and opens a customer detail dialog for the grid's current row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.customer
{
    public class CustomerListSelectObjectAdpterService : CommonTreeSelectObjectAdpter
    {
        public CustomerListSelectObjectAdpterService(EditServiceBase edit, ListServiceBase list,PageComponentEnum page) : base(edit, list, page)
        {
        }

        protected override void createForm()
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            // Defaults must be registered before base.createForm so the new record starts with
            // this group already set.
            map.Add("customerGroup", this.groupId);
            this.editServiceBase.setDefaultValues(map);
            base.createForm();
        }
        protected override void modifyForm()
        {
            DataGridView grid = this.form.getGrid();
            if (grid.CurrentRow != null)
            {
                JObject jObject = (grid.CurrentRow.DataBoundItem as JObject);
                // The row's key is looked up through data.keyField rather than a fixed column
                // name.
                string id = jObject.GetValue(this.data.keyField).ToString();

                // With no current row or an empty key, modify does nothing.
                if (!string.IsNullOrEmpty(id))
                {
                    frmCustomerDetail frm = new frmCustomerDetail();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.loadCustomer(id);
                    // Modal, so this method returns only after the detail dialog closes.
                    frm.ShowDialog();
                }
            }
        }
    }
}
