/*
 * Registers a print service that is always enabled; running it publishes the menu-action helper to
 * SysGlobal and then runs the print main form as an application message loop.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using CytaNex.menus;
using System.Windows.Forms;

namespace CytaNex.service.system
{
    /// <summary>
    /// 打印服务
    /// </summary>
    public class PrintServerService : IServiceBase
    {

        public bool enabled()
        {
            return true;
        }
        
        public void execute(bool isDialog)
        {
            execute();
        }
        
        public async void execute()
        {
            // Assigned before Application.Run because the call blocks this thread until frmMain
            // closes.
            SysGlobal.menuAction = ComponentUtils.getUtils();
            Application.Run(new print.frmMain());
        }

    }
}
