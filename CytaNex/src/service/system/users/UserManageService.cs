/*
 * Exposes user management as an always-enabled service whose execute opens frmUserManage as a
 * modal dialog, whatever isDialog says.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using CytaNex.service.system;
using CytaNex.service.warehouse;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CytaNex.service.system.users
{
    /// <summary>
    /// 用户管理服务
    /// </summary>
    public class UserManageService : IServiceBase
    {

        public bool enabled()
        {
            return true;
        }

        public void execute(bool isDialog)
        {
            execute();
        }
        public void execute()
        {
            // The using block disposes the form once ShowDialog returns, because a closed modal
            // form is not disposed automatically.
            using (frmUserManage frm = new frmUserManage())
            {
                frm.ShowDialog();
            }
        }
        

    }
}
