/*
 * Edit service for stocktake records. It loads an existing Stocktake through the base class's
 * database helpers, or creates a new one the same way. The record goes to a frmStockTakeEdit
 * window shown in the MDI dock pane rather than as a dialog. A save is refused unless at least one
 * detail line is still not marked for deletion.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.stocktake
{
    /// <summary>
    /// 盘点单编辑service
    /// </summary>
    public class StockTakeEditService : EditServiceBase
    {
        /// <summary>
        /// Cached form that getForm reuses. getCreateForm replaces it, so after a modify the cache
        /// holds the newest window.
        /// </summary>
        private frmStockTakeEdit form;
        public StockTakeEditService()
        {
            IsDialog = false; //不启用对话框
        }

        protected override object createRow()
        {
            return createRowByDB<Stocktake>();
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmStockTakeEdit();
            }

            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmStockTakeEdit();
            return form;
        }

        /// <summary>
        /// 修改表单
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public override bool modifyForm(string primaryKey)
        {
            //调用接口 查询行对象
            object row = this.getRow(primaryKey);
            // A missing row stops here with an error message, before any form is built or the edit
            // mode changes.
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }

            // The mode is set before the form is created and bound, so the service is already in
            // Update when the row is loaded.
            this.editMode = EditMode.Update; //设置修改模式
            // getCreateForm is used instead of getForm, so each modify opens a fresh window. The
            // service is attached before the row, and the form is then shown non-modally in the
            // dock pane.
            frmEditBase frm = this.getCreateForm();
            frm.setService(this);
            frm.setRow(row);
            frm.Show(CommonUtils.MdiDockPane);
            return false;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Stocktake>(primaryKey);
        }

        protected override bool validData(object data)
        {
            // Only details not marked RowState.Delete are counted. For example, a stocktake whose
            // two lines are both marked Delete gives a count of 0, so the save is blocked with an
            // alert.
            Stocktake stocktake = data as Stocktake;
            //验证明细表
            if (stocktake.details.list.FindAll(v => { return v._state != RowState.Delete; }).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }

            return true;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.StocktakeCommon;
        }
    }
}
