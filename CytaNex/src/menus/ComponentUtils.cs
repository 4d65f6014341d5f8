/*
 * Maps page components to service classes and builds service objects for them by reflection. One
 * shared instance, made on first request, fills a fixed route table in its constructor, tying each
 * PageComponentEnum value to a ServiceItem that holds a service type, a category and sometimes a
 * bill-type id. getService looks a component up in that table, creates an instance with
 * Activator.CreateInstance and records it per component, so a caller passing newInstance false can
 * reuse the last one. getListService turns a bill-type id into a component using a map fetched
 * once from the server and cached in dr, then hands off to getService.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.service;
using CytaNex.service.accountrans;
using CytaNex.service.arapDetail;
using CytaNex.service.arapDetail.initAp;
using CytaNex.service.arapDetail.initAr;
using CytaNex.service.arapDetail.initYf;
using CytaNex.service.arapDetail.initYs;
using CytaNex.service.arapDetail.otherYf;
using CytaNex.service.arapDetail.otherYs;
using CytaNex.service.arayverify;
using CytaNex.service.assemble.assemble;
using CytaNex.service.assemble.disassembly;
using CytaNex.service.attachment;
using CytaNex.service.billtype;
using CytaNex.service.billtype.otherstock;
using CytaNex.service.billtype.rpbill;
using CytaNex.service.customer;
using CytaNex.service.customerGroup;
using CytaNex.service.dept;
using CytaNex.service.employee;
using CytaNex.service.goods;
using CytaNex.service.goodsGroup;
using CytaNex.service.goodsInit;
using CytaNex.service.goodsUnit;
using CytaNex.service.jd.delivery;
using CytaNex.service.jd.install;
using CytaNex.service.jd.maintain;
using CytaNex.service.jd.maintainItem;
using CytaNex.service.master.brand;
using CytaNex.service.master.clearingAccount;
using CytaNex.service.master.clearingAccountInit;
using CytaNex.service.master.clearingType;
using CytaNex.service.master.deliveryType;
using CytaNex.service.master.incexpType;
using CytaNex.service.master.invoiceType;
using CytaNex.service.master.paymentExpiry;
using CytaNex.service.master.region;
using CytaNex.service.rpbillmaster.payment;
using CytaNex.service.rpbillmaster.receive;
using CytaNex.service.rpbillother.paymentother;
using CytaNex.service.rpbillother.receiveother;
using CytaNex.service.stocktake;
using CytaNex.service.supplier;
using CytaNex.service.system.users;
using CytaNex.service.trans.costadjust;
using CytaNex.service.trans.inv;
using CytaNex.service.trans.ly;
using CytaNex.service.trans.other;
using CytaNex.service.trans.purchase;
using CytaNex.service.trans.sales;
using CytaNex.service.transassetemp;
using CytaNex.service.transinvoice.purchase;
using CytaNex.service.transorder.purchase;
using CytaNex.service.transorder.sales;
using CytaNex.service.transpricesheet.purchase;
using CytaNex.service.transpricesheet.sales;
using CytaNex.service.transwareh;
using CytaNex.service.warehouse;
using CytaNex.servicerep.cw;
using CytaNex.servicerep.cw.arapfund;
using CytaNex.servicerep.inv;
using CytaNex.servicerep.invoice;
using CytaNex.servicerep.order.purchase;
using CytaNex.servicerep.order.sales;
using CytaNex.servicerep.trans.profit;
using CytaNex.servicerep.trans.purchase;
using CytaNex.servicerep.trans.sales;
using CytaNex.servicerep.trans.transbill;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CytaNex.menus
{
    public class ComponentUtils: IMenuAction
    {

        /// <summary>
        /// Shared instance handed out by getUtils; null until the first call.
        /// </summary>
        private static ComponentUtils _utils;
        /// <summary>
        /// Bill-type id to component map fetched by getListService. It stays null until a fetch
        /// succeeds and is not refreshed once set, so later server-side changes are not seen.
        /// </summary>
        private Dictionary<string, PageComponentEnum> dr;
        /// <summary>
        /// Private so the only way to get an instance is getUtils. The route table is filled here,
        /// so every route exists before any lookup runs.
        /// </summary>
        private ComponentUtils() {
            initRouter();
        }
        /// <summary>
        /// The first call builds the instance and, through the constructor, the whole route table.
        /// Every later call returns that same object, so the instance cache and dr are shared by
        /// all callers.
        /// </summary>
        public static ComponentUtils getUtils() {
            if (_utils == null)
            {
                _utils = new ComponentUtils();
            }
            return _utils;
        }
        /// <summary>
        /// Category stored with each route. The lookups shown here set it but never read it, so it
        /// does not change how a service is created.
        /// </summary>
        public enum ServiceTypeEnum
        {
            System,List,Edit
        }
        /// <summary>
        /// One route entry. The factories fix the category. The List and Edit overloads that take
        /// no id store an empty string as billTypeId.
        /// </summary>
        public class ServiceItem
        {
            /// <summary>
            /// Unlike the list and edit factories, this one never sets billTypeId, so system routes
            /// carry null there rather than an empty string.
            /// </summary>
            public static ServiceItem systemItem(Type serviceType)
            {
                return new ServiceItem
                {
                    serviceType = serviceType,
                    type = ServiceTypeEnum.System
                };
            }

            public static ServiceItem listItem(Type serviceType)
            {
                return new ServiceItem
                {
                    serviceType = serviceType,
                    type = ServiceTypeEnum.List,
                    billTypeId = ""
                };
            }

            /// <summary>
            /// Stores the id exactly as given. For example, the purchase-in list route is
            /// registered with "1001".
            /// </summary>
            public static ServiceItem listItem(Type serviceType,string billTypeId)
            {
                return new ServiceItem
                {
                    serviceType = serviceType,
                    type = ServiceTypeEnum.List,
                    billTypeId = billTypeId
                };
            }


            /// <summary>
            /// Same as listItem but tagged Edit. initRouter registers no Edit routes.
            /// </summary>
            public static ServiceItem editItem(Type serviceType, string billTypeId)
            {
                return new ServiceItem
                {
                    serviceType = serviceType,
                    type = ServiceTypeEnum.Edit,
                    billTypeId = billTypeId
                };
            }
            
            public static ServiceItem editItem(Type serviceType)
            {
                return new ServiceItem
                {
                    serviceType = serviceType,
                    type = ServiceTypeEnum.Edit,
                    billTypeId = ""
                };
            }

            /// <summary>
            /// Instantiated by getService(Type). It needs a public parameterless constructor or
            /// Activator.CreateInstance throws. If the created object does not implement
            /// IServiceBase, the as-cast yields null.
            /// </summary>
            public Type serviceType { get; set; }

            /// <summary>
            /// Carried with the route only. getListService resolves ids through the server map in
            /// dr, not through this value.
            /// </summary>
            public string billTypeId { get; set; }

            public ServiceTypeEnum type { get; set; }
        }
        /// <summary>
        /// Route table keyed by component. Dictionary.Add throws ArgumentException on a repeated
        /// key, so registering one component twice would make the constructor, and therefore
        /// getUtils, throw.
        /// </summary>
        private Dictionary<PageComponentEnum, ServiceItem> Services = new Dictionary<PageComponentEnum, ServiceItem>();
        /// <summary>
        /// Last instance created for each component. It is overwritten whenever getService creates
        /// a new one, whatever the newInstance flag.
        /// </summary>
        private Dictionary<PageComponentEnum, IServiceBase> ServiceInstinces = new Dictionary<PageComponentEnum, IServiceBase>();
        /// <summary>
        /// Replaced at the end of initRouter with a copy of the route values taken after all routes
        /// are added. Routes added to Services later would not appear in it.
        /// </summary>
        private List<ServiceItem> list = new List<ServiceItem>();
        /// <summary>
        /// Registration order only affects the order of the values copied into list. Lookups go by
        /// key.
        /// </summary>
        private void initRouter()
        {
            // System routes are created with a null bill-type id.
            Services.Add(PageComponentEnum.TESTTOOLSPAGE, ServiceItem.systemItem(typeof(TestToolsService)));
            Services.Add(PageComponentEnum.LOGINOUTPAGE, ServiceItem.systemItem(typeof(ExitService)));
            Services.Add(PageComponentEnum.RELOGINPAGE, ServiceItem.systemItem(typeof(ReLoginService)));
            Services.Add(PageComponentEnum.MODIFYPWDPAGE, ServiceItem.systemItem(typeof(ModifyPwd)));
            

            // Master-data and report list routes are registered without a bill-type id, so they
            // get an empty string.
            Services.Add(PageComponentEnum.DEPARTMENT, ServiceItem.listItem(typeof(DeptListService)));
            Services.Add(PageComponentEnum.WAREHOUSE, ServiceItem.listItem(typeof(WarehouseListService)));
            Services.Add(PageComponentEnum.EMPLOYEE, ServiceItem.listItem(typeof(EmployeeListService)));
            Services.Add(PageComponentEnum.CUSTOMER, ServiceItem.listItem(typeof(CustomerListService)));
            Services.Add(PageComponentEnum.CUSTOMERANDSUPPLIER, ServiceItem.listItem(typeof(CustomerAndSupplierListService)));
            Services.Add(PageComponentEnum.CUSTORANDSUPP, ServiceItem.listItem(typeof(CustomerOrSupplierListService)));
            Services.Add(PageComponentEnum.SUPPLIER, ServiceItem.listItem(typeof(SupplierListService)));
            Services.Add(PageComponentEnum.CUSTOMERGROUP, ServiceItem.listItem(typeof(CustomerGroupListService)));
            Services.Add(PageComponentEnum.GOODS, ServiceItem.listItem(typeof(GoodsListService)));
            Services.Add(PageComponentEnum.UNIT, ServiceItem.listItem(typeof(GoodsUnitListService)));
            Services.Add(PageComponentEnum.GOODSGROUP, ServiceItem.listItem(typeof(GoodsGroupListService)));
            Services.Add(PageComponentEnum.INV, ServiceItem.listItem(typeof(WarehouseInitinvListService)));
            // Only transaction, order, pricing and invoice lists get a bill-type id. Ids need not
            // be unique, because the table is keyed by component; WAREHMOVE and ASSETRMOVE both
            // carry "CKDB".
            Services.Add(PageComponentEnum.PURCHASEIN, ServiceItem.listItem(typeof(PurchaseInListService), "1001"));
            Services.Add(PageComponentEnum.PURCHASEBACK, ServiceItem.listItem(typeof(PurchaseBackListService), "1002"));
            Services.Add(PageComponentEnum.SALEOUT, ServiceItem.listItem(typeof(SalesOutListService), "1003"));
            Services.Add(PageComponentEnum.SALEBACK, ServiceItem.listItem(typeof(SalesBackListService), "1004"));
            Services.Add(PageComponentEnum.PURCHASEORDER, ServiceItem.listItem(typeof(PurchaseOrderListService), "2001"));
            Services.Add(PageComponentEnum.SALEORDER, ServiceItem.listItem(typeof(SalesOrderListService), "2002"));
            Services.Add(PageComponentEnum.WAREHMOVE, ServiceItem.listItem(typeof(WarehTransListService), "CKDB"));
            Services.Add(PageComponentEnum.ASSETRMOVE, ServiceItem.listItem(typeof(AssetempListService), "CKDB"));
            // Pricing and invoice ids are stored as strings like the others. Nothing here parses
            // them as numbers.
            Services.Add(PageComponentEnum.PURCHASEPRICING, ServiceItem.listItem(typeof(PurchasePriceSheetListService), "20023"));
            Services.Add(PageComponentEnum.SALEPRICING, ServiceItem.listItem(typeof(SalesPriceSheetListService), "20021"));
            Services.Add(PageComponentEnum.PURCHASEINOICE, ServiceItem.listItem(typeof(PurchaseInvoiceListService), "20024"));
            Services.Add(PageComponentEnum.SALEINOICE, ServiceItem.listItem(typeof(SalesInvoiceListService), "20022"));
            Services.Add(PageComponentEnum.COMPOSITION, ServiceItem.listItem(typeof(AssembleListService)));
            Services.Add(PageComponentEnum.DECOMPOSITION, ServiceItem.listItem(typeof(DisassemblyListService)));
            Services.Add(PageComponentEnum.INVENTORY, ServiceItem.listItem(typeof(StockTakeListService)));
            Services.Add(PageComponentEnum.RECEIPTMANAGEMENT, ServiceItem.listItem(typeof(ReceiveListService)));
            Services.Add(PageComponentEnum.PAYMENTMANAGEMENT, ServiceItem.listItem(typeof(PaymentListService)));
            Services.Add(PageComponentEnum.OTHERRECEIVE, ServiceItem.listItem(typeof(OtherReceiveListService)));
            Services.Add(PageComponentEnum.OTHERPAYMENT, ServiceItem.listItem(typeof(OtherPaymentListService)));
            Services.Add(PageComponentEnum.CLEARINGACCOUNT, ServiceItem.listItem(typeof(ClearingAccountListService)));
            Services.Add(PageComponentEnum.CLEARINGACCINIT, ServiceItem.listItem(typeof(ClearingAccountInitListService)));
            Services.Add(PageComponentEnum.INCEXPTYPERECEIVE, ServiceItem.listItem(typeof(IncexpTypeByReceiveListService)));
            Services.Add(PageComponentEnum.INCEXPTYPEPAYMENT, ServiceItem.listItem(typeof(IncexpTypeByPaymentListService)));
            Services.Add(PageComponentEnum.BRAND, ServiceItem.listItem(typeof(BrandListService)));
            Services.Add(PageComponentEnum.REGION, ServiceItem.listItem(typeof(RegionListService)));
            Services.Add(PageComponentEnum.INVOICETYPE, ServiceItem.listItem(typeof(InvoiceTypeListService)));
            Services.Add(PageComponentEnum.CLEARINGTYPE, ServiceItem.listItem(typeof(ClearingTypeListService)));
            Services.Add(PageComponentEnum.DELIVERYTYPE, ServiceItem.listItem(typeof(DeliveryTypeListService)));
            Services.Add(PageComponentEnum.BILLTYPE, ServiceItem.listItem(typeof(BillTypeListService)));
            Services.Add(PageComponentEnum.BILLTYPERECEIVE, ServiceItem.listItem(typeof(BillTypeListServiceByReceive)));
            Services.Add(PageComponentEnum.BILLTYPEPAYMENT, ServiceItem.listItem(typeof(BillTypeListServiceByPayment)));
            Services.Add(PageComponentEnum.BILLTYPEARAPVERIFY, ServiceItem.listItem(typeof(BillTypeListServiceByArayVerify)));
            Services.Add(PageComponentEnum.BILLTYPEOTHERINSTOCK, ServiceItem.listItem(typeof(BillTypeListServiceByOtherInStock)));
            Services.Add(PageComponentEnum.BILLTYPEOTHEROUTSTOCK, ServiceItem.listItem(typeof(BillTypeListServiceByOtherOutStock)));
            Services.Add(PageComponentEnum.BILLTYPETRANSFER, ServiceItem.listItem(typeof(BillTypeListServiceByTrans)));
            Services.Add(PageComponentEnum.PAYMENTAGERIP, ServiceItem.listItem(typeof(PaymentExpiryListService)));
            Services.Add(PageComponentEnum.ARAPDETAIL, ServiceItem.listItem(typeof(ArapDetailListService)));
            Services.Add(PageComponentEnum.INITAR, ServiceItem.listItem(typeof(InitArListService)));
            Services.Add(PageComponentEnum.INITAP, ServiceItem.listItem(typeof(InitApListService)));
            Services.Add(PageComponentEnum.INITYS, ServiceItem.listItem(typeof(InitYsListService)));
            Services.Add(PageComponentEnum.INITYF, ServiceItem.listItem(typeof(InitYfListService)));
            Services.Add(PageComponentEnum.OTHERYS, ServiceItem.listItem(typeof(OtherYsListService)));
            Services.Add(PageComponentEnum.OTHERYF, ServiceItem.listItem(typeof(OtherYfListService)));
            Services.Add(PageComponentEnum.OTHERINSOCK, ServiceItem.listItem(typeof(OtherInSockListService)));
            Services.Add(PageComponentEnum.OTHEROUTSTOCK, ServiceItem.listItem(typeof(OtherOutStockListService)));
            Services.Add(PageComponentEnum.TRANSLYOUT, ServiceItem.listItem(typeof(TransLyOutListService)));
            Services.Add(PageComponentEnum.TRANSLYBACKIN, ServiceItem.listItem(typeof(TransLyBackInListService)));
            Services.Add(PageComponentEnum.INVLOST, ServiceItem.listItem(typeof(TransCostAdjustListService)));
            Services.Add(PageComponentEnum.ACCOUNTTRANS, ServiceItem.listItem(typeof(AccountTransListService)));
            Services.Add(PageComponentEnum.ARAPVERIFY, ServiceItem.listItem(typeof(ArayVerifyMasterListService)));
            Services.Add(PageComponentEnum.REPINV, ServiceItem.listItem(typeof(RepInvService)));
            Services.Add(PageComponentEnum.REPINVWARE, ServiceItem.listItem(typeof(RepWchInvService)));
            Services.Add(PageComponentEnum.INVSUMMARY, ServiceItem.listItem(typeof(RepInvDetailService)));
            Services.Add(PageComponentEnum.INVANALYSE, ServiceItem.listItem(typeof(RepJxcSummaryService)));
            Services.Add(PageComponentEnum.INVDETAIL, ServiceItem.listItem(typeof(RepInvInOutDetailService)));
            Services.Add(PageComponentEnum.REPSALEORDER, ServiceItem.listItem(typeof(SalesOrderStatisticsService)));
            Services.Add(PageComponentEnum.REPSALEORDERDETAIL, ServiceItem.listItem(typeof(SalesOrderDetailService)));
            Services.Add(PageComponentEnum.REPPURCHASEORDER, ServiceItem.listItem(typeof(PurchaseOrderStatisticsService)));
            Services.Add(PageComponentEnum.REPPURCHASEORDERDETAIL, ServiceItem.listItem(typeof(PurchaseOrderDetailService)));
            Services.Add(PageComponentEnum.REPSALE, ServiceItem.listItem(typeof(SalesStatisticsService)));
            Services.Add(PageComponentEnum.REPSALEDETAIL, ServiceItem.listItem(typeof(SalesDetailService)));
            Services.Add(PageComponentEnum.REPPURCHASE, ServiceItem.listItem(typeof(PurchaseStatisticsService)));
            Services.Add(PageComponentEnum.REPPURCHASEDETAIL, ServiceItem.listItem(typeof(PurchaseDetailService)));
            Services.Add(PageComponentEnum.REPSALEPROFIT, ServiceItem.listItem(typeof(SalesStatisticsByProfitService)));
            Services.Add(PageComponentEnum.REPSALEPROFITDETAIL, ServiceItem.listItem(typeof(SalesDetailByProfitService)));
            Services.Add(PageComponentEnum.REPPURCHASESETTLED, ServiceItem.listItem(typeof( RepPurchaseSettledService)));
            Services.Add(PageComponentEnum.REPSALESSETTLED, ServiceItem.listItem(typeof( RepSalesSettledService)));
            Services.Add(PageComponentEnum.REPAPFUND, ServiceItem.listItem(typeof(RepApFundSummaryService)));
            Services.Add(PageComponentEnum.REPARFUND, ServiceItem.listItem(typeof(RepArFundSummaryService)));
            Services.Add(PageComponentEnum.REPAPFUNDDETAIL, ServiceItem.listItem(typeof(RepApFundDetailService)));
            Services.Add(PageComponentEnum.REPARFUNDDETAIL, ServiceItem.listItem(typeof(RepArFundDetailService)));
            Services.Add(PageComponentEnum.REPTRANSACTIONDETAIL, ServiceItem.listItem(typeof(RepTransactionDetailService)));
            Services.Add(PageComponentEnum.REPTRANSACTIONBALA, ServiceItem.listItem(typeof(RepTransactionDetailBalaService)));
            Services.Add(PageComponentEnum.REPINVOICEPURCHASE, ServiceItem.listItem(typeof(RepInvoiceSummaryByPurchaseService)));
            Services.Add(PageComponentEnum.REPINVOICESALE, ServiceItem.listItem(typeof(RepInvoiceSummaryByCustomerService)));
            Services.Add(PageComponentEnum.REPINVOICEPURCHASEDETAIL, ServiceItem.listItem(typeof(RepInvoiceDetailByPurchaseService)));
            Services.Add(PageComponentEnum.REPINVOICESALEDETAIL, ServiceItem.listItem(typeof(RepInvoiceDetailByCustomerService)));
            Services.Add(PageComponentEnum.REPMAXQTYINVALT, ServiceItem.listItem(typeof(RepInvMaxLimitStoreService)));
            Services.Add(PageComponentEnum.REPMINQTYINVALT, ServiceItem.listItem(typeof(RepInvMinLimitStoreService)));
            Services.Add(PageComponentEnum.REPBILLTRANS, ServiceItem.listItem(typeof(TransBillService)));
            // System routes also follow the list routes. Because keys are unique, placing them
            // here instead of at the top does not change any lookup.
            Services.Add(PageComponentEnum.USERMANAGER, ServiceItem.systemItem(typeof(UserManageService)));
            Services.Add(PageComponentEnum.CODINGRULES, ServiceItem.systemItem(typeof(CodeSetttingService)));
            Services.Add(PageComponentEnum.SYSPARAM, ServiceItem.systemItem(typeof(SysVarOptionService)));
            Services.Add(PageComponentEnum.SETTINGS, ServiceItem.systemItem(typeof(UserVariableService)));
            Services.Add(PageComponentEnum.CALCCOST, ServiceItem.systemItem(typeof(CalculateCostService)));
            Services.Add(PageComponentEnum.ATTCHMANAGER, ServiceItem.systemItem(typeof(AttachmentListService)));
            Services.Add(PageComponentEnum.IMPORTORCLEAR, ServiceItem.systemItem(typeof(DataInitService)));
            Services.Add(PageComponentEnum.ABOUT, ServiceItem.systemItem(typeof(AboutService)));
            Services.Add(PageComponentEnum.STARTSYSTEM, ServiceItem.systemItem(typeof(StartSystemService)));
            Services.Add(PageComponentEnum.BALPERIODENDING, ServiceItem.systemItem(typeof(BalaPeriodService)));
            // These routes use classes named like list services but are registered as System, so
            // their category follows this call, not the class name.
            Services.Add(PageComponentEnum.JDDELIVERY, ServiceItem.systemItem(typeof(DeliveryListService)));
            Services.Add(PageComponentEnum.JDINSTALL, ServiceItem.systemItem(typeof(InstallListService)));
            Services.Add(PageComponentEnum.JDMAINTAIN, ServiceItem.systemItem(typeof(MaintainListService)));
            Services.Add(PageComponentEnum.JDMAINTAINITEM, ServiceItem.systemItem(typeof(MaintainServiceItemListService)));
            Services.Add(PageComponentEnum.REPSUPPLIERCHECK, ServiceItem.systemItem(typeof(SupplierTransCheckService)));
            Services.Add(PageComponentEnum.REPCUSTOMERCHECK, ServiceItem.systemItem(typeof(CustomerTransCheckService)));
            Services.Add(PageComponentEnum.UPDATEVER, ServiceItem.systemItem(typeof(UpdateVerService)));
            Services.Add(PageComponentEnum.REPISSUEDETAIL, ServiceItem.systemItem(typeof(RepOperationsService)));

            // Snapshot of the route values in the dictionary's enumeration order, taken once after
            // all Add calls.
            list = Services.Values.ToList();
        }
        /// <summary>
        /// Defaults newInstance to true. Each call therefore builds a fresh object and also
        /// replaces the one recorded for that component.
        /// </summary>
        public IServiceBase getService(PageComponentEnum ComponentName)
        {
            return getService(ComponentName,true);
        }

        /// <summary>
        /// Order of steps: if reuse is allowed and an instance is recorded, return it. Otherwise
        /// find the route, create the type, record and return the result. For example, a first
        /// getService(PURCHASEIN, false) finds nothing recorded and creates a
        /// PurchaseInListService. A second call with false returns that same object, while a call
        /// with true replaces it.
        /// </summary>
        public IServiceBase getService(PageComponentEnum ComponentName,bool newInstance)
        {
            if (!newInstance)
            {
                // The recorded-instance check runs before the route check. A component with an
                // instance in the cache is returned even without consulting Services.
                if (ServiceInstinces.ContainsKey(ComponentName))
                {
                    return ServiceInstinces[ComponentName];
                }
            }
            if (Services.ContainsKey(ComponentName))
            {
                // The route's type decides the class. Nothing in the route, such as billTypeId, is
                // passed to the new instance here.
                Type t = Services[ComponentName].serviceType;
                IServiceBase s = getService(t);
                // The result is recorded even when it is null, for a type that is not an
                // IServiceBase. A later reuse call would then find the key and return that null.
                ServiceInstinces[ComponentName] = s;
                return s;
            }
            // An unknown component shows an error naming it through CommonUtils.errorMessage and
            // returns null. Callers must handle null.
            CommonUtils.errorMessage("未找到相关组件["+ComponentName.ToString()+"]");
            return null;
        }

        /// <summary>
        /// Reflection-based creation. Exceptions from the type's constructor or a missing
        /// parameterless constructor propagate to the caller.
        /// </summary>
        private IServiceBase getService(Type type)
        {
            return Activator.CreateInstance(type) as IServiceBase;
        }
        /// <summary>
        /// The first successful call caches the server's id-to-component map. After that, ids
        /// resolve locally without HTTP. Until a fetch succeeds, each call retries the request. The
        /// result is always a new instance, since this goes through getService with newInstance
        /// true.
        /// </summary>
        public IServiceBase getListService(string billTypeId)
        {
            if (dr == null)
            {
                try
                {
                    // Posts with no body to the page-type endpoint. The response is deserialized
                    // as a string-to-PageComponentEnum map.
                    HttpUtils http = HttpUtils.Url(Api.GetPageTypeById);
                    ResponseVO<Dictionary<string, PageComponentEnum>> result = http.post<Dictionary<string,PageComponentEnum>>();
                    // A failed response leaves dr null, so the next call fetches again.
                    if (result.isSuccess())
                    {
                        // The map is cached before the id is looked up. If the lookup below fails,
                        // the cache stays and later calls use the else branch. If data itself is
                        // null, dr stays null, the indexer throws, and the catch returns null.
                        dr = result.data;
                        // The indexer throws KeyNotFoundException for an id missing from the map,
                        // and the catch below turns it into null. Only this first call inside the
                        // try behaves that way.
                        PageComponentEnum pageComponentEnum = dr[billTypeId];
                        // Exceptions from creating the service are also caught by the catch below
                        // on this first call. Later calls in the else branch let them propagate.
                        return getService(pageComponentEnum);
                    }
                    else {
                        return null;
                    }
                }
                catch (Exception)
                {
                    // Network, deserialization, lookup and creation failures all end here. The
                    // caller gets null and no message is shown.
                    return null;
                }
            }
            else
            {
                // This branch is outside the try. An id not in the cached map returns null, and a
                // null id throws ArgumentNullException.
                PageComponentEnum pageComponentEnum;
                if (!dr.TryGetValue(billTypeId, out pageComponentEnum))
                {
                    return null;
                }
                // Resolves through getService with newInstance true. A component missing from the
                // route table still produces the error message and null.
                return getService(pageComponentEnum);
            }
        }

    }
}
