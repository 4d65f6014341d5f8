/*
 * Gives the warehouse initial-inventory component a list service whose main adapter is the
 * initial-stock list adapter, with the matching edit service attached. Its selection adapter and
 * data-list methods all return null.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;

namespace CytaNex.service.goodsInit
{
    public class WarehouseInitinvListService : ListServiceBase
{
    protected override PageComponentEnum getPageComponentEnum()
    {
        return PageComponentEnum.WarehouseInitinv;
    }

    public override IListAdpter getListAdpter()
    {
// The adapter receives this service's component type before being returned.
WarehouseInitinvListAdpter frm = new WarehouseInitinvListAdpter();
frm.setPageComponentEnum(this.getPageComponentEnum());
        frm.editService = new WarehouseInitinvEditService();
        return frm;

    }

    public override ISelectDataList getSelectDataList()
    {
        return null;
    }

    public override IListAdpter getSelectListAdpter()
    {
        return null;
    }

    public override IListAdpter getSelectObjectAdpter()
    {
        return null;
    }
}
}
