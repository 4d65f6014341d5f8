/*
 * Provides the edit form, the lookup by primary key and new-row creation for clearing types under
 * PageComponentEnum.清算类型, and ClearingTypeListService uses it for its adapters.
 */
using System;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;

namespace CytaNex.service.master.clearingType
{
    public class ClearingTypeEditService : EditServiceBase
    {
        /// <summary>
        /// This field is lazily created by getForm, but getCreateForm always overwrites it, so a
        /// later getForm returns the form from the latest create.
        /// </summary>
        frmClearingTypeEdit form;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmClearingTypeEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmClearingTypeEdit();
            return form;
        }
        protected override object getRow(string primaryKey)
        {
            return getRowByDB<ClearingType>(primaryKey);
        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.清算类型;
        }
        protected override object createRow()
        {
            // The key is a fresh GUID string, so each created row gets a unique id.
            return new ClearingType()
            {
                clearingTypeId = Guid.NewGuid().ToString()
            };
        }
    }
}
