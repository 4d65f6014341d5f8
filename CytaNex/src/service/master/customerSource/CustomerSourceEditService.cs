/*
 * Handles editing of customer sources by giving a cached or fresh form, loading a row by key and
 * creating a new one with a GUID key, all under PageComponentEnum.客户来源.
 */
using System;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;

namespace CytaNex.service.master.customerSource
{
    public class CustomerSourceEditService : EditServiceBase
    {
        /// <summary>
        /// getCreateForm replaces this field every time, while getForm creates it only when null,
        /// so the two calls share whichever form was made last.
        /// </summary>
        frmCustomerSourceEdit form;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmCustomerSourceEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmCustomerSourceEdit();
            return form;
        }
        protected override object getRow(string primaryKey)
        {
            return getRowByDB<CustomerSource>(primaryKey);
        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.客户来源;
        }
        protected override object createRow()
        {
            // sourceId gets a new GUID string, and this is the key that getRow later uses to look
            // the row up.
            return new CustomerSource()
            {
                sourceId = Guid.NewGuid().ToString()
            };
        }
    }
}
