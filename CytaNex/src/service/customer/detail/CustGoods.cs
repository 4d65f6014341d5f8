/*
 * Read-only customer detail tab that lists the goods linked to a customer. loadData posts a Goods
 * list query filtered by customerGoods and the customer's id, then binds the resulting rows to the
 * grid as JObjects. The control keeps no customer state and offers no editing.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Http = ValteZo.Http;

namespace CytaNex.service.customer.detail
{
    /// <summary>
    /// 与客户有业务往来的商品
    /// </summary>
    public partial class CustGoods : UserControl, ICustomerDetailAction
    {
        public frmCustomerDetail ownForm;
        protected PageVo page = PageVo.init(1000);

        public CustGoods()
        {
            InitializeComponent();
            // Columns are added only at run time, so the designer shows an empty grid.
            if (!DesignMode)
            {
                CommonUtils.InitialDataGridView(dgv);
                dgv.Columns.Add(CommonUtils.mappingTextColumn("商品编码", "goodsNum", 100));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("商品名称", "goodsName", 200));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("规格型号", "spec", 120));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("单位", "unit", 60));
                // Column 1, the goods name, fills the remaining width.
                dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        public async void loadData(Customer customer)
        {
            ListParam param = new ListParam()
            {
                type = PageComponentEnum.Goods,
                filter = {
                    ["customerGoods"] = true,
                    ["fromCustomerId"] = customer.customerId
                },
                page = page,
                listType = ListTypeEnum.List
            };
            // Awaited request; on failure the grid keeps whatever it showed before and no message
            // appears.
            var resp = await HttpUtils.Url(Http.Api.FormList).postAsync<ListData>(param);
            if (resp.isSuccess())
            {
                dgv.DataSource = ((JArray)resp.data.data.result).ToObject<List<JObject>>();
            }
        }
    }
}
