/*
 * Connects the warehouse transfer bill editor to the edit framework. It reports the
 * TranswarehJLIST page type and supplies the frmWarehTransEdit form. It loads WarehtransMain rows
 * from the database by key, as a fresh row, or pushed down from a source bill, and it refuses a
 * save when no live detail rows remain.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.transwareh
{
    /// <summary>
    /// 仓库调拨单编辑服务，与列表共用页面类型 TranswarehJLIST
    /// </summary>
    public class WarehTransEditService : EditServiceBase
    {
        private frmWarehTransEdit form;

        public WarehTransEditService()
        {
            IsDialog = false;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.TranswarehJLIST;
        }

        protected override object createRow()
        {
            return createRowByDB<WarehtransMain>();
        }

        protected override frmEditBase getForm()
        {
            // One form is reused for each service instance, but getCreateForm replaces it, so any
            // later getForm call returns the most recently created form.
            if (form == null)
            {
                form = new frmWarehTransEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmWarehTransEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<WarehtransMain>(primaryKey);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            return getRowByPushDownBillByDB<WarehtransMain>(billSource);
        }

        /// <summary>
        /// 保存时验证数据：明细不能全部删除
        /// </summary>
        protected override bool validData(object data)
        {
            // Deleted details stay in the list with a Delete state, so only rows in any other
            // state are counted; three rows that are all marked Delete give 0, and the save is
            // refused.
            if (((WarehtransMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }
    }
}
