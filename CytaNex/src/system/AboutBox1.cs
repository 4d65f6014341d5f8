using System;
using System.Windows.Forms;
using CytaNex.entity.System;
using CytaNex.service;

namespace CytaNex.system
{
    /// <summary>
    /// 关于：版本、单位、版权和服务期限
    /// </summary>
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // frmLogin.login assigns MainService.systemGlobal, so build this form after a
            // successful login; otherwise the reads below fail on a null value.
            SystemInfo info = MainService.systemGlobal.systemInfo;
            this.Text = String.Format("关于 {0}", MainService.systemGlobal.title);
            this.labelProductName.Text = MainService.systemGlobal.title;
            this.labelVersion.Text = String.Format("版本 {0}", SysVar.Ver);
            this.labelCopyright.Text = info.copyRight;
            this.labelCompanyName.Text = info.companyName;
            this.labelServiceDate.Text = String.Format("服务期限：{0}", info.ServiceLimitDate);
            this.textBoxDescription.Text = info.description;
        }
    }
}
