/*
 * Closes the shared main form held in SysGlobal.mainForm; the isDialog flag has no effect.
 */
using ValteZo.Common;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class ExitService : IServiceBase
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
            SysGlobal.mainForm.Close();
        }
    }
}
