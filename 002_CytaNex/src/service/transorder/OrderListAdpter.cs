using System.Dynamic;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Printer;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.UI.Component;
using ValteZo.Vo;
using ValteZo.Vo.InputItem;
using BestForm.Service;
using CytaNex.entity;
using CytaNex.extention.customer.component;
using CytaNex.Properties;
using ValteZo.Service.Message;
using ValteZo.UI.Component.addInput;
using CytaNex.Export;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Encoding = System.Text.Encoding;
using File = System.IO.File;
using Path = System.IO.Path;
using static CytaNex.Export.ExportUtil;
using CytaNex;
using ValteZo.Vo.Config;

namespace CytaNex.service.transorder
{
    /// <summary>
    /// Common base for the sales and purchase order list adapters. All list behaviour comes from
    /// CommonListByBillAdpter, so a change here reaches both order screens.
    /// </summary>
    public class OrderListAdpter:CommonListByBillAdpter
    {
        public OrderListAdpter()
        {
        }
    }



}
