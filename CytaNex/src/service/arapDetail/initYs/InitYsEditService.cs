/*
 * Edit service for the 期初应收单详情 page that opens frmInitYsEdit forms and loads or creates ArapDetail
 * rows. Existing rows are read from the database by primary key, and new rows get a fresh GUID
 * string as arapDetailId.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System;
using CytaNex.service.arapDetail;

namespace CytaNex.service.arapDetail.initYs
{
    public class InitYsEditService : EditServiceBase
    {
        /// <summary>
        /// Shared by getForm and getCreateForm. getCreateForm replaces it, so later getForm calls
        /// return the newest form.
        /// </summary>
        private frmInitYsEdit form;

        protected override frmEditBase getForm()
        {
            if (this.form == null)
            {
                this.form = new frmInitYsEdit();
            }
            return this.form;
        }

        protected override frmEditBase getCreateForm()
        {
            this.form = new frmInitYsEdit();
            return this.form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<ArapDetail>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.期初应收单详情;
        }

        protected override object createRow()
        {
            return new ArapDetail
            {
                arapDetailId = Guid.NewGuid().ToString()
            };
        }
    }
}
