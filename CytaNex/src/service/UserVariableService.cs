/*
 * Shows frmUserDefault modally, and when the user confirms with OK it restarts the application.
 */
using System;
using System.Windows.Forms;
using CytaNex.service.system.option;
using System.Diagnostics;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class UserVariableService : IServiceBase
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
            frmUserDefault frmoption = new frmUserDefault();
            if (DialogResult.OK == frmoption.ShowDialog())
            {
                Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }
    }
}
