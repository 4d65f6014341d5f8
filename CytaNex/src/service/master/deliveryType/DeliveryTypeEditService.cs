/*
 * Edit service for delivery type records: it loads a DeliveryType row by primary key, creates new
 * ones with a random GUID string as deliveryTypeId, and shows them in frmDeliveryTypeEdit under
 * the DELIVERY_TYPE_EDIT component.
 */
namespace CytaNex.service.master.deliveryType
{
    public class DeliveryTypeEditService : ValteZo.Service.Base.EditServiceBase
    {
        frmDeliveryTypeEdit form;
        protected override ValteZo.BaseForm.frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmDeliveryTypeEdit();
            }
            return form;
        }

        /// <summary>
        /// Unlike getForm, this always replaces the cached form, so a later getForm call returns
        /// this new instance.
        /// </summary>
        protected override ValteZo.BaseForm.frmEditBase getCreateForm()
        {
            form = new frmDeliveryTypeEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<CytaNex.entity.Master.DeliveryType>(primaryKey);
        }

        public override ValteZo.Enums.PageComponentEnum getComponent()
        {
            return ValteZo.Enums.PageComponentEnum.DELIVERY_TYPE_EDIT;
        }

        protected override object createRow()
        {
            return new CytaNex.entity.Master.DeliveryType()
            {
                deliveryTypeId = System.Guid.NewGuid().ToString()
            };
        }
    }
}
