/*
 * Gives departments their edit form, row loading and row creation under the SYSTEM_DEPT_LIST
 * component. getForm caches one frmDeptEdit. getCreateForm replaces that cached form with a new
 * one, so a later getForm call returns the create form.
 */
using ValteZo;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.System;
using System;

namespace CytaNex.service.dept
{
    public class DeptEditService : EditServiceBase
    {
        private frmDeptEdit form;
        protected override frmEditBase getForm()
        {
            if (this.form == null)
            {
                form = new frmDeptEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmDeptEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Dept>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.SYSTEM_DEPT_LIST;
        }

        protected override object createRow()
        {
            // New departments are built directly rather than through createRowByDB, with only
            // deptId set, to a new GUID string.
            return new Dept()
            {
                deptId = Guid.NewGuid().ToString(),
            };
           
        }
    }
}
