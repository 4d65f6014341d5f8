/*
 * Builds the server endpoint URLs the client uses. Each one is a static readonly string made by
 * appending a fixed path to one base address read from configuration. The static initializer sets
 * all fields once, in the order written, the first time any member of Api is touched, and they
 * never change afterwards. Changing the setting while the program runs has no effect until
 * restart. The class only builds strings; it sends nothing itself.
 */
using System;

namespace ValteZo.Http
{
    /// <summary>
    /// Api has no instance state and no methods, so every use goes through its static fields, for
    /// example Api.FormList.
    /// </summary>
    public class Api
    {


        /// <summary>
        /// Every endpoint below is built from this base once, when the class is first used; the
        /// base is the BaseUrl setting of the program's config (App.config).
        /// </summary>
        public static readonly String BaseUrl = System.Configuration.ConfigurationManager.AppSettings["BaseUrl"];
        /// <summary>
        /// Static field initializers run top to bottom, so BaseUrl must stay above every endpoint;
        /// placed below them, each would read it as null. If the BaseUrl key is missing,
        /// AppSettings yields null and C# concatenation treats null as empty, so Login becomes just
        /// "/auth/login". Every path starts with "/": a base ending in /api gives …/api/auth/login,
        /// while a base ending in /api/ gives …/api//auth/login.
        /// </summary>
        public static readonly String Login = BaseUrl + "/auth/login";
        public static readonly String loginByDemo = BaseUrl + "/auth/loginByDemo";
        /// <summary>
        /// The field is LoginRequestTick but the path is loginByWeiXinRequestTick, so search by the
        /// path string when matching a server route.
        /// </summary>
        public static readonly String LoginRequestTick = BaseUrl + "/auth/loginByWeiXinRequestTick";
        public static readonly String loginByWinSSO = BaseUrl + "/auth/loginByWinSSO";  
        public static readonly String loginByCloudPrint = BaseUrl + "/auth/loginByCloudPrint";
        public static readonly String ModifyPassword = BaseUrl + "/auth/modifyPassword";
        public static readonly String ClientAuth = BaseUrl + "/auth/clientAuth";

        /// <summary>
        /// The catalog endpoints sit under /auth beside the login calls rather than under a segment
        /// of their own.
        /// </summary>
        public static readonly String GetAllCatalogs = BaseUrl + "/auth/getAllCatalogs";
        public static readonly String GetCatalogs = BaseUrl + "/auth/getCatalogs";
        public static readonly String ToggleCatalog = BaseUrl + "/auth/toggleCatalog";

        ///Form/list
        public static readonly String FormList = BaseUrl + "/Form/list";
        /// <summary>
        /// Several fields differ from their paths. FormSelectList requests listBySelect and
        /// FormEditLayout requests getEditLayout. FormListProfileColumns and FormEditProfileColumns
        /// request getListColumns and getEditColumns.
        /// </summary>
        public static readonly String FormSelectList = BaseUrl + "/Form/listBySelect";
        public static readonly String FormInsert = BaseUrl + "/Form/insert";
        public static readonly String FormUpdate = BaseUrl + "/Form/update";
        public static readonly String FormBatchUpdate = BaseUrl + "/Form/batchUpdate";
        public static readonly String FormBatchInsert = BaseUrl + "/Form/batchInsert";
        public static readonly String FormGet = BaseUrl + "/Form/get";
        public static readonly String FormCreate = BaseUrl + "/Form/create";
        public static readonly String FormImportByPushDownBill = BaseUrl + "/Form/importByPushDownBill";
        public static readonly String FormDelete = BaseUrl + "/Form/delete";
        public static readonly String FormConfirm = BaseUrl + "/Form/confirm";
        public static readonly String FormUnConfirm = BaseUrl + "/Form/unConfirm";
        public static readonly String FormClose = BaseUrl + "/Form/close";
        public static readonly String FormUnClose = BaseUrl + "/Form/unClose";
        public static readonly String FormEditLayout = BaseUrl + "/Form/getEditLayout";
        public static readonly String FormListConfig = BaseUrl + "/Form/getListConfig";
        public static readonly String FormListProfileColumns = BaseUrl + "/Form/getListColumns";
        public static readonly String FormEditProfileColumns = BaseUrl + "/Form/getEditColumns";
        /// <summary>
        /// The profile paths mix singular and plural, as in saveListColumnsProfile beside
        /// saveEditColumnProfile and deleteListColumnProfile. The server receives exactly these
        /// strings, so copy them character for character when adding a similar one.
        /// </summary>
        public static readonly String FormListSaveColumnsProfile = BaseUrl + "/Form/saveListColumnsProfile";
        public static readonly String FormListSaveFilterTagProfile = BaseUrl + "/Form/saveListFilterTagProfile";
        public static readonly String FormEditSaveColumnsProfile = BaseUrl + "/Form/saveEditColumnProfile";
        public static readonly String FormDeleteListColumnsProfile = BaseUrl + "/Form/deleteListColumnProfile";
        public static readonly String FormDeleteEditColumnsProfile = BaseUrl + "/Form/deleteEditColumnProfile";
        public static readonly String FormImportConfig = BaseUrl + "/Form/importConfig";
        public static readonly String FormImportData = BaseUrl + "/Form/importData";
        public static readonly String FormImportOfSourceData = BaseUrl + "/Form/importOfSourceData";

        /// <summary>
        /// Resource records and their versions; getVersion feeds ResourceVerList.
        /// </summary>
        public static readonly String ResourceList = BaseUrl + "/resource/list";
        public static readonly String ResourceInsert = BaseUrl + "/resource/insert";
        public static readonly String ResourceUpdate = BaseUrl + "/resource/update";
        public static readonly String ResourceDelete = BaseUrl + "/resource/delete";
        public static readonly String ResourceGet = BaseUrl + "/resource/get";
        public static readonly String ResourceVerList= BaseUrl + "/resource/getVersion";
        /// <summary>
        /// System-wide settings, permissions, bill numbering and period balancing.
        /// </summary>
        public static readonly String GetPermission = BaseUrl + "/System/getPermission";
        public static readonly String GetSystemInfo = BaseUrl + "/System/SystemInfo";
        /// <summary>
        /// GetSystemModule requests getSystemRolePermission; the field name does not describe the
        /// route it calls.
        /// </summary>
        public static readonly String GetSystemModule = BaseUrl + "/System/getSystemRolePermission";
        public static readonly String GetPageTypeById = BaseUrl + "/System/getPageTypeByBillTypeId";

        /// <summary>
        /// LoadSystemVariable and SaveSystemVariable are a read/write pair. loadUserVariable and
        /// saveUserVariable below mirror them for per-user values.
        /// </summary>
        public static readonly String LoadSystemVariable = BaseUrl + "/System/loadSystemVariable";
        public static readonly String SaveSystemVariable = BaseUrl + "/System/saveSystemVariable";

        /// <summary>
        /// Per-user settings and bill maintenance jobs such as cost and stock recalculation.
        /// </summary>
        public static readonly String loadUserVariable = BaseUrl + "/System/loadUserVariable";
        public static readonly String saveUserVariable = BaseUrl + "/System/saveUserVariable";
        public static readonly String getCurrentTransIdList = BaseUrl + "/System/getCurrentTransIdList";
        public static readonly String updateBillCost = BaseUrl + "/System/updateBillCost";
        public static readonly String updateWarehouseGoodsInv = BaseUrl + "/System/updateWarehouseGoodsInv";

        public static readonly String dataInit = BaseUrl + "/System/dataInit";
        public static readonly String genBillNum = BaseUrl + "/System/genBillNum";

        /// <summary>
        /// startBalaPeriodInv, getBalaPeriodInv and completedBalaPeriod share the BalaPeriod stem.
        /// Nothing in this class enforces an order among them, since each is only a string.
        /// </summary>
        public static readonly String startSystem = BaseUrl + "/System/startSystem";
        public static readonly String getBalaPeriodInv = BaseUrl + "/System/getBalaPeriodInv";
        public static readonly String startBalaPeriodInv = BaseUrl + "/System/startBalaPeriodInv";
        public static readonly String completedBalaPeriod = BaseUrl + "/System/completedBalaPeriod";


        /// <summary>
        /// The jxc endpoints here and below cover operations, profit, goods price and warehouse
        /// lookups, and customer queries.
        /// </summary>
        public static readonly String loadOperations = BaseUrl + "/jxc/loadOperations";
        public static readonly String getOperationProfit = BaseUrl + "/jxc/getOperationProfit";


        /// <summary>
        /// Role, user and department management; each follows the list/insert/update/delete
        /// pattern.
        /// </summary>
        public static readonly String RoleList = BaseUrl + "/role/list";
        public static readonly String RoleInsert = BaseUrl + "/role/insert";
        public static readonly String RoleUpdate = BaseUrl + "/role/update";
        public static readonly String RoleDelete = BaseUrl + "/role/delete";
        /// <summary>
        /// Role permissions are read and written through their own two paths, apart from the role
        /// record calls at RoleUpdate.
        /// </summary>
        public static readonly String RoleGetPermission = BaseUrl + "/role/getRolePermission";
        public static readonly String RoleUpdatePermission = BaseUrl + "/role/updateRolePermission";

        public static readonly String UserList = BaseUrl + "/user/list";
        /// <summary>
        /// UserManageList sends the path mangeList exactly as spelled. Renaming the field leaves
        /// the request unchanged, but editing the string changes the route requested.
        /// </summary>
        public static readonly String UserManageList = BaseUrl + "/user/mangeList";
        public static readonly String UserCatalogList = BaseUrl + "/user/userCatalogList";
        public static readonly String UserInsert = BaseUrl + "/user/insert";
        public static readonly String UserUpdate = BaseUrl + "/user/update";
        public static readonly String UserDelete = BaseUrl + "/user/delete";
        public static readonly String UserPermission = BaseUrl + "/user/permission";

        public static readonly String DeptList = BaseUrl + "/dept/list";
        public static readonly String DeptInsert = BaseUrl + "/dept/insert";
        public static readonly String DeptUpdate = BaseUrl + "/dept/update";
        public static readonly String DeptDelete = BaseUrl + "/dept/delete";

        /// <summary>
        /// Attachment and goods photo upload, URL lookup and deletion.
        /// </summary>
        public static readonly String uploadAttachment = BaseUrl + "/file/uploadAttachment";
        public static readonly String uploadGoodsPhoto = BaseUrl + "/file/uploadGoodsPhoto";
        public static readonly String getFileURL = BaseUrl + "/file/getURL";
        public static readonly String deleteAttachment = BaseUrl + "/file/deleteAttachment";
        public static readonly String deleteGoodsPhoto = BaseUrl + "/file/deleteGoodsPhoto";

        /// <summary>
        /// These jxc entries extend the group begun at loadOperations. Both blocks build on the
        /// same /jxc segment.
        /// </summary>
        public static readonly String goodsRelatePrice = BaseUrl + "/jxc/goodsRelatePrice";
        public static readonly String goodsRelateWch = BaseUrl + "/jxc/goodsRelateWch";
        /// <summary>
        /// The field is spelled cutomerQuery while its path is customerQuery, so callers must use
        /// the field name exactly as written.
        /// </summary>
        public static readonly String cutomerQuery = BaseUrl + "/jxc/customerQuery";
 
        public static readonly String getCustomerBala = BaseUrl + "/jxc/getCustomerBala";


        /// <summary>
        /// Registration of print services and the print task queue they poll.
        /// </summary>
        public static readonly String regPrintService = BaseUrl + "/Print/regPrintService";
        /// <summary>
        /// Each print service registration has a matching unregister path. Tasks are added and
        /// removed through separate paths, and getPrintTask reads the queue.
        /// </summary>
        public static readonly String unRegPrintService = BaseUrl + "/Print/unRegPrintService";
        public static readonly String getPrintServerList = BaseUrl + "/Print/getPrintServerList";
        public static readonly String getPrintTask = BaseUrl + "/Print/getPrintTask";
        public static readonly String addPrintTask = BaseUrl + "/Print/addPrintTask";
        public static readonly String removePrintTask = BaseUrl + "/Print/removePrintTask";
    }
}
