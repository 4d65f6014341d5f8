/*
 * Supplies employee edit forms and rows to the edit base: getForm caches one form, getCreateForm
 * replaces it, and rows are either built new or loaded from the database by primary key.
 */
using ValteZo.Enums;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.employee
{
    public class EmployeeEditService : EditServiceBase
    {

        frmEmployeeEdit form;

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmEmployeeEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // Always builds a new form and stores it in the shared field, so a following getForm
            // call returns this new instance.
            form = new frmEmployeeEdit();
            return form;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.SORT_EMPLOYEE;
        }


        protected override object createRow()
        {
            Employee employee = new Employee();
            // Prefills the department only when deptId is present and non-null; for example, a
            // default of 5 gives deptId "5".
            if (defaultValues != null && defaultValues.ContainsKey("deptId") && defaultValues["deptId"] != null)
            {
                employee.deptId = defaultValues["deptId"].ToString();
            }
            return employee;
        }


        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Employee>(primaryKey);
        }

    }
}
