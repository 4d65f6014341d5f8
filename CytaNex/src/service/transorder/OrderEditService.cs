/*
 * Shared edit service for orders. It creates, loads and push-down-builds OrderMain rows, and
 * passes every row it returns through the subclass's getLoadTransMain. Creation and push-down set
 * billTypeId from the subclass first, while rows loaded from the database keep their stored type.
 * A single frmOrderEdit is cached: getForm reuses it and getCreateForm replaces it. validData
 * blocks saving an order in which every detail is deleted.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.transorder
{
    /// <summary>
    /// 订单（采购订单、销售订单）编辑服务基类，子类提供页面类型和单据类型
    /// </summary>
    public abstract class OrderEditService : EditServiceBase
    {
        /// <summary>
        /// getCreateForm always replaces this form, so later getForm calls return the form created
        /// most recently.
        /// </summary>
        private frmOrderEdit form;

        /// <summary>
        /// 单据类型Id，新建单据时写入 billTypeId
        /// </summary>
        public abstract string getBillTypeId();

        /// <summary>
        /// 新建（isCreate）或读取的单据交给子类补充
        /// </summary>
        public abstract OrderMain getLoadTransMain(OrderMain transMain, bool isCreate);

        protected override object createRow()
        {
            OrderMain row = createRowByDB<OrderMain>();
            if (row == null)
            {
                // A null row from the database helper is returned as is, without calling the
                // subclass.
                return null;
            }
            row.billTypeId = getBillTypeId();
            return getLoadTransMain(row, true);
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmOrderEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmOrderEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            OrderMain row = getRowByDB<OrderMain>(primaryKey);
            if (row == null)
            {
                return null;
            }
            // isCreate is false here and billTypeId is not set, so the stored type stays
            // unchanged.
            return getLoadTransMain(row, false);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            OrderMain row = getRowByPushDownBillByDB<OrderMain>(billSource);
            if (row == null)
            {
                return null;
            }
            row.billTypeId = getBillTypeId();
            return getLoadTransMain(row, true);
        }

        /// <summary>
        /// 保存时验证数据：明细不能全部删除
        /// </summary>
        protected override bool validData(object data)
        {
            // Rows with a null _state count as kept. A new order with no rows at all also fails
            // this check.
            if (((OrderMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }
    }
}
