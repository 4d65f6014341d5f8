/*
 * Ties the warehouse initial-inventory page component to an edit service whose row factory and
 * both form factories all return null.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;

namespace CytaNex.service.goodsInit
{
    public class WarehouseInitinvEditService : EditServiceBase
{
        protected override object createRow()
        {
            return null;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.WarehouseInitinv;
        }

        protected override frmEditBase getCreateForm()
{
    return null;
}

protected override frmEditBase getForm()
{
    return null;
}
    }
}
