/*
 * Holds process-wide login state in static fields that any code can read and replace: the user,
 * print users per catalog, main form, menu router, system variables and navigation modules.
 * getVaiable looks a variable up by name in the shared list. It returns an empty string when the
 * list is null or has no match. getCompany and updateSystemVariable are built on it. The latter
 * copies decimal-place and zero-padding settings into CommonUtils, then rebuilds data formats.
 */
using ValteZo.Entity;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Common
{
    /// <summary>
    /// 当前登录的全局信息：用户、主窗口、菜单路由、系统参数和导航模块。
    /// </summary>
    public static class SysGlobal
    {
        /// <summary>
        /// 当前登录用户（含令牌）
        /// </summary>
        public static UserInfo User;

        /// <summary>
        /// 云打印各账套的登录用户，键为账套ID
        /// </summary>
        public static Dictionary<String, UserInfo> PrintUsers = new Dictionary<string, UserInfo>();

        public static Form mainForm;

        public static IMenuAction menuAction;

        /// <summary>
        /// 登录日期（服务器日期）
        /// </summary>
        public static DateTime loginTime = DateTime.Now;

        public static List<SystemVariable> variables = new List<SystemVariable>();

        public static List<NavModule> navModules;

        public static String ImageUrl;

        public static ExpirtAlert expirtAlert;

        public static short status;

        /// <summary>
        /// 按名称取系统参数值，没有则为空串
        /// </summary>
        public static string getVaiable(string name)
        {
            // Matching calls name.Equals, so name must not be null when the list has entries. The
            // comparison is case-sensitive, and the first match wins when names repeat.
            SystemVariable obj = variables == null ? null : variables.Find(v => name.Equals(v.variableName));
            if (obj != null)
            {
                return obj.variableValue;
            }
            return string.Empty;
        }

        /// <summary>
        /// 单位信息（系统参数中的公司名称、电话、传真、地址、介绍）
        /// </summary>
        public static CompanyInfo getCompany()
        {
            CompanyInfo company = new CompanyInfo();
            company.Company = getVaiable("COMPANY");
            company.Tel = getVaiable("TEL");
            company.Fax = getVaiable("FAX");
            company.Address = getVaiable("ADDRESS");
            company.CompanyDesc = getVaiable("COMPANY_DESC");
            return company;
        }

        /// <summary>
        /// 把系统参数中的小数位数和补0设置应用到 CommonUtils，并重建数据格式
        /// </summary>
        public static void updateSystemVariable()
        {
            string value = getVaiable("DF_NUM_UNIT_PRICE");
            // Each setting is applied only when present and non-empty. Otherwise the current
            // CommonUtils value is kept.
            if (!String.IsNullOrEmpty(value)) CommonUtils.DP_UnitPrice = CommonUtils.cInt(value);
            value = getVaiable("DF_NUM_QTY");
            if (!String.IsNullOrEmpty(value)) CommonUtils.DP_Qty = CommonUtils.cInt(value);
            value = getVaiable("DF_NUM_AMOUNT");
            if (!String.IsNullOrEmpty(value)) CommonUtils.DP_Amount = CommonUtils.cInt(value);
            value = getVaiable("NUMFMT_ZERO_DIGIT");
            if (!String.IsNullOrEmpty(value)) CommonUtils.NumFmt_Zero_digit = CommonUtils.cBool(value);
            // Runs last so the rebuilt formats use the values just copied.
            DataFormat.Reset();
        }
    }
}
