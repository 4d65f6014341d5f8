/*
 * Supplies the Region page component's edit pieces: a cached edit form, a fresh form for creation,
 * loading of an existing Region by its key, and a new Region row.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;
using System;

namespace CytaNex.service.master.region
{
    public class RegionEditService : EditServiceBase
    {
        private frmRegionEdit form;

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmRegionEdit();
            }
            return form;
        }

        /// <summary>
        /// This replaces the cached form, so any later getForm call returns this new instance.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmRegionEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<Region>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.Region;
        }

        protected override object createRow()
        {
            // A new row gets a freshly generated GUID string as its regionId.
            return new Region { regionId = Guid.NewGuid().ToString() };
        }

    }
}
