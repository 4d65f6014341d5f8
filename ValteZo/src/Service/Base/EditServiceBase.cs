/*
 * Base class for services that move one kind of record through edit forms and the server.
 * Subclasses supply the component type (sent as the type query parameter), the form factories and
 * the blank row. This class opens create, push-down and modify forms, and calls the server to get,
 * create, save, confirm, close and reverse those steps. editMode links the steps: createForm and
 * pushDownForm set Insert, modifyForm sets Update, and getSaveApi picks the endpoint from it. A
 * successful save moves editMode to Update, so later saves update the stored record. Server
 * failures and exceptions are shown as alerts and come back as false, null or default(T) instead
 * of propagating.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls.Data;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Print.VelraRen;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ValteZo.BaseForm.frmEditBase;

namespace ValteZo.Service.Base
{
    public abstract class EditServiceBase : IServiceBase
    {

        /// <summary>
        /// Read by getSaveApi to choose the endpoint. The field is public, so a caller that sets it
        /// directly also changes which endpoint save uses.
        /// </summary>
        public EditMode editMode = EditMode.Insert;
        /// <summary>
        /// True by default, so forms open modally and the open methods can report whether the user
        /// confirmed.
        /// </summary>
        protected bool _IsDialog = true;
        /// <summary>
        /// Replaced by setDefaultValues with the caller's own dictionary reference, so later
        /// changes the caller makes to that dictionary are visible here.
        /// </summary>
        protected Dictionary<string, object> defaultValues = new Dictionary<string, object>();
        /// <summary>
        /// Sent as the key parameter by createRowByDB; no method in this class assigns it.
        /// </summary>
        protected string primaryKey;

        public abstract PageComponentEnum getComponent();

        protected abstract frmEditBase getForm();

        protected abstract frmEditBase getCreateForm();

        protected abstract object createRow();


        public virtual bool enabled()
        {
            return true;
        }

        public virtual void execute()
        {
            this.createForm();
        }

        /// <summary>
        /// IsDialog is set on the instance rather than passed along, so the choice stays in force
        /// for later calls on this service.
        /// </summary>
        public void execute(bool isDialog)
        {
            IsDialog = isDialog;
            this.execute();
        }

        public bool IsDialog
        {
            get
            {
                return _IsDialog;
            }
            set
            {
                _IsDialog = value;
            }
        }

        /// <summary>
        /// Any editMode other than Insert or Update leaves the endpoint as an empty string.
        /// </summary>
        protected virtual string getSaveApi()
        {
            string api = "";
            if (editMode == EditMode.Insert)
            {
                api = ValteZo.Http.Api.FormInsert;
            }
            else if (editMode == EditMode.Update)
            {
                api = ValteZo.Http.Api.FormUpdate;
            }
            return api;
        }

        public void setDefaultValues(Dictionary<string, object> dr)
        {
            defaultValues = dr;
        }

        /// <summary>
        /// Returns true only when the form is modal and closes with OK. A non-modal form is docked
        /// into the MDI pane and false comes back at once, before the user has done anything.
        /// </summary>
        public virtual bool createForm()
        {
            editMode = EditMode.Insert;
            frmEditBase form = getCreateForm();
            form.setService(this);
            form.setRow(createRow());
            if (IsDialog)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            form.Show(CommonUtils.MdiDockPane);
            return false;
        }


        /// <summary>
        /// Same flow as createForm, but the starting row is built by the server from the source
        /// bill. A null row (nothing found, or an error already shown) stops the method before any
        /// form opens.
        /// </summary>
        public virtual bool pushDownForm(BillSource billSource)
        {
            object row = getRowByPushDownBill(billSource);
            if (row == null)
            {
                return false;
            }
            editMode = EditMode.Insert;
            frmEditBase form = getCreateForm();
            form.setService(this);
            form.setRow(row);
            if (IsDialog)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            form.Show(CommonUtils.MdiDockPane);
            return false;
        }

        /// <summary>
        /// Unlike pushDownForm, this hands the fetched row to the existing form from getForm
        /// instead of opening a new one. true means only that a row was fetched and passed to
        /// ImportRows.
        /// </summary>
        public virtual bool importByBillList(BillSource billSource)
        {
            object row = getRowByPushDownBill(billSource);
            if (row != null)
            {
                getForm().ImportRows(row);
                return true;
            }
            return false;
        }

        protected virtual object getRowByPushDownBill(BillSource billSource)
        {
            return this.getRowByPushDownBillByDB<object>(billSource);
        }


        /// <summary>
        /// Posts billSource to the push-down import endpoint along with the component type. A null
        /// response gives default(T); an unsuccessful one alerts the server message and then gives
        /// default(T). On an exception, the deepest of up to two wrapped exceptions supplies the
        /// alert text: A wrapping B wrapping C shows C, A wrapping only B shows B, and a bare A
        /// shows A. The other server calls here use the same unwrapping.
        /// </summary>
        public virtual T getRowByPushDownBillByDB<T>(BillSource billSource)
        {
            try
            {
                var resp = HttpUtils.Url(Api.FormImportByPushDownBill)
                .SetQueryParam("type", getComponent().ToString())
                .post<T>(billSource);
                if (resp == null)
                {
                    return default(T);
                }
                if (resp.isSuccess())
                {
                    return resp.data;
                }
                CommonUtils.alertMessage(resp.message);
                return default(T);

            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return default(T);
            }
        }

        /// <summary>
        /// Prepares a form the caller already created, in insert mode, without showing it.
        /// </summary>
        public virtual void createForm(frmEditBase form)
        {
            editMode = EditMode.Insert;
            form.setService(this);
            form.setRow(createRow());
        }

        public bool modifyForm(string primaryKey, bool isDialog)
        {
            this.IsDialog = isDialog;
            return modifyForm(primaryKey);
        }

        /// <summary>
        /// A null row ends with an error message. If the row carries an actionList whose View entry
        /// has permission false, the method returns false without a message and without changing
        /// editMode. Otherwise the form opens in Update mode, with the same modal and non-modal
        /// return rule as createForm.
        /// </summary>
        public virtual bool modifyForm(string primaryKey)
        {
            object row = getRow(primaryKey);
            if (row == null)
            {
                CommonUtils.errorMessage("未找到行对象！");
                return false;
            }
            //添加场景设计可界面操作限制，查看则只允许查看
            object actionList = CommonUtils.getObjectValue(row, "actionList");
            if (actionList != null)
            {
                var actions = actionList as List<ButtonStatus>;
                var actionButton = actions.Find(v => v.key == ButtonName.View);
                if (actionButton != null && !actionButton.permission)
                {
                    return false;
                }
            }
            editMode = EditMode.Update;
            frmEditBase form = getCreateForm();
            form.setService(this);
            form.setRow(row);
            if (IsDialog)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            form.Show(CommonUtils.MdiDockPane);
            return false;
        }

        /**
         * 提交审核单据类型接口, type 是业务类型枚举； primaryKey 为业务类型的主键
         * 
         * 
         * */
        public virtual bool confirm(string primaryKey)
        {
            // Loading is shown before the request and hidden on both the normal path and the
            // exception path. Validate runs on the form before the request here, while unConfirm,
            // close and unClose skip it.
            try
            {
                getForm().showLoading();
                getForm().Validate();
                var resp = HttpUtils.Url(Api.FormConfirm)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .post<object>();
                getForm().hideLoading();
                // A null response yields false with no message, while an unsuccessful one alerts
                // the server message.
                if (resp == null)
                {
                    return false;
                }
                if (resp.isSuccess())
                {
                    return true;
                }
                CommonUtils.alertMessage(resp.message);
                return false;
            }
            catch (Exception e)
            {
                getForm().hideLoading();
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return false;

            }
        }

        /**
     * 提交弃审核单据类型接口, type 是业务类型枚举； primaryKey 为业务类型的主键
     * 
     * 
     * */
        public virtual bool unConfirm(string primaryKey)
        {
            try
            {
                getForm().showLoading();
                var resp = HttpUtils.Url(Api.FormUnConfirm)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .post<object>();
                getForm().hideLoading();
                if (resp == null)
                {
                    return false;
                }
                if (resp.isSuccess())
                {
                    return true;
                }
                CommonUtils.alertMessage(resp.message);
                return false;
            }
            catch (Exception e)
            {
                getForm().hideLoading();
                // The same unwrapping as the other calls, written as a null-conditional chain: the
                // first non-null of the inner-inner, inner and outer messages.
                CommonUtils.alertMessage(e.InnerException?.InnerException?.Message ?? e.InnerException?.Message ?? e.Message);
                return false;

            }

        }
        public virtual bool close(string primaryKey)
        {
            try
            {
                getForm().showLoading();
                getForm().Cursor = Cursors.WaitCursor;
                var resp = HttpUtils.Url(Api.FormClose)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .post<object>();
                getForm().hideLoading();
                getForm().Cursor = Cursors.Default;
                if (resp == null)
                {
                    return false;
                }
                if (resp.isSuccess())
                {
                    return true;
                }
                CommonUtils.alertMessage(resp.message);
                return false;
            }
            catch (Exception e)
            {
                getForm().hideLoading();
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return false;

            }

        }

        /**
     * 提交单据类型接口, type 是业务类型枚举； primaryKey 为业务类型的主键
     * 
     */
        public virtual bool unClose(string primaryKey)
        {
            try
            {
                getForm().showLoading();
                getForm().Cursor = Cursors.WaitCursor;
                var resp = HttpUtils.Url(Api.FormUnClose)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .post<object>();
                getForm().Cursor = Cursors.Default;
                getForm().hideLoading();

                if (resp == null)
                {
                    return false;
                }
                if (resp.isSuccess())
                {
                    return true;
                }
                CommonUtils.alertMessage(resp.message);
                return false;
            }
            catch (Exception e)
            {
                getForm().hideLoading();
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return false;
            }
        }


        /// <summary>
        /// Subclasses can override this to build the row another way; modifyForm and
        /// getReportPrintAction both depend on it.
        /// </summary>
        protected virtual object getRow(string primaryKey)
        {
            return this.getRowByDB<object>(primaryKey);
        }

        /// <summary>
        /// Fetches one record by key with a GET request. On success it returns resp.data; otherwise
        /// it returns default(T), after an alert when there is a message to show.
        /// </summary>
        public virtual T getRowByDB<T>(string primaryKey)
        {
            try
            {
                var resp = HttpUtils.Url(Api.FormGet)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .getResp<T>();
                if (resp == null)
                {
                    return default(T);
                }
                if (resp.isSuccess())
                {
                    return resp.data;
                }
                CommonUtils.alertMessage(resp.message);
                return default(T);
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return default(T);
            }

        }

        /// <summary>
        /// Asks the server for a new record of this component type, passing the primaryKey field as
        /// key. createForm does not call this; it uses the subclass's createRow.
        /// </summary>
        public virtual T createRowByDB<T>()
        {
            try
            {
                var resp = HttpUtils.Url(Api.FormCreate)
                    .SetQueryParam("type", getComponent().ToString())
                    .SetQueryParam("key", primaryKey)
                    .getResp<T>();
                if (resp == null)
                {
                    return default(T);
                }
                if (resp.isSuccess())
                {
                    return resp.data;
                }
                CommonUtils.alertMessage(resp.message);
                return default(T);
            }
            catch (Exception e)
            {
                if (e.InnerException?.InnerException != null)
                {
                    CommonUtils.alertMessage(e.InnerException.InnerException.Message);
                }
                else
                {
                    CommonUtils.alertMessage((e.InnerException ?? e).Message);
                }
                return default(T);
            }
        }

   /// <summary>
   /// Hook that save runs on the form's row before any request is sent; returning false cancels the
   /// save.
   /// </summary>
   protected virtual bool validData(object data)
        {
            return true;
        }

        /// <summary>
        /// The endpoint is read from editMode before posting, and only a successful response
        /// switches editMode to Update, so the next save on the same service goes to the update
        /// endpoint. The early validData exit hides loading itself because it sits outside the try.
        /// The finally block covers every path inside the try, including exceptions.
        /// </summary>
        public virtual bool save()
        {
            string api = this.getSaveApi();
            frmEditBase form = this.getForm();
            form.Validate();
            form.showLoading();
            var obj = form.getRow();
            if (!validData(obj))
            {
                form.hideLoading();
                return false;
            }
            try
            {
                var type = getComponent().ToString();
                var resp = Utils.HttpUtils.Url(api)
                    .SetQueryParam("type", type)
                    .post<object>(obj); //row
                if (resp.isSuccess())
                {
                    this.editMode = EditMode.Update;
                    return true;
                }
                form.alertMessage(resp.message);
            }
            catch (Exception e)
            {
                form.errorMessage((e.InnerException ?? e).Message);
            }
            finally
            {
                form.hideLoading();
            }
            return false;
        }

        //获取编辑页面布局结构
        public EditLayout getEditLayout()
        {
            // Fetches the layout for this component type and reports failures through the form
            // from getForm. Loading is hidden in the finally block on every path.
            var api = Api.FormEditLayout;
            frmEditBase form = this.getForm();
            try
            {
                var resp = Utils.HttpUtils.Url(api)
                    .SetQueryParam("type", getComponent().ToString())
                    .getResp<EditLayout>();
                if (resp.isSuccess())
                {
                    return resp.data;
                }
                form.alertMessage(resp.message);
            }
            catch (Exception e)
            {
                form.errorMessage((e.InnerException ?? e).Message);
            }
            finally
            {
                form.hideLoading();
            }
            return null;
        }


        /// <summary>
        /// Same request with no form involved: any unsuccessful response or exception quietly
        /// yields null.
        /// </summary>
        public EditLayout getEditLayoutData()
        {
            var api = Api.FormEditLayout;
            try
            {
                var resp = Utils.HttpUtils.Url(api)
                    .SetQueryParam("type", getComponent().ToString())
                    .getResp<EditLayout>();
                if (resp.isSuccess())
                {
                    return resp.data;
                }
                return null;
            }
            catch (Exception)
            {
            }
            return null;
        }


        protected void initSelectBox(dSelectBox selectBox,ListServiceBase list, string textField, string valueField)
        {
            
        }


        protected void initCombobox(ComboBox cmd, ListServiceBase list, string textField, string valueField)
        {
            
        }

        /// <summary>
        /// 按单据主键取打印数据（云打印）
        /// </summary>
        public  virtual BestReport getReportPrintAction(string key)
        {
            // Combines the layout from getEditLayoutData with the row from getRow; either may be
            // null if its request failed.
            return frmEditByBillBase.getReportPrintAction(getEditLayoutData(), getRow(key));
        }

    }


}
