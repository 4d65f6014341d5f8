/*
 * Edits ArayVerifyMaster records that are loaded from the database, shown in a non-dialog form
 * docked in the MDI pane. getForm reuses a cached form, while getCreateForm always builds a new
 * one and replaces the cache. modifyForm loads the row, switches to update mode and binds the row
 * to a fresh form. Saving is refused when every detail line is marked for deletion.
 */
using ValteZo.BaseForm;
using ValteZo.Common;

using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;

using CytaNex.entity;


namespace CytaNex.service.arayverify
{
    public class ArayVerifyMasterEditService : EditServiceBase
    {
        private frmArayVerifyMasterEdit form;

        public ArayVerifyMasterEditService()
        {
            IsDialog = false;
        }


        override protected object createRow()
        {
            return createRowByDB<ArayVerifyMaster>();
        }

        override protected frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmArayVerifyMasterEdit();
            }

            return form;
        }

        override protected frmEditBase getCreateForm()
        {
            // Overwriting the field means a later getForm call returns this newest form rather
            // than an older one.
            form = new frmArayVerifyMasterEdit();

            return form;
        }

        public override bool modifyForm(string primaryKey)
        {
            object row = getRow(primaryKey);

            // A missing row shows an error and opens no form.
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }

            editMode = EditMode.Update;

            frmEditBase childFrm = getCreateForm();
            childFrm.setService(this);

            childFrm.setRow(row);
            childFrm.Show(CommonUtils.MdiDockPane);



            return false;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<ArayVerifyMaster>(primaryKey);
        }

        /// <summary>
        /// Only details whose state is not Delete are counted. For example, two details that are
        /// both marked Delete give a count of zero, so the save is blocked with an alert.
        /// </summary>
        protected override bool validData(object data)
        {
            //明细不能为空
            if (((ArayVerifyMaster)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
           {
                CommonUtils.alertMessage("保存失败，必须核销明细！");
                return false;
            }
            return true;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.arayVerifyMaster;
        }
    }
}
