/*
 * Picks one of two start paths from the command line: the print server service, or the main
 * service behind a login dialog.
 */
using System;
using System.Windows.Forms;
using CytaNex.service;
using CytaNex.service.system;
using CytaNex.system;

namespace CytaNex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 带 /print 参数时作为打印服务运行
            if (args.Length > 0 && args[0].Equals("/print", StringComparison.OrdinalIgnoreCase))
            {
                new PrintServerService().execute();
                return;
            }
            // Any result but OK, such as closing the dialog, exits without starting the main
            // service.
            if (new frmLogin().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            new MainService().execute();
        }
    }
}
