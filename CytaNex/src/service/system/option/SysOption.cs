/*
 * Holds the system options as typed fields mirrored from a list of name/value variables kept on
 * the server. load fetches the whole list, keeps it in variables, and parses each known name into
 * its field, using cBool for flags and cInt for integer options. getSystemVariableList goes the
 * other way: it turns the fields back into strings and adds every server variable this class does
 * not know, unchanged. save posts that list. A shared instance is created and loaded on the first
 * GetInstance call, and a successful save makes the saved object the shared one.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.service.system.option
{
    /// <summary>
    /// 系统选项：服务器上的系统变量（System/loadSystemVariable、saveSystemVariable），按变量名读写。
    /// 开关量存为 "1"/"0"，BillColumnTax 存为 "1"（不含税）/"2"（含税）。
    /// </summary>
    public class SysOption
    {
        /// <summary>
        /// Null until the first GetInstance call; after that, save can replace it.
        /// </summary>
        private static SysOption _instance;

        /// <summary>
        /// 服务器上的全部系统变量，保存时未在此类中的变量原样带回
        /// </summary>
        private List<SystemVariable> variables = new List<SystemVariable>();

        //单位信息
        public string COMPANY = "";
        public string TEL = "";
        public string FAX = "";
        public string ADDRESS = "";
        public string COMPANY_DESC = "";

        //小数位
        public string DF_NUM_UNIT_PRICE = "2";
        public string DF_NUM_QTY = "0";
        public string DF_NUM_AMOUNT = "2";
        /// <summary>
        /// Initial values hold only for objects that never load successfully, such as a
        /// GetDefaultOption copy. Flags and integers are read without a fallback, so a missing
        /// server variable gives whatever cBool or cInt returns for an empty string, not the value
        /// here.
        /// </summary>
        public bool NUMFMT_ZERO_DIGIT = true;

        public bool WAREHOUSEPERMISSION = false;
        public bool DEPTPERMISSION = false;
        public bool CUSTOMER_DATA_ACL = false;
        public bool STORYQUERY_DATA_ACL = false;

        public bool GOODS_QUICK_INPUT_QTY = false;
        public bool SHOW_GOODS_QUICK_ADD = true;
        public bool ALLOW_NEGATIVE_STORE = false;
        public bool FUN_GOODS_PHOTO = false;
        public bool MOVE_GOODS_VIEW_PHOTO = false;
        public bool START_ALERT = false;
        public bool PAGENAV = true;

        /// <summary>
        /// 限价控制方式 0-1
        /// </summary>
        public int LIMIT_CONTROL_TYPE = 0;
        /// <summary>
        /// 退货控制方式 0-2
        /// </summary>
        public int LIMIT_GOODS_BACK_TYPE = 0;
        /// <summary>
        /// 单据打印控制 0-2
        /// </summary>
        public int BILLPRINT_CONTROL = 0;
        /// <summary>
        /// 同种商品添加控制 0-2
        /// </summary>
        public int ADDSOMEGOODS = 0;
        /// <summary>
        /// 默认成本计价法：0 移动加权平均，1 先进先出，5 按月加权平均，4 固定成本
        /// </summary>
        public int DEF_COST_TYPE = 0;

        /// <summary>
        /// load passes this value as the fallback, so it survives when the server has no such
        /// variable.
        /// </summary>
        public string DATEFROMTO_DEFAULT = "本月";

        //单据列表
        public bool BillColumnTax = false;
        public bool BillColumnDiscount = false;

        /// <summary>
        /// 系统已启用（由启用系统写入，此处只读取，不随选项保存）
        /// </summary>
        public bool SYS_START = false;

        /// <summary>
        /// 当前的系统选项，第一次取时从服务器加载
        /// </summary>
        public static SysOption GetInstance()
        {
            // If load fails here, the instance keeps its initial values, and later calls return it
            // without trying to load again.
            if (_instance == null)
            {
                _instance = new SysOption();
                _instance.load();
            }
            return _instance;
        }

        /// <summary>
        /// 默认选项（未保存），其它系统变量沿用当前的
        /// </summary>
        public static SysOption GetDefaultOption()
        {
            SysOption option = new SysOption();
            // Copies the current list so that variables this class does not know survive when the
            // defaults are saved. GetInstance may load from the server first if nothing has been
            // loaded yet.
            option.variables = new List<SystemVariable>(GetInstance().variables);
            return option;
        }

        public void load()
        {
            try
            {
                // A failed response or an exception shows a message and returns early. That leaves
                // variables and every field exactly as they were.
                ResponseVO<List<SystemVariable>> vo = HttpUtils.Url(Api.LoadSystemVariable).post<List<SystemVariable>>();
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // A null list is treated as empty, so every option falls back to its default or to
                // the parse of an empty string.
                variables = vo.data ?? new List<SystemVariable>();
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
                return;
            }
            COMPANY = get("COMPANY");
            TEL = get("TEL");
            FAX = get("FAX");
            ADDRESS = get("ADDRESS");
            COMPANY_DESC = get("COMPANY_DESC");

            // Only the three decimal place fields and DATEFROMTO_DEFAULT pass their current value
            // as the fallback. A missing COMPANY, TEL, FAX, ADDRESS or COMPANY_DESC becomes an
            // empty string.
            DF_NUM_UNIT_PRICE = get("DF_NUM_UNIT_PRICE", DF_NUM_UNIT_PRICE);
            DF_NUM_QTY = get("DF_NUM_QTY", DF_NUM_QTY);
            DF_NUM_AMOUNT = get("DF_NUM_AMOUNT", DF_NUM_AMOUNT);
            NUMFMT_ZERO_DIGIT = CommonUtils.cBool(get("NUMFMT_ZERO_DIGIT"));

            WAREHOUSEPERMISSION = CommonUtils.cBool(get("WAREHOUSEPERMISSION"));
            DEPTPERMISSION = CommonUtils.cBool(get("DEPTPERMISSION"));
            CUSTOMER_DATA_ACL = CommonUtils.cBool(get("CUSTOMER_DATA_ACL"));
            STORYQUERY_DATA_ACL = CommonUtils.cBool(get("STORYQUERY_DATA_ACL"));
            GOODS_QUICK_INPUT_QTY = CommonUtils.cBool(get("GOODS_QUICK_INPUT_QTY"));
            SHOW_GOODS_QUICK_ADD = CommonUtils.cBool(get("SHOW_GOODS_QUICK_ADD"));
            ALLOW_NEGATIVE_STORE = CommonUtils.cBool(get("ALLOW_NEGATIVE_STORE"));
            FUN_GOODS_PHOTO = CommonUtils.cBool(get("FUN_GOODS_PHOTO"));
            MOVE_GOODS_VIEW_PHOTO = CommonUtils.cBool(get("MOVE_GOODS_VIEW_PHOTO"));
            START_ALERT = CommonUtils.cBool(get("START_ALERT"));
            PAGENAV = CommonUtils.cBool(get("PAGENAV"));

            LIMIT_CONTROL_TYPE = CommonUtils.cInt(get("LIMIT_CONTROL_TYPE"));
            LIMIT_GOODS_BACK_TYPE = CommonUtils.cInt(get("LIMIT_GOODS_BACK_TYPE"));
            BILLPRINT_CONTROL = CommonUtils.cInt(get("BILLPRINT_CONTROL"));
            ADDSOMEGOODS = CommonUtils.cInt(get("ADDSOMEGOODS"));
            DEF_COST_TYPE = CommonUtils.cInt(get("DEF_COST_TYPE"));
            DATEFROMTO_DEFAULT = get("DATEFROMTO_DEFAULT", DATEFROMTO_DEFAULT);

            // True only for exactly "2". A value of "1", any other value or a missing variable
            // gives false, which matches the "2"/"1" written back by getSystemVariableList.
            BillColumnTax = "2".Equals(get("BillColumnTax"));
            BillColumnDiscount = CommonUtils.cBool(get("BillColumnDiscount"));

            // SYS_START is read but never written: it is not among the known names in
            // getSystemVariableList. The server's SYS_START variable therefore passes through
            // unchanged from variables.
            SYS_START = CommonUtils.cBool(get("SYS_START"));
        }

        /// <summary>
        /// 保存到服务器，成功后此对象即为当前选项
        /// </summary>
        public bool save()
        {
            // Exceptions from the post are not caught here and reach the caller.
            ResponseVO<List<SystemVariable>> vo = HttpUtils.Url(Api.SaveSystemVariable).post<List<SystemVariable>>(getSystemVariableList());
            if (!vo.isSuccess())
            {
                CommonUtils.alertMessage(vo.message);
                return false;
            }
            // When the server returns no list, the old one is kept. This only affects names this
            // class does not know, because known names are always taken from the fields.
            if (vo.data != null)
            {
                variables = vo.data;
            }
            // From here on, GetInstance returns this object, even if it was made by
            // GetDefaultOption.
            _instance = this;
            return true;
        }

        /// <summary>
        /// 全部系统变量，选项的值为此对象中的值
        /// </summary>
        public List<SystemVariable> getSystemVariableList()
        {
            // Flags become "1" or "0" and integers become their decimal strings.
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "COMPANY", COMPANY },
                { "TEL", TEL },
                { "FAX", FAX },
                { "ADDRESS", ADDRESS },
                { "COMPANY_DESC", COMPANY_DESC },
                { "DF_NUM_UNIT_PRICE", DF_NUM_UNIT_PRICE },
                { "DF_NUM_QTY", DF_NUM_QTY },
                { "DF_NUM_AMOUNT", DF_NUM_AMOUNT },
                { "NUMFMT_ZERO_DIGIT", flag(NUMFMT_ZERO_DIGIT) },
                { "WAREHOUSEPERMISSION", flag(WAREHOUSEPERMISSION) },
                { "DEPTPERMISSION", flag(DEPTPERMISSION) },
                { "CUSTOMER_DATA_ACL", flag(CUSTOMER_DATA_ACL) },
                { "STORYQUERY_DATA_ACL", flag(STORYQUERY_DATA_ACL) },
                { "GOODS_QUICK_INPUT_QTY", flag(GOODS_QUICK_INPUT_QTY) },
                { "SHOW_GOODS_QUICK_ADD", flag(SHOW_GOODS_QUICK_ADD) },
                { "ALLOW_NEGATIVE_STORE", flag(ALLOW_NEGATIVE_STORE) },
                { "FUN_GOODS_PHOTO", flag(FUN_GOODS_PHOTO) },
                { "MOVE_GOODS_VIEW_PHOTO", flag(MOVE_GOODS_VIEW_PHOTO) },
                { "START_ALERT", flag(START_ALERT) },
                { "PAGENAV", flag(PAGENAV) },
                { "LIMIT_CONTROL_TYPE", LIMIT_CONTROL_TYPE.ToString() },
                { "LIMIT_GOODS_BACK_TYPE", LIMIT_GOODS_BACK_TYPE.ToString() },
                { "BILLPRINT_CONTROL", BILLPRINT_CONTROL.ToString() },
                { "ADDSOMEGOODS", ADDSOMEGOODS.ToString() },
                { "DEF_COST_TYPE", DEF_COST_TYPE.ToString() },
                { "DATEFROMTO_DEFAULT", DATEFROMTO_DEFAULT },
                { "BillColumnTax", BillColumnTax ? "2" : "1" },
                { "BillColumnDiscount", flag(BillColumnDiscount) }
            };
            List<SystemVariable> list = new List<SystemVariable>();
            // Variables this class does not know are copied first, in server order, then the known
            // names are added from the dictionary. A known name on the server is skipped here, so
            // each known name appears once. For example, a server list of [COMPANY, X] gives X
            // followed by COMPANY, TEL and the rest.
            foreach (SystemVariable v in variables)
            {
                if (!values.ContainsKey(v.variableName))
                {
                    list.Add(new SystemVariable { variableName = v.variableName, variableValue = v.variableValue });
                }
            }
            foreach (var kv in values)
            {
                list.Add(new SystemVariable { variableName = kv.Key, variableValue = kv.Value });
            }
            return list;
        }

        private string get(string name, string def = "")
        {
            // The match on variableName is exact and case-sensitive, and the first match wins if a
            // name repeats. A missing variable or a null value returns def.
            SystemVariable v = variables.Find(i => name.Equals(i.variableName));
            return v == null || v.variableValue == null ? def : v.variableValue;
        }

        private static string flag(bool b)
        {
            return b ? "1" : "0";
        }
    }
}
