/*
 * Shared base for the purchase and sales order list adapters. All behaviour comes from
 * CommonListByBillAdpter, and the empty constructor adds no setup.
 */
using System.Dynamic;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.Properties;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Encoding = System.Text.Encoding;
using File = System.IO.File;
using Path = System.IO.Path;
using CytaNex;

namespace CytaNex.service.transorder
{
    public class OrderListAdpter:CommonListByBillAdpter
    {
        public OrderListAdpter()
        {
        }
    }



}
