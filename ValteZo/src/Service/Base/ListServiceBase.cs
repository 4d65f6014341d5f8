/*
 * Base class for services that show record lists. Subclasses supply three list adapters and a
 * selection data source. The execute overloads filter or load through the main adapter, then show
 * its form either modally or as an MDI child docked in the main pane. selectDialog and the
 * selectListDialog overloads load an adapter's configuration, show its form modally, and return
 * the chosen row or rows only when the dialog ends with OK; otherwise they return null. A failed
 * filter or load shows no form.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using static ValteZo.BaseForm.frmListBase;

namespace ValteZo.Service.Base
{
    public abstract  class ListServiceBase : IServiceBase
    {

        public abstract IListAdpter getListAdpter();
        public abstract IListAdpter getSelectObjectAdpter();
        public abstract IListAdpter getSelectListAdpter();

        public abstract ISelectDataList getSelectDataList();

        protected abstract PageComponentEnum getPageComponentEnum();

        public bool enabled()
        {
            return true;
        }

        /// <summary>
        /// filter() decides the whole call: when it returns false, no form appears. Although the
        /// method is marked async, it contains no await, so it runs to completion synchronously.
        /// </summary>
        public async void execute(bool isDialog)
        {
            var adp = getListAdpter();
            if ( adp.filter())
            {
                if (isDialog)
                {
                    //是弹窗则阻塞刷新  
                    adp.getView().getForm().ShowDialog();
                }
                else
                {
                    var form = adp.getView().getForm();
                    form.MdiParent = SysGlobal.mainForm;
                    form.Show(CommonUtils.MdiDockPane);
                }
            }
        }

        /// <summary>
        /// Same flow as execute(bool), but returns true whether or not filter passed or a form was
        /// shown.
        /// </summary>
        public bool executeAnsy(bool isDialog)
        {
            var adp = getListAdpter();
            if (adp.filter())
            {
                if (isDialog)
                {
                    //是弹窗则阻塞刷新  
                    adp.getView().getForm().ShowDialog();
                }
                else
                {
                    var form = adp.getView().getForm();
                    form.MdiParent = SysGlobal.mainForm;
                    form.Show(CommonUtils.MdiDockPane);
                }
            }
            
            return true;
        }

        /// <summary>
        /// The parameterless call opens the list non-modally.
        /// </summary>
        public void execute()
        {
            this.execute(false);
        }

        /// <summary>
        /// Loads with the given filters instead of prompting through filter(), and opens the form
        /// non-modally whenever the load succeeds.
        /// </summary>
        public async void execute(List<FilterItemValue> filters,string filterString)
        {
            var adp = getListAdpter();
            if (adp.loadByFilter(filters, filterString))
            {
                var form = adp.getView().getForm();
                form.MdiParent = SysGlobal.mainForm;
                form.Show(CommonUtils.MdiDockPane);
            }
        }

        /// <summary>
        /// The modal branch maximizes the form before showing it.
        /// </summary>
        public async void execute(List<FilterItemValue> filters, string filterString,bool isDialog)
        {
            var adp = getListAdpter();
            if (adp.loadByFilter(filters, filterString))
            {
                if (isDialog)
                {
                    var form = adp.getView().getForm();
                    form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    form.ShowDialog();
                }
                else
                {
                    var form = adp.getView().getForm();
                    form.MdiParent = SysGlobal.mainForm;
                    form.Show(CommonUtils.MdiDockPane);
                }
            }
        }

        /// <summary>
        /// loadConfig is awaited before the form is shown; if it returns false, null comes back and
        /// nothing is displayed.
        /// </summary>
        public async Task<JObject> selectDialog()
        {

            var adp = getSelectObjectAdpter();
            if (await adp.loadConfig())
            {
                if (adp.getView().getForm().ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return adp.getSelectData();
                }
                return null;
            }

            return null;
        }

        public async Task<List<object>> selectListDialog()
        {

            var adp = getSelectListAdpter();
            if (await adp.loadConfig())
            {
                if (adp.getView().getForm().ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return adp.getSelectList();
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// DefaultWhere is set before loadConfig so the preset conditions are in place when the
        /// adapter loads. This overload requires the select-list adapter to be a CommonListAdpter.
        /// </summary>
        public async Task<List<object>> selectListDialog(Dictionary<string, object> filters)
        {

            var adp = getSelectListAdpter() as Common.CommonListAdpter;
            adp.DefaultWhere = filters;
            if (await adp.loadConfig())
            {
                var form = adp.getView().getForm();
                form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return adp.getSelectList();
                }
                return null;
            }

            return null;
        }


    }

}
