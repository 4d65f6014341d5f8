/*
 * Provides the bill-type edit screen to EditServiceBase: it supplies the edit form, picks the save
 * endpoint by edit mode, and creates or loads a BillType row. The page component given at
 * construction is passed back through getComponent. getForm reuses one cached form. getCreateForm
 * always replaces that form with a new one, so later getForm calls return the newest form.
 */
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.billtype
{
    public class BillTypeEditService : EditServiceBase
    {
        //页面组件枚举
        private PageComponentEnum _pageComponentEnum;

        // 表单组件,用于单例模式.
        private frmBillTypeEdit form;
        public BillTypeEditService(PageComponentEnum pageComponentEnum)
        {
            _pageComponentEnum = pageComponentEnum;
        }
        /// <summary>
        /// The form is created on first use and reused on later calls to this instance.
        /// </summary>
        protected override ValteZo.BaseForm.frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmBillTypeEdit();
            }
            return form;
        }
        /// <summary>
        /// 获取创建窗口
        /// </summary>
        /// <returns></returns>
        protected override ValteZo.BaseForm.frmEditBase getCreateForm()
        {
            // This overwrites the cached form field, so any earlier form is no longer returned by
            // getForm.
            form = new frmBillTypeEdit();           
            return form;
        }
        // 获取组件
        public override PageComponentEnum getComponent()
        {
            return _pageComponentEnum;
        }
        // 验证数据
        protected override bool validData(object data)
        {
            // Every data object passes validation here.
            return true;
        }
        // 提交api
        protected override string getSaveApi()
        {
            // If editMode is neither Insert nor Update, the empty string is returned.
            string api = "";
            if (editMode == EditMode.Insert)
            {
                api = Api.FormInsert;
            }
            else if (editMode == EditMode.Update)
            {
                api = Api.FormUpdate;
            }
            return api;
        }
       
        // 创建一个新行.
        protected override object createRow()
        {
            CytaNex.entity.BillType row =new CytaNex.entity.BillType();            
            return row;
        }
        // 填充数据
        protected override object getRow(string primaryKey)
        {
            // Loads the stored row for primaryKey through the base class helper, typed as
            // BillType.
            BillType row = getRowByDB<BillType>(primaryKey);
            return row;
        }
    }
}
