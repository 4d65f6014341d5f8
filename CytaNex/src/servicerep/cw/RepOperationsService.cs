/*
 * Menu service that opens frmOperationsRep as an MDI child of the main form, shown in the shared
 * dock pane. It is always enabled. The isDialog flag is ignored, so both execute overloads open
 * the form the same way.
 */
using ValteZo;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using CytaNex.menus;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
using static QRCoder.PayloadGenerator;
using ValteZo.Vo;
using Control = System.Windows.Forms.Control;

namespace CytaNex.servicerep.cw
{
    public class RepOperationsService : IServiceBase
    {
        public bool enabled()
        {
            return true;
        }

        public void execute()
        {
            frmOperationsRep form = new frmOperationsRep();
            form.MdiParent = SysGlobal.mainForm;
            form.Show(CommonUtils.MdiDockPane);
        }

        public void execute(bool isDialog)
        {
            execute();
        }
    }
}
