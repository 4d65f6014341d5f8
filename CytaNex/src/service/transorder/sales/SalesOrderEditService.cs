/*
 * Order edit service for sales orders. It gives the shared OrderEditService the SALES_ORDER
 * component and its bill type id.
 */
using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.transorder.sales
{
    public class SalesOrderEditService : OrderEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.SALES_ORDER;
        }



        public override string getBillTypeId()
        {
            return "2002";
        }


        /// <summary>
        /// No sales-specific change: the loaded header is returned as is, whatever isCreate says.
        /// </summary>
        public override OrderMain getLoadTransMain(OrderMain transMain, bool isCreate)
        {
            return transMain;
        }




    }
}
