/*
 * Base edit form that subclasses extend to view or edit one record. A subclass is handed an
 * EditServiceBase through setService and overrides getRow, setRow and ImportRows to exchange data;
 * these base versions return null or do nothing. updateButtonStatus applies a list of ButtonStatus
 * entries to up to two toolbars by matching each entry's key name to an item name.
 * getSavePermission and getPermission read one entry's permission flag, and generalBillNum asks
 * the server for a new bill number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;

namespace ValteZo.BaseForm
{
    public class frmEditBase : frmBase
    {
        /// <summary>
        /// Assigned only through setService and stays null until then; this class never reads it
        /// itself.
        /// </summary>
        protected EditServiceBase service;
        private IContainer components;

        public frmEditBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置service
        /// </summary>
        /// <param name="service">子类继承自EditService</param>
        public virtual void setService(EditServiceBase service)
        {
            this.service = service;
        }

        /// <summary>
        /// 获取Row接口
        /// </summary>
        /// <returns>获取子类编辑或者查看的对象</returns>
        public virtual Object getRow()
        {
            return null;
        }

        /// <summary>
        /// 设置子类显示的数据
        /// </summary>
        /// <param name="row">子类查看或者编辑的数据</param>
        public virtual void setRow(Object row)
        {

        }

        /// <summary>
        /// 子类头部导入数据需要实现的接口
        /// <para>子类需要在toolStripMain中添加一个导入的ToolStripButton，控件名应为"_import"</para>
        /// </summary>
        /// <param name="entityMain">子类头部实体</param>
        public virtual void ImportRows(Object entityMain)
        {

        }

        /// <summary>
        /// 调用生成单据编码接口
        /// </summary>
        /// <param name="billTable">单据表名</param>
        /// <param name="billTypeId">单据类型id</param>
        /// <returns>生成的单据号,失败返回null</returns>
        protected String generalBillNum(String billTable, String billTypeId)
        {
            String url = Api.genBillNum;
            try
            {
                // Both values travel as query parameters on a POST. A response that is not
                // successful falls through to return null with no message, while an exception
                // shows an error dialog before returning null.
                ResponseVO<String> vo = HttpUtils.Url(url)
                                    .SetQueryParam("billTable", billTable)
                                    .SetQueryParam("billTypeId", billTypeId)
                                    .post<String>();
                if (vo.isSuccess())
                {
                    return vo.data;
                }

            }
            catch (Exception)
            {
                CommonUtils.errorMessage("系统异常！");
            }
            return null;
        }

        /// <summary>
        /// 根据表单的状态更新按钮的状态，子类重写时（最好不要重写）需先调用父类的此方法
        /// </summary>
        /// <param name="toolStripMain">表单头部工具栏</param>
        /// <param name="toolStripButtons">表单操作工具栏，可能为null</param>
        /// <param name="actionList">按钮状态集合(对象可能为null)</param>
        protected virtual void updateButtonStatus(ToolStrip toolStripMain, ToolStrip toolStripButtons, List<ButtonStatus> actionList)
        {
            // A null list leaves every toolbar item unchanged.
            if (actionList != null)
            {
                foreach (ButtonStatus v in actionList)
                {
                    if (toolStripMain != null)
                    {
                        // Items are found by name equal to the enum key's ToString(); entries with
                        // no matching item are skipped without error.
                        if (toolStripMain.Items.ContainsKey(v.key.ToString()))
                        {
                            toolStripMain.Items[v.key.ToString()].Enabled = !v.disabled;
                            toolStripMain.Items[v.key.ToString()].Visible = v.visible;
                            //需重新设置enabled属性，因为visible会影响enabled
                            if (toolStripMain.Items[v.key.ToString()].Enabled)
                            {
                                // Permission is applied only when the item is still enabled, so an
                                // entry marked disabled stays disabled even with permission true.
                                // For example, disabled=false and permission=false ends with
                                // Enabled=false, while disabled=true ends with Enabled=false
                                // whatever the permission.
                                toolStripMain.Items[v.key.ToString()].Enabled = v.permission;
                            }
                        }
                    }

                    if (toolStripButtons != null)
                    {
                        if (toolStripButtons.Items.ContainsKey(v.key.ToString()))
                        {
                            toolStripButtons.Items[v.key.ToString()].Enabled = !v.disabled;
                            toolStripButtons.Items[v.key.ToString()].Visible = v.visible;
                            //需重新设置enabled属性，因为visible会影响enabled
                            if (toolStripButtons.Items[v.key.ToString()].Enabled)
                            {
                                toolStripButtons.Items[v.key.ToString()].Enabled = v.permission;
                            }
                        }
                    }
                }
                //设置审核按钮的状态
                if (toolStripMain.Items.ContainsKey("_" + ButtonName.Approl.ToString()))
                {
                    //审核按钮和反审核在同一个下来菜单里，没有反审核，那么也没有审核，反之亦然
                    var approlState = actionList.Find(v => v.key == ButtonName.Approl);
                    var unApprolState = actionList.Find(v => v.key == ButtonName.UnApprol);
                    // The dropdown is shown if either approve or unapprove is visible, and hidden
                    // when both entries are missing or hidden.
                    toolStripMain.Items["_" + ButtonName.Approl.ToString()].Visible = (approlState != null && approlState.visible) || (unApprolState != null && unApprolState.visible);
                }

                //设置下推按钮的状态
                if (toolStripMain.Items.ContainsKey("_" + ButtonName.PushDown.ToString()))
                {
                    var pushButtonState = actionList.Find(v => v.key == ButtonName.PushDown);
                    // With no PushDown entry in the list the push-down item is hidden.
                    toolStripMain.Items["_" + ButtonName.PushDown.ToString()].Visible = pushButtonState == null ? false : pushButtonState.visible;
                }
            }

        }

        /// <summary>
        /// 获取保存按钮的权限
        /// </summary>
        /// <param name="actionList">按钮状态集合</param>
        /// <returns>返回true，开启，false隐藏</returns>
        protected bool getSavePermission(List<ButtonStatus> actionList)
        {
            // A missing list, or a list without a Save entry, counts as allowed.
            if (actionList == null)
            {
                return true;
            }
            var findObj = actionList.Find(v => v.key == ButtonName.Save);
            if (findObj == null)
            {
                return true;
            }
            return findObj.permission;
        }

        /// <summary>
        /// Same lookup as getSavePermission but for any button name. For example, an entry with key
        /// Delete and permission false yields false, while a list with no Delete entry yields true.
        /// </summary>
        public bool getPermission(List<ButtonStatus> actionList, ButtonName name)
        {
            if (actionList == null)
            {
                return true;
            }
            var findObj = actionList.Find(v => v.key == name);
            if (findObj == null)
            {
                return true;
            }
            return findObj.permission;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "frmEditBase";
        }
    }
}
