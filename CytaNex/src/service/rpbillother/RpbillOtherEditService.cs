/*
 * Loads RpbillOther bills from the database by primary key and opens them in a frmOtherRpbillEdit
 * form docked in the MDI pane. A save is refused when no detail line outside the Delete state
 * remains. getForm reuses the cached form field, while getCreateForm, and through it modifyForm,
 * always builds a new form and stores it there. Concrete subclasses pick the page component and
 * implement getLoadTransMain.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.service.rpbillother.receiveother;

namespace CytaNex.service.rpbillother
{
    public abstract class RpbillOtherEditService : EditServiceBase
    {
        private frmOtherRpbillEdit form;

        public abstract RpbillOther getLoadTransMain(RpbillOther transMain, bool isCreate);

        public RpbillOtherEditService()
        {
            IsDialog = false;
        }

        protected override object createRow()
        {
            return createRowByDB<RpbillOther>();
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmOtherRpbillEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // Replaces the cached form, so a later getForm call returns this newest instance.
            form = new frmOtherRpbillEdit();
            return form;
        }


        public override bool modifyForm(string primaryKey)
        {
            object row = getRow(primaryKey);
            // A missing row shows an error and returns before edit mode changes or any form is
            // created.
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }
            editMode = EditMode.Update;
            frmEditBase form = getCreateForm();
            form.setService(this);
            form.setRow(row);
            form.Show(CommonUtils.MdiDockPane);
            return false;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<RpbillOther>(primaryKey);
        }

        protected override bool validData(object data)
        {
            // Rows in the Delete state are not counted, so a bill whose lines are all deleted is
            // rejected like an empty one.
            if (((RpbillOther)data).details.list.FindAll(v => (v._state != RowState.Delete)).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加收支明细！");
                return false;
            }
            return true;
        }

    }
}
