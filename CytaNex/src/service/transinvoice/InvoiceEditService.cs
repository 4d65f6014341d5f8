/*
 * Forms the abstract base for invoice edit services. Subclasses supply the bill type id and a
 * getLoadTransMain hook. Every row it produces passes a null check and then that hook. Newly
 * created and pushed-down rows get billTypeId stamped and are flagged as new, while rows loaded by
 * key keep their stored type. The form cache and the save check that rejects bills whose details
 * are all deleted follow the same pattern as AssetempEditService.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.transinvoice
{
    /// <summary>
    /// 发票（采购发票、销售发票）编辑服务基类，子类提供页面类型和单据类型
    /// </summary>
    public abstract class InvoiceEditService : EditServiceBase
    {
        /// <summary>
        /// getForm reuses this window, and getCreateForm replaces it with a new one.
        /// </summary>
        private frmInvoiceEdit form;

        /// <summary>
        /// 单据类型Id，新建单据时写入 billTypeId
        /// </summary>
        public abstract string getBillTypeId();

        /// <summary>
        /// 新建（isCreate）或读取的单据交给子类补充
        /// </summary>
        public abstract InvoiceMain getLoadTransMain(InvoiceMain transMain, bool isCreate);

        protected override object createRow()
        {
            InvoiceMain row = createRowByDB<InvoiceMain>();
            if (row == null)
            {
                return null;
            }
            // billTypeId is set before the hook runs, so the subclass sees the type on the new
            // row.
            row.billTypeId = getBillTypeId();
            return getLoadTransMain(row, true);
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInvoiceEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmInvoiceEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            InvoiceMain row = getRowByDB<InvoiceMain>(primaryKey);
            if (row == null)
            {
                return null;
            }
            // A loaded row keeps its stored billTypeId and is passed to the hook with isCreate
            // false.
            return getLoadTransMain(row, false);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            InvoiceMain row = getRowByPushDownBillByDB<InvoiceMain>(billSource);
            if (row == null)
            {
                return null;
            }
            // A pushed-down row is treated like a new bill: it takes this service's bill type and
            // is passed with isCreate true.
            row.billTypeId = getBillTypeId();
            return getLoadTransMain(row, true);
        }

        /// <summary>
        /// 保存时验证数据：明细不能全部删除
        /// </summary>
        protected override bool validData(object data)
        {
            // Rows marked Delete are excluded from the count, so removing every detail row blocks
            // the save.
            if (((InvoiceMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }
    }
}
