/*
 * Shows frmStartBusiness modally; the bool overload forwards to the parameterless execute without
 * using its argument.
 */
using CytaNex.service.system.costing;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class StartSystemService : IServiceBase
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
            frmStartBusiness frmSB = new frmStartBusiness();
            frmSB.ShowDialog();
        }
    }
}
