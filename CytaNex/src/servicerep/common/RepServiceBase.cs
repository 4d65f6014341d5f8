/*
 * Base class for report services. getListAdpter returns a RepListAdpter tagged with the page
 * component that each subclass supplies through getPageComponentEnum. Reports have no select list,
 * select adapter or select-object adapter, so those three hooks return null.
 */
using ValteZo.BaseForm;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

namespace CytaNex.servicerep.common
{
    public abstract class RepServiceBase : ListServiceBase
    {

        public override IListAdpter getListAdpter()
        {

            RepListAdpter listAdpter = new RepListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());

            // No edit service is attached to this default adapter.
            listAdpter.editService = null;

            return listAdpter;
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
