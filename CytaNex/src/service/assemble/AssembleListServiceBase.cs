/*
 * Serves as the base list service for assemble-style transactions. Subclasses supply the page
 * component and the edit service. Each adapter factory builds a new adapter and sets it up with
 * both. Selection lists are built on the transNum and transId fields. The main list uses the
 * grouping adapter.
 */
using ValteZo.BaseForm;
using ValteZo.Common;

using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.assemble
{
    public abstract class AssembleListServiceBase : ListServiceBase
    {

        /// <summary>
        /// This is called once per adapter factory call, and the shown subclasses return a new
        /// instance each time.
        /// </summary>
        protected abstract AssembleEditServiceBase getEditService();

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "transId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            var adpater = new CommonSelectListAdpter();
            adpater.setPageComponentEnum(getPageComponentEnum());
            adpater.editService = getEditService();

            return adpater;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpater = new CommonSelectObjectAdpter();
            adpater.setPageComponentEnum(getPageComponentEnum());
            adpater.editService = getEditService();
            return adpater;
        }

        public override IListAdpter getListAdpter()
        {
            AssembleListAdpaterBase listAdpter = new AssembleListAdpaterBase();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }
}
