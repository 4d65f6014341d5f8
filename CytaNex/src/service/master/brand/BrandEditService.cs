/*
 * Supplies the brand-specific parts of an EditServiceBase edit workflow: the edit form, a Brand
 * row that is either loaded by primary key or newly built, and the BRAND page component.
 */
using System;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;
using CytaNex.form.master.brand;

namespace CytaNex.service.master.brand
{
    public class BrandEditService : EditServiceBase
    {
        private frmBrandEdit form;

        /// <summary>
        /// Builds the form the first time it is asked for and reuses it after that, unless
        /// getCreateForm has since replaced it.
        /// </summary>
        protected override frmEditBase getForm()
        {
            if (null == form)
            {
                form = new frmBrandEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmBrandEdit();
            return form;
        }

        protected override Object getRow(string primaryKey)
        {
            return getRowByDB<Brand>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.BRAND;
        }

        /// <summary>
        /// Each new Brand gets a fresh GUID string as its brandId.
        /// </summary>
        protected override Object createRow()
        {
            return new Brand()
            {
                brandId = Guid.NewGuid().ToString()
            };
        }
    }
}
