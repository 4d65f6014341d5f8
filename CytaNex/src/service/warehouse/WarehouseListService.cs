/*
 * Supplies the warehouse page's list, picker and object-picker adapters. Each adapter is tied to
 * PageComponentEnum.Warehouse and to its own new WarehouseEditService. The select list shows
 * warehouseName and stores warehouseId. It fetches its rows from the server, keyed by the goods id
 * of a given row, so it offers only warehouses related to that goods item.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using System;
using System.Collections.Generic;

namespace CytaNex.service.warehouse
{
    public class WarehouseListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Warehouse;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Each adapter gets a separate edit service instance, so none of them share one.
            adpter.editService = new WarehouseEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Initializer assignments run after the base constructor, so displayField is set to
            // "title" last, whatever the constructor did with its arguments.
            return new WarehouseSelectDataList(getPageComponentEnum(), "warehouseName", "warehouseId")
            {
                applyFields = "warehouseId,warehouseName",
                displayField = "title"
            };
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new WarehouseEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new WarehouseEditService();
            return adpter;
        }
    }

    public class WarehouseSelectDataList : CommonSelectDataList
    {
        public WarehouseSelectDataList(PageComponentEnum comp, String displayField, String valueField) : base(comp, displayField, valueField)
        {
        }

        public override List<Newtonsoft.Json.Linq.JObject> loadDataByDataRow(object row)
        {
            // The goodsId value is read from the passed row and sent as a query parameter; the
            // posted body is an empty object.
            ResponseVO<List<Newtonsoft.Json.Linq.JObject>> vo = HttpUtils.Url(Api.goodsRelateWch).SetQueryParam("goodsId", CommonUtils.getObjectValue(row, "goodsId")).post<List<Newtonsoft.Json.Linq.JObject>>(new { });
            if (vo.isSuccess())
            {
                return vo.data;
            } else
            {
                // A failed response yields an empty list, so the picker shows no warehouses
                // instead of raising an error.
                return new List<Newtonsoft.Json.Linq.JObject>();
            }
        }
    }
}
