/*
 * Adapts EditServiceBase for attachments: it hands out a cached frmAttachEdit, loads Attachment
 * rows by primary key, and builds new rows tied to the relateId and type given to the constructor.
 */
using System;
using ValteZo.Service.Base;
using ValteZo.Enums;
using ValteZo.BaseForm;
using CytaNex.entity;

namespace CytaNex.service.attachment
{
    public class AttachmentEditService:EditServiceBase
    {

        private String relateId;
        private String type;
        private frmAttachEdit form;
        public AttachmentEditService(String relateId,String type)
        {
            this.relateId = relateId;
            this.type = type;
        }

        protected override frmEditBase getForm()
        {
            if (form==null)
            {
                form = new frmAttachEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // Replaces the cached form unconditionally, so later getForm calls reuse this fresh
            // instance.
            form = new frmAttachEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Attachment>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PCE_ATTACHMENT;
        }

        protected override object createRow()
        {
            // Each new row gets a fresh GUID string as its key.
            return new Attachment() { attachmentId=Guid.NewGuid().ToString(),type=type,relateId=relateId};
        }
    }
}
