/*
 * Provides the shared edit service for ArapDetail bills. It creates and fetches ArapDetail rows
 * through the framework's database helpers and supplies a frmBillEdit form. Before a save it
 * rejects any bill that has no live detail rows. Subclasses supply getLoadBillMain. One cached
 * form field is reused by getForm and replaced by getCreateForm.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using System;

namespace CytaNex.service.arapDetail
{
    public abstract class ArapDetailIncexpServiceBase : EditServiceBase
    {
        private frmBillEdit form;

        /// <summary>
        /// Subclasses adjust the bill before it is shown; isCreate separates a new bill from a
        /// loaded one.
        /// </summary>
        public abstract ArapDetail getLoadBillMain(ArapDetail billMain, bool isCreate);


        protected override object createRow()
        {
            return createRowByDB<ArapDetail>();
        }





        protected override ValteZo.BaseForm.frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmBillEdit();
            }
            return form;
        }

        protected override ValteZo.BaseForm.frmEditBase getCreateForm()
        {
            // This builds a new form every time and overwrites the cached one, so a later getForm
            // call returns this create form.
            form = new frmBillEdit();
            return form;
        }


        /// <summary>
        /// 查询数据行
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        protected override Object getRow(string primaryKey)
        {
            return getRowByDB<ArapDetail>(primaryKey);
        }

        //保存实体数据之前的验证数据合法性
        protected override bool validData(object data)
        {
            ArapDetail ArapDetail = data as ArapDetail;

   
          

            // Only rows not marked Delete count, so a bill whose rows are all deleted cannot be
            // saved.
            if (ArapDetail.details.list.FindAll(v => v._state != ValteZo.Enums.RowState.Delete).Count == 0)
            {
                // Returning false after the message stops the save.
                ValteZo.Common.CommonUtils.alertMessage("保存失败，必须添加商品明细！");
                return false;
            }

            return true;

        }


    }





}
