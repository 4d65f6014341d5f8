/*
 * Asks the main window to run its ReLogin method; both overloads do the same thing, whatever
 * isDialog is.
 */
using ValteZo.Common;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class ReLoginService : IServiceBase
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
            CytaNex.system.frmMdiMain app = (CytaNex.system.frmMdiMain)SysGlobal.mainForm;
            app.ReLogin();
        }
    }
}
