/*
 * A multi-select dialog adapter on a frmCommonTreeSelectDialog. It reports the SelectList type and
 * hooks the inherited paging and search handlers.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;

namespace ValteZo.Service.Common
{
    public class CommonTreeSelectListAdpter : CommonListAdpter
    {
        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectList;
        }

        public CommonTreeSelectListAdpter() : base()
        {
            //form为弹出框形式,弹出框中有选择按钮
            this.form = new frmCommonTreeSelectDialog();
            this.form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
        }
    }
}
