/*
 * Edits one install order, an InstallMain, through EditServiceBase, whose typed DB helpers supply
 * new, stored and pushed-down rows. modifyForm loads the row by key, sets Update mode, and opens a
 * new frmInstallEdit bound to this service and the row in the MDI dock pane. A save needs at least
 * one detail line not marked Delete.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.jd;

namespace CytaNex.service.jd.install
{
    public class InstallEditService : EditServiceBase
    {
        /// <summary>
        /// Shared by getForm and getCreateForm, so getForm returns whichever form was built last.
        /// </summary>
        private frmInstallEdit form;

        public InstallEditService() { this.IsDialog = false; }

        protected override object createRow()
        {
            return base.createRowByDB<InstallMain>();
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInstallEdit();
            }
            return form;
        }

        /// <summary>
        /// Unlike getForm, this always builds a new form and replaces the cached one.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmInstallEdit();
            return form;
        }

        public override bool modifyForm(string primaryKey)
        {
            object row = getRow(primaryKey);
            // An unknown key shows an error and opens no form.
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }

            editMode = EditMode.Update;
            frmEditBase editForm = getCreateForm();
            editForm.setService(this);
            editForm.setRow(row);
            editForm.Show(CommonUtils.MdiDockPane);

            return false;
        }


        protected override object getRow(string primaryKey)
        {
            return getRowByDB<InstallMain>(primaryKey);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            InstallMain InstallMain = getRowByPushDownBillByDB<InstallMain>(billSource);
            // Null when nothing is found or there are zero detail lines; this count includes lines
            // of any state.
            if (InstallMain == null || InstallMain.details.list.Count == 0)
            {
                return null;
            }
            return InstallMain;
        }

        protected override bool validData(object data)
        {
            InstallMain InstallMain = (InstallMain)data;
            // Lines marked Delete stay in the list, so only the other lines count. An order whose
            // lines are all marked deleted is refused.
            if (InstallMain.details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.InstallEdit;
        }
    }
}
