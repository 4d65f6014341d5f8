/*
 * Edit service for warehouse records. It reports the Warehouse page type and loads rows by key
 * from the database. New Warehouse entities are built in memory with a fresh GUID string as
 * warehouseId instead of being read from the database. getForm caches the form, and getCreateForm
 * replaces it.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System;

namespace CytaNex.service.warehouse
{
    public class WarehouseEditService : EditServiceBase
    {
        private frmWarehouseEdit form;

        protected override frmEditBase getForm()
        {
            if (this.form == null)
            {
                form = new frmWarehouseEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmWarehouseEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Warehouse>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.Warehouse;
        }

        protected override object createRow()
        {
            return new Warehouse()
            {
                warehouseId = Guid.NewGuid().ToString(),
            };
        }
    }
}
