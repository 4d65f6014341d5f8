/*
 * Edit service for the 其他应收单详情 page, built on ArapDetailIncexpServiceBase. It turns off dialog
 * mode, sets the initial bill number and keeps a validation hook.
 */
using ValteZo.Enums;
using CytaNex.entity;
using CytaNex.service.arapDetail;

namespace CytaNex.service.arapDetail.otherYs
{
    public class OtherYsEditService : ArapDetailIncexpServiceBase
    {
        public OtherYsEditService()
        {
            this.IsDialog = false;
        }

        public override ArapDetail getLoadBillMain(ArapDetail billMain, bool isCreate)
        {
            // Only new bills get this number, and each new bill gets the same value; loaded bills
            // keep their own.
            if (isCreate)
            {
                billMain.arapDetailNum = "1003";
            }
            return billMain;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.其他应收单详情;
        }

        protected override bool validData(object data)
        {
            // Validation accepts any data, but this cast throws if data is not an ArapDetail.
            ArapDetail arapDetail = (ArapDetail)data;
            return true;
        }
    }
}
