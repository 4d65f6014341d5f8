using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.trans.sales
{
    public class SalesOutEditService : TransEditService
    {

        public SalesOutEditService()
        {
            IsDialog = false;

        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.AR_SALES_OUT_STOCK_EDIT;
        }



        public override TransMain getLoadTransMain(TransMain transMain,bool isCreate)
        {
            // Only new bills get the sales-out bill type "1003"; their number comes from the server.
            // Loaded bills keep their stored value.
            if (isCreate)
            {
                transMain.billTypeId = "1003";

            }
            return transMain;
        }

        /// <summary>
        /// Always returns true and never calls the base check.
        /// </summary>
        protected override bool validData(object data)
        {
            TransMain transMain = (TransMain)data;
            return true;
        }
    }
}
