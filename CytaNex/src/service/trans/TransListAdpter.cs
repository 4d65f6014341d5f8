/*
 * Base list adapter for the transaction bill lists. It turns printing on in the constructor. After
 * the inherited grid setup it removes alternating row styling and draws only vertical cell
 * borders.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using System.Windows.Forms;

namespace CytaNex.service.trans
{
    public abstract class TransListAdpter : CommonListByBillAdpter
    {
        public TransListAdpter()
        {
            allowPrint = true;
        }


        public override void InitialDataGridView(DataGridViewEx dgv)
        {

            base.InitialDataGridView(dgv);

            dgv.AlternatingRowsDefaultCellStyle = null;

            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }
    }
}
