/*
 * Edits RpbillMaster rows, loading them from the database through base-class helpers: new, by
 * primary key, or pushed down from a source bill. One frmRpbillEdit is cached in the form field;
 * getForm reuses it, while getCreateForm always replaces it. Subclasses supply getComponent and
 * getLoadTransMain.
 */
using ValteZo.BaseForm;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using System.Windows.Forms;

namespace CytaNex.service.rpbillmaster
{
    public abstract class RpbillEditService : EditServiceBase
    {
        //页面对象
        private frmRpbillEdit form;

        public abstract RpbillMaster getLoadTransMain(RpbillMaster transMain, bool isCreate);

        protected override object createRow()
        {
            return createRowByDB<RpbillMaster>();
        }

        protected override object getRowByPushDownBill(BillSource billSource)
        {
            RpbillMaster row = getRowByPushDownBillByDB<RpbillMaster>(billSource);
            if (row == null)
            {
                return null;
            }

            return row;
        }
        protected override frmEditBase getForm()
        {
            if(form == null)
            {
                form = new frmRpbillEdit();
            }

            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            // Overwrites the cached form, so a later getForm call returns this same instance.
            form = new frmRpbillEdit();

            return form;
        }
        protected override object getRow(string primaryKey)
        {
            return getRowByDB<RpbillMaster>(primaryKey);
        }

        // 本方法用于在保存前，有不同的服务类型再处理此方法
        protected override bool validData(object data)
        {
            RpbillMaster entity = (RpbillMaster)data;


            // Every entity passes; the cast above only rejects data that is not an RpbillMaster.
            return true;
        }
    }
}
