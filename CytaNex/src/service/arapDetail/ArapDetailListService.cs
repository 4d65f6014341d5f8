/*
 * Configures the ArapDetail list page and its three adapters: plain listing, bill-based selection
 * and object selection. Each adapter is bound to ARAP_DETAIL_LIST and has no edit service of its
 * own. The bill-based selection adapter, ArapDetailListByBillAdpter, works differently when a row
 * is modified. It looks up the list service registered for the row's bill type and asks that
 * service's list adapter's edit service to open the bill. The bill therefore opens in its own bill
 * type's form, not here.
 */
using ValteZo.BaseForm;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using System;
using CytaNex.menus;



namespace CytaNex.service.arapDetail
{
    public  class ArapDetailListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.ARAP_DETAIL_LIST;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new CommonListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = null;
            return listAdpter;
        }


        public override ISelectDataList getSelectDataList()
        {
            // Passes the arapDetailNum and arapDetailId field names to the selection list built
            // for this page component.
            CommonSelectDataList selectDataList = new CommonSelectDataList(getPageComponentEnum(), "arapDetailNum", "arapDetailId");

            return selectDataList;


        }

        public override IListAdpter getSelectListAdpter()
        {
            // The selection list uses ArapDetailListByBillAdpter, so modifying a selected row is
            // redirected to the bill's own edit service.
            CommonListAdpter listAdpter = new ArapDetailListByBillAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = null;

            return listAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonListAdpter listAdpter = new CommonSelectObjectAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = null;

            return listAdpter;
        }

    }

    /// <summary>
    /// 往来单据选择，转换器
    /// </summary>
    public class ArapDetailListByBillAdpter : CommonSelectListByBillAdpter
    {

        protected override void modifyForm()
        {

            ComponentUtils componentUtils = ComponentUtils.getUtils();

            var grid = form.getGrid();

            // Nothing happens when the grid has no current row.
            if (grid.CurrentRow != null)
            {
                
                    JObject jsonData = grid.CurrentRow.DataBoundItem as JObject;
                // An empty orgBillType opens the record itself, using billTypeId to find the
                // service and arapDetailId as the key. Otherwise the originating bill is opened
                // through orgBillType and orgBillId. For example, a row with orgBillType empty
                // goes through the billTypeId service with its arapDetailId.
                if (String.IsNullOrEmpty((jsonData["orgBillType"]).ToString()))
                {
                    ListServiceBase listService = componentUtils.getListService((jsonData["billTypeId"]).ToString()) as ListServiceBase;
                    listService.getListAdpter().editService.modifyForm((jsonData["arapDetailId"]).ToString(), true);
                }
                else
                {
                    ListServiceBase listService = componentUtils.getListService((jsonData["orgBillType"]).ToString()) as ListServiceBase;
                    listService.getListAdpter().editService.modifyForm((jsonData["orgBillId"]).ToString(), true);
                }
             

            }
         
        }

    }





}
