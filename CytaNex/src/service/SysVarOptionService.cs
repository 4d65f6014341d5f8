/*
 * Opens the frmOption window as a modal dialog. Both execute overloads reach it, and enabled
 * always returns false.
 */
using CytaNex.service.system.option;
using ValteZo.Common;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class SysVarOptionService : IServiceBase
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
            frmOption frmoption = new frmOption();
            frmoption.ShowDialog();
        }
    }
}
