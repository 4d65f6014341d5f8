/*
 * Edit service for ArapDetail rows on the supplierPrePayEdit page. It caches a frmInitApEdit form,
 * loads existing rows by primary key through getRowByDB, and builds new rows in memory.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System;

namespace CytaNex.service.arapDetail.initAp
{
    public class InitApEditService : EditServiceBase
    {
        private frmInitApEdit form;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInitApEdit();
            }
            return form;
        }

        /// <summary>
        /// This always replaces the cached form, so a later getForm call returns this new instance.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmInitApEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<ArapDetail>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.supplierPrePayEdit;
        }

        protected override object createRow()
        {
            // The new row is not made through createRowByDB; it is built directly and given a
            // fresh GUID string as its arapDetailId.
            ArapDetail row = new ArapDetail();
            row.arapDetailId = Guid.NewGuid().ToString();
            return row;
            
        }
    }

}
