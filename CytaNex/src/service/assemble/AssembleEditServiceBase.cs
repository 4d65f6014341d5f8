/*
 * Edit service for assemble records: AssembleMain rows are created, loaded by key or pushed down
 * from a source bill through the base class's database helpers, then edited in a frmAssembleEdit
 * window. The window is cached in one field; getForm reuses it, while getCreateForm, and so
 * modifyForm, replaces it with a new one. Saving is refused unless at least one detail row is not
 * marked deleted.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.assemble
{
    public abstract class AssembleEditServiceBase : EditServiceBase
    {
        /// <summary>
        /// Holds the most recently created window, shared by getForm and getCreateForm.
        /// </summary>
        private frmAssembleEdit form;

        public AssembleEditServiceBase()
        {
            IsDialog = false;
        }

        protected override object createRow()
        {
            return createRowByDB<AssembleMain>();
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmAssembleEdit();
            }

            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // Overwrites the cached window, so a later getForm returns this new one.
            form = new frmAssembleEdit();
            return form;
        }

        /// <summary>
        /// 已经开启一个修改型的窗口
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public override bool modifyForm(string primaryKey)
        {
            object obj = getRow(primaryKey);
            // A missing row stops here, before the edit mode is changed.
            if (obj == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }

            editMode = EditMode.Update;
            frmEditBase frm = getCreateForm();
            frm.setService(this);
            frm.setRow(obj);
            // Shown non-modally in the MDI dock pane, so this method returns without waiting for
            // the edit to end.
            frm.Show(CommonUtils.MdiDockPane);
            // Returns false on both paths, so the result does not tell whether a window opened.
            return false;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<AssembleMain>(primaryKey);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            return getRowByPushDownBillByDB<AssembleMain>(billSource);
        }

        /// <summary>
        /// 保存时验证数据
        /// </summary>
        /// <returns></returns>
        protected override bool validData(object data)
        {
            // Deleted rows stay in the list with a Delete state, so they are excluded; two details
            // both marked deleted count as zero and block the save.
            if (((AssembleMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }

            return true;
        }
    }
}
