/*
 * Supplies the edit form and row data for IncexpType records under incexpType_ByPayment. getForm
 * reuses one cached frmIncexpTypeEdit, while getCreateForm always replaces that cache with a new
 * form. As a result, later getForm calls return the form made by the most recent create.
 */
using System;
using CytaNex.entity.Master;
using ValteZo.BaseForm;
using ValteZo.Service.Base;
using ValteZo.Enums;

namespace CytaNex.service.master.incexpType
{
    public class IncexpTypeEditByPaymentService : EditServiceBase
    {
        private frmIncexpTypeEdit form = null;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmIncexpTypeEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmIncexpTypeEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<IncexpType>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.incexpType_ByPayment;
        }

        protected override object createRow()
        {
            IncexpType row = this.createRowByDB<IncexpType>();
            // 主文档必须处理
            row.incexpTypeId = Guid.NewGuid().ToString();
            return row;
        }
    }
}
