/*
 * Runs the shared bill-list grid setup first, then overrides it to drop alternating row styling
 * and show only vertical cell borders; InstallListService hands out this adapter for its main
 * list.
 */
using ValteZo.Controls;
using ValteZo.Entity;
using ValteZo.Service.Common;
using CytaNex.entity.jd;
using System.Windows.Forms;

namespace CytaNex.service.jd.install
{
    public class InstallListAdpter : CommonListByBillAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            dgv.AlternatingRowsDefaultCellStyle = null;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;

        }
    }
}
