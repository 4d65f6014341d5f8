/*
 * Shows frmClearData as a modal dialog; the isDialog argument is discarded and the parameterless
 * execute does the work.
 */
using CytaNex.system;
using ValteZo.Common;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class DataInitService : IServiceBase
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
            frmClearData objOption = new frmClearData();
            objOption.ShowDialog();
        }
    }
}
