/*
 * Opens frmTools as a modal dialog; the isDialog flag is ignored.
 */
using CytaNex.system;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Service.Base;


namespace CytaNex.service
{
    public class TestToolsService : IServiceBase
    {
        public bool enabled()
        {
            return true;
        }

        public void execute(bool isDialog)
        {
            this.execute();
        }

        public void execute()
        {
            frmTools frm = new frmTools();
            frm.ShowDialog();
        }
    }
}
