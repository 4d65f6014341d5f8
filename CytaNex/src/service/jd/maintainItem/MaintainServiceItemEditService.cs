/*
 * Edit service for maintenance service items. Existing items are loaded by key through the base DB
 * helper and edited in frmMaintainServiceItemEdit. A new item is built in memory with a fresh GUID
 * key.
 */
using System;
using ValteZo.Service.Base;
using CytaNex.service.master.maintainItem;
using CytaNex.entity.jd;
using ValteZo.Enums;
using ValteZo.BaseForm;

namespace CytaNex.service.jd.maintainItem
{
    public class MaintainServiceItemEditService : EditServiceBase
    {
        private frmMaintainServiceItemEdit form = null;
        
        


        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmMaintainServiceItemEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // The form field is replaced here, so a later getForm returns this new form.
            form = new frmMaintainServiceItemEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return base.getRowByDB<MaintainServiceItem>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.MaintainServiceItem;
        }

        protected override object createRow()
        {
            var obj = new MaintainServiceItem();
            // The key is set on the client as a GUID string, so the item has its id before
            // anything is saved.
            obj.itemId = Guid.NewGuid().ToString();
            return obj;
        }
    }
}
