/*
 * Sets up the shared list grid for receipt and payment vouchers and opens the selected voucher on
 * double-click. The current row's JSON picks, through its billTypeId, the list service registered
 * for that voucher type. That service's edit service then opens the voucher by its rpbillId. When
 * that call returns true, paging starts again from the first page and the list reloads.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.menus;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CytaNex.service.rpbillmaster
{
    // 收款单与付款单通用的列表服务
    public class RpbillListAdpter : CommonListByBillAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            // Base setup runs first so the style settings below override it.
            base.InitialDataGridView(dgv);

            // 去掉交替行的颜色
            dgv.AlternatingRowsDefaultCellStyle = null;

            // ∮ 设置表格的边框样式
            dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
        }
     
        // 双击方式 --- 双击行内容的具体方法 modifyForm()
        protected override void modifyForm()
        {
            // Nothing happens when no row is current.
            DataGridView grid = form.getGrid();
            if (grid.CurrentRow != null)
            {

                // 获取当前行数据
                JObject rowData = grid.CurrentRow.DataBoundItem as JObject;


                // A row whose key field is empty is skipped and opens no editor. Dispatching on
                // billTypeId lets receipt and payment rows in one list each open in their own edit
                // service.
                if (!string.IsNullOrEmpty(rowData.GetValue(data.keyField).ToString()))
                {
                    // 双击-打开单据时根据单据类型获取对应的列表服务
                    ListServiceBase service = ComponentUtils.getUtils().getListService(rowData["billTypeId"].ToString()) as ListServiceBase;
                    // 通过单据类型子类的方法创建服务类
                    if (service.getListAdpter().editService.modifyForm(rowData["rpbillId"].ToString()))
                    {
                        // 修改完成后重新定位到第一页
                        page = PageVo.init();
                        loadData();
                    }
                }
            }
        }
    }
}
