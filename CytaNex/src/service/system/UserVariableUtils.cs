/*
 * Keeps the current user's stored variables (department, warehouse, clearing type and account) as
 * one lazily loaded, shared instance. load posts to the user-variable API, picks out the known
 * entries by name, and then looks up the warehouse's display name through the warehouse list
 * service.
 */
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.service.warehouse;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace CytaNex.service.system
{
    /// <summary>
    /// 用户变量工具
    /// </summary>
    public class UserVariableUtils
    {
        public string deptId;
        public string warehouseId;
        public string warehouseName;
        public string clearingTypeId;
        public string clearingAccountId;
        public List<UserVariable> data;
        private static UserVariableUtils _instance;
        /// <summary>
        /// Fills the fields in place and returns this on success; on an API failure or exception it
        /// shows a message and returns null, leaving the fields as they were.
        /// </summary>
        public UserVariableUtils load()
        {
            try
            {
                ResponseVO<List<UserVariable>> vo = HttpUtils.Url(Api.loadUserVariable).post<List<UserVariable>>(new { });
                if (vo.isSuccess())
                {
                    List<UserVariable> list = vo.data;
                    deptId = getVariable(list, UserVariable.dept_id);
                    warehouseId = getVariable(list, UserVariable.warehouse_id);
                    clearingTypeId = getVariable(list, UserVariable.clearing_type_id);
                    clearingAccountId = getVariable(list, UserVariable.clearing_account_id);
                    // The warehouse list is queried only when a warehouse id is stored, filtered
                    // on that id; if several rows match, the last one sets warehouseName.
                    if(!string.IsNullOrEmpty(warehouseId))
                    {
                        WarehouseListService service = new WarehouseListService();
                        ISelectDataList sDataList = service.getSelectDataList();
                        sDataList.DefaultWhere["warehouseId"] = warehouseId;
                        List<JObject> list2 = sDataList.loadData();
                        foreach(var v in list2)
                        {
                            if(v["warehouseId"].ToString().Equals(warehouseId))
                            {
                                warehouseName = v["warehouseName"].ToString();
                            }
                        }
                    }
                    
                    // data keeps the whole list, so variables other than the four named ones can
                    // still be read from it.
                    data = list;
                    return this;
                }
                else
                {
                    CommonUtils.alertMessage(vo.message);
                    return null;
                }
            }
            catch (Exception err)
            {
                CommonUtils.errorMessage(err.Message);
                return null;
            }
        }
        /// <summary>
        /// 获取单例对象
        /// </summary>
        /// <returns></returns>
        public static UserVariableUtils GetInstance()
        {
            // Created and loaded on the first call only; the instance is cached even when load
            // returns null, so later calls reuse it with empty fields and do not query again.
            if(_instance == null)
            {
                _instance = new UserVariableUtils();
                _instance.load();
            }
            return _instance;
        }
        /// <summary>
        /// 获取变量值
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string getVariable(List<UserVariable> list,string name)
        {
            // Takes the first entry whose name matches; a missing name yields "" rather than null,
            // so callers can test with string.IsNullOrEmpty.
            UserVariable uv = list.Find(v =>v.name.Equals(name));
            if (uv == null) return "";
            return uv.value;
        }
    }
}
