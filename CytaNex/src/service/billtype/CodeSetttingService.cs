/*
 * Shows a new frmCodeSettting modally each time it runs. enabled always returns true, and both
 * execute overloads do the same, ignoring isDialog.
 */
using ValteZo.Service.Base;

namespace CytaNex.service.billtype
{
    public class CodeSetttingService : IServiceBase
    {
        public bool enabled()
        {
            return true;
        }


        public void execute(bool isDialog)
        {
            execute();
        }

        public void execute()
        {
            frmCodeSettting frm = new frmCodeSettting();
            frm.ShowDialog();
        }
    }
}
