/*
 * A menu item that carries a page-component key. On click it asks SysGlobal.menuAction for the
 * action tied to that key and runs it if one comes back.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using System;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    public class ComponentMenuItem : ToolStripMenuItem
    {
        public ComponentMenuItem(String title) : base(title)
        {

        }
        /// <summary>
        /// The key is private, so the Menu factory is the only way to set it.
        /// </summary>
        PageComponentEnum componentName { get; set; }
        public static ComponentMenuItem Menu(String title, PageComponentEnum componentName)
        {
            return new ComponentMenuItem(title) { componentName = componentName};
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var act = SysGlobal.menuAction.getService(componentName);
            // A null lookup makes the click do nothing beyond the base handling.
            if(act!=null)
            {
                act.execute();
            }
        }
    }
}
