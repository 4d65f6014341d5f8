/*
 * Edit service for maintenance orders (MaintainMain), built on EditServiceBase. Rows are created,
 * loaded by key and loaded from a pushed-down source bill through the base class's generic DB
 * helpers, and each is shown in a frmMaintainEdit form. modifyForm loads the row first, then sets
 * Update mode, then opens a new form bound to this service and the row. Before a save, validData
 * rejects any order that has no detail lines left.
 */
using ValteZo.Service.Base;
using CytaNex.entity.jd;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Entity;
using CytaNex.service.jd.maintainItem;
using ValteZo.Common;

namespace CytaNex.service.jd.maintain
{
    public class MaintainEditService : EditServiceBase
    {
        private frmMaintainEdit form = null;

        public MaintainEditService()
        {
            // IsDialog is cleared in the constructor, so the setting is in place before any form
            // is requested.
            base.IsDialog = false;
        }
      

        protected override object createRow()
        {
            return base.createRowByDB<MaintainMain>();
             
        }

        protected override frmEditBase getForm()
        {
            // The form is created lazily and then reused, but getCreateForm overwrites this field,
            // so the field always holds the form made most recently.
            if (form == null)
            {
                form = new frmMaintainEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmMaintainEdit();
            return form;
        }

       

        public override bool modifyForm(string primaryKey)
        {
            object row = getRow(primaryKey);
            // If the key matches no row, an error message is shown and no form is opened.
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }
            editMode = EditMode.Update;
            // getCreateForm is used rather than getForm, so each modify opens its own window
            // instead of reusing the cached one.
            var frm = getCreateForm();
            frm.setService(this);
            frm.setRow(row);
            frm.Show(CommonUtils.MdiDockPane);
            return false;
        }

        protected override object getRow(string primaryKey)
        {
            return base.getRowByDB<MaintainMain>(primaryKey);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            var billData = base.getRowByPushDownBillByDB<MaintainMain>(billSource);
            // A pushed-down bill with no detail lines is treated like a missing bill and yields
            // null.
            if (billData == null || billData.details.list.Count == 0)
            {
                return null;
            }
            return billData;
        }

        protected override bool validData(object data)
        {
            var mainData = (MaintainMain)data;
            // Detail rows marked Delete do not count; for example, an order whose two details are
            // both deleted gives a count of 0 and fails.
            var details = mainData.details.list.FindAll(v=>v._state != RowState.Delete);
            if (details.Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.MaintainMain;
        }

       
    }
}
