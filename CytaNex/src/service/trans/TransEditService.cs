/*
 * Supplies TransMain rows to the shared edit framework. createRow, getRow and getRowByPushDownBill
 * each load a TransMain through the base class's database helpers. A null result is returned
 * unchanged; otherwise the row goes to the subclass's getLoadTransMain, with isCreate true for new
 * and pushed-down bills and false for loaded ones. One frmTransEdit is kept in form: getForm
 * reuses it, while getCreateForm always replaces it with a new window.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.trans
{
    /// <summary>
    /// 出入库单据（采购入库、采购退货、销售出库、销售退货、其他出入库、借出借入、成本调整）编辑服务基类
    /// </summary>
    public abstract class TransEditService : EditServiceBase
    {
        private frmTransEdit form;

        /// <summary>
        /// 新建（isCreate）或读取的单据交给子类补充
        /// </summary>
        public abstract TransMain getLoadTransMain(TransMain transMain, bool isCreate);

        protected override object createRow()
        {
            TransMain row = createRowByDB<TransMain>();
            if (row == null)
            {
                return null;
            }
            return getLoadTransMain(row, true);
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmTransEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmTransEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            TransMain row = getRowByDB<TransMain>(primaryKey);
            if (row == null)
            {
                return null;
            }
            return getLoadTransMain(row, false);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            TransMain row = getRowByPushDownBillByDB<TransMain>(billSource);
            if (row == null)
            {
                return null;
            }
            return getLoadTransMain(row, true);
        }

        /// <summary>
        /// 保存时验证数据：明细不能全部删除
        /// </summary>
        protected override bool validData(object data)
        {
            // Rows marked Delete stay in the list until the save, so they are left out of the
            // count; a bill whose three rows are all Delete counts 0 and is refused.
            if (((TransMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }
    }
}
