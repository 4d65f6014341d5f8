/*
 * Edit service for sales return bills, bound to AR_SALES_BACK_EDIT. It clears IsDialog when built
 * and returns bills unchanged on load.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.trans.sales
{
    public class SalesBackEditService : TransEditService
    {

        public  SalesBackEditService()
        {
            IsDialog = false;

        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.AR_SALES_BACK_EDIT;
        }

        public override TransMain getLoadTransMain(TransMain transMain,bool isCreate)
        {

            return transMain;
        }

        

        /// <summary>
        /// This returns true for every bill and does not call the base validation, so no checks run
        /// here before a save.
        /// </summary>
        protected override bool validData(object data)
        {
             TransMain transMain = (TransMain)data;


            return true;
        }
    }
}
