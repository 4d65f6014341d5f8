/*
 * Serves the edit page for the ASSET_MAIN component and produces AssetempMain rows through the
 * base class's database helpers: a new blank row, a row loaded by primary key, or a row pushed
 * down from a source bill. It hands out a frmAssetempEdit window, cached in a field. Before
 * saving, it rejects a bill that has no detail row left.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.transassetemp
{
    /// <summary>
    /// 资产调拨单编辑服务，与列表共用页面类型 ASSET_MAIN
    /// </summary>
    public class AssetempEditService : EditServiceBase
    {
        /// <summary>
        /// getForm reuses this window once it exists, while getCreateForm always replaces it, so
        /// every getForm call after a create returns the newest window.
        /// </summary>
        private frmAssetempEdit form;

        public AssetempEditService()
        {
            IsDialog = false;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.ASSET_MAIN;
        }

        protected override object createRow()
        {
            return createRowByDB<AssetempMain>();
        }

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmAssetempEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmAssetempEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<AssetempMain>(primaryKey);
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            return getRowByPushDownBillByDB<AssetempMain>(billSource);
        }

        /// <summary>
        /// 保存时验证数据：明细不能全部删除
        /// </summary>
        protected override bool validData(object data)
        {
            // Deleted detail rows stay in the list with state Delete, so they are filtered out
            // before counting; for example, three rows all marked Delete give a count of 0 and the
            // save is refused.
            if (((AssetempMain)data).details.list.FindAll(v => v._state != RowState.Delete).Count == 0)
            {
                CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }
            return true;
        }
    }
}
