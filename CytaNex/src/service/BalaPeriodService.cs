/*
 * Opens frmBalaPeriodInv as a modal dialog. The bool overload ignores its flag and forwards to the
 * parameterless one, so both calls behave the same.
 */
using CytaNex.service.system.costing;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class BalaPeriodService : IServiceBase
    {
        public bool enabled()
        {
            return false;
        }

        public void execute(bool isDialog)
        {
            this.execute();
        }

        public void execute()
        {
            frmBalaPeriodInv frmBPI = new frmBalaPeriodInv();
            frmBPI.ShowDialog();
        }
    }
}
