/*
 * Supplies the edit form and row data for Industry records under the industry component. getForm
 * caches one frmIndustryEdit, and every getCreateForm call replaces it with a new one.
 */
using System;
using CytaNex.entity.Master;
using ValteZo.BaseForm;
using ValteZo.Service.Base;
using ValteZo.Enums;

namespace CytaNex.service.master.industry
{
    public class IndustryEditService : EditServiceBase
    {
        private frmIndustryEdit form = null;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmIndustryEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmIndustryEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Industry>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.industry;
        }

        protected override object createRow()
        {
            // New rows are built directly instead of through createRowByDB, so industryId, set to
            // a fresh GUID string, is the only field assigned here.
            return new Industry()
            {
                industryId = Guid.NewGuid().ToString()
            };
        }
    }
}
