/*
 * Edit service for cost adjustment bills, bound to COST_ADJUST_LIST; it returns new and loaded
 * bills unchanged.
 */
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.trans.costadjust
{
    public class TransCostAdjustEditService : TransEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.COST_ADJUST_LIST;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }

    }
}
