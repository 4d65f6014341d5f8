/*
 * Runs one cloud print task. First it loads the account-set data for the task's catalogId into
 * static globals, fetching it from the server only the first time and serving it from a static
 * per-catalog cache after that. Next it asks the server to remove the task. If the removal
 * succeeds, it prints the task's template with the report action chosen from the task's page type
 * and key. Failures are written to the log of the form passed in. A failed removal response shows
 * an alert instead. Because the globals are static, each call to print replaces the shared state
 * set by the previous task.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Base;
using ValteZo.Service.Print;
using ValteZo.Utils;
using CytaNex;
using CytaNex.entity.System;
using CytaNex.menus;
using CytaNex.service;
using System;
using System.Collections.Generic;

namespace ValteZo.Utils
{
    public class CloudPrint
    {
        PrintTask task;
        CytaNex.print.frmMain form;
        EditServiceBase editService;
        /// <summary>
        /// Entries are added only after a successful fetch, so a failed fetch is retried by the
        /// next task for that catalog. This class never removes entries.
        /// </summary>
        public static Dictionary<String, SystemGlobal> PrintSysVar = new Dictionary<string, SystemGlobal>();//临时缓存云打印账套信息

        /// <summary>
        /// editService is not set here. It stays null until getReportPrintAction assigns it.
        /// </summary>
        public CloudPrint(PrintTask _task, CytaNex.print.frmMain frm)
        {
            this.task = _task;
            this.form = frm;
        }
        public void print()
        {
            // This lookup sits outside the try block, so a catalogId missing from PrintUsers
            // throws out of print rather than being logged.
            SysGlobal.User = SysGlobal.PrintUsers[task.catalogId];
            if (PrintSysVar.ContainsKey(task.catalogId))//临时缓存云打印账套信息
            {
                SystemGlobal global = PrintSysVar[task.catalogId];
                MainService.permission = global.systemInfo.permission;
                MainService.systemGlobal = global;
                SysGlobal.loginTime = global.date;
                SysGlobal.variables = global.variables;
                SysGlobal.navModules = global.systemInfo.navModules;
                SysGlobal.ImageUrl = global.systemInfo.imageUrl;
                SysGlobal.expirtAlert = global.systemInfo.expirtAlert;
                SysGlobal.status = global.systemInfo.status;
                SysGlobal.updateSystemVariable();
            }
            else
            {
                ResponseVO<SystemGlobal> vo = HttpUtils.Url(Api.GetSystemInfo).post<SystemGlobal>();
                if (vo.isSuccess())
                {

                    //采用System.ThreadStaticAttribute、System.LocalDataStoreSlot或LocalStorage(太繁琐)控制不同线程不能共享数据会导致其他模块缺少数据，exp:GlobalDataAccess.execSqlSingleResult(sql);
                    SystemGlobal global = vo.data;
                    MainService.permission = global.systemInfo.permission;
                    MainService.systemGlobal = global;
                    SysGlobal.loginTime = global.date;
                    SysGlobal.variables = global.variables;
                    SysGlobal.navModules = global.systemInfo.navModules;
                    SysGlobal.ImageUrl = global.systemInfo.imageUrl;
                    SysGlobal.expirtAlert = global.systemInfo.expirtAlert;
                    SysGlobal.status = global.systemInfo.status;
                    SysGlobal.updateSystemVariable();
                    // ContainsKey was checked above, so this Add cannot hit a duplicate key.
                    PrintSysVar.Add(task.catalogId, global);
                }
                else
                {
                    // Returning here means the remove request is never sent, so the task is not
                    // removed from the server by this call.
                    form.writeLog("获取账套信息失败：" + vo.message);
                    return;
                }
            }
            String printTaskApi = Api.removePrintTask;
            try
            {
                // The task is removed before printing. A later print failure therefore leaves it
                // already removed.
                ResponseVO<PrintTask> taskVO = HttpUtils.Url(printTaskApi).SetQueryParam("serverId", task.serverId)
                    .SetQueryParam("taskId", task.id).post<PrintTask>();
                if (taskVO.isSuccess())
                {
                    // This call also assigns editService, which the next statement reads. The two
                    // must stay in this order.
                    IBestReportAction report = getReportPrintAction();
                    if (report != null)
                        new BillPrintService(
                            editService.getComponent(), report).PrintByCloud(task.templeteId,
                            task.printerName, false);

                    else
                        form.writeLog("未实现云打印,相关模块：" + task.description);
                }
                else
                    CommonUtils.alertMessage(taskVO.message);

            }
            catch (Exception e)
            {
                // The catch covers the remove request, the report lookup and the printing. Any
                // failure in them gets this same login-failure text.
                form.writeLog("登录失败，系统异常！" + e.Message);
            }
        }
        /// <summary>
        /// Picks the report action by task.key and keeps the bill's edit service, whose component
        /// the templates are stored under; a non-ListServiceBase service throws, which print catches.
        /// </summary>
        BestReport getReportPrintAction()
        {
            // Enum.Parse throws if pageType does not name a PageComponentEnum member.
            editService = (ComponentUtils.getUtils().getService((PageComponentEnum)Enum.Parse(typeof(PageComponentEnum),
                task.pageType)) as ListServiceBase ).getListAdpter().editService;
            return editService.getReportPrintAction(task.key);
        }
    }
}
