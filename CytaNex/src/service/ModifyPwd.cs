/*
 * Hands the request to the main window, which does the work in its own ModifyPwd method. The
 * isDialog flag is ignored.
 */
using System.Windows.Forms;
using CytaNex.system;
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service;
namespace CytaNex.service
{
    public class ModifyPwd : IServiceBase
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
            app.ModifyPwd();
        }
    }
}
