using System;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Layout;
using CytaNex.entity;
using CytaNex.service.common;

namespace CytaNex.service.accountrans
{
    /// <summary>
    /// Transfer between two clearing accounts: header fields only, laid out from the page's edit
    /// layout; saved, approved and unapproved from the toolbar.
    /// </summary>
    public partial class frmAccountTransEdit : frmEditBase
    {
        private EntityLayout entityLayout;
        private AccountTrans transMain;
        // Set once anything was saved, so closing tells the list to reload.
        private bool saved;

        public frmAccountTransEdit()
        {
            InitializeComponent();
            // Toolbar items are named by ButtonName, so updateButtonStatus applies the server's
            // button states to them.
            entityLayout = new EntityLayout(pelHead);
        }

        public override object getRow()
        {
            return entityLayout.updateData();
        }

        public override void setRow(object row)
        {
            transMain = row as AccountTrans;
            EditLayout layout = service.getEditLayout();
            this.Text = layout.title;
            lblTitle.Text = layout.title;
            entityLayout.initalLayout(layout, layout.cols > 0 ? layout.cols : 3);
            entityLayout.loadData(transMain);

            updateButtonStatus(toolStripMain, null, transMain.actionList);
            // The header is editable only while the server allows saving.
            entityLayout.setEditable(tsbSave.Enabled);
            bool confirmed = CommonUtils.cBool(transMain.confirmFlag);
            // Approve and unapprove sit in the dropdown, out of updateButtonStatus's reach.
            tsmApprol.Enabled = !confirmed && getPermission(transMain.actionList, ButtonName.Approl);
            tsmUnApprol.Enabled = confirmed && getPermission(transMain.actionList, ButtonName.UnApprol);
            lblAppr.Visible = confirmed;
        }

        private void reloadData()
        {
            transMain = service.getRowByDB<AccountTrans>(transMain.accountTransId);
            setRow(transMain);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (service.save())
            {
                saved = true;
                reloadData();
            }
        }

        private void tsmApprol_Click(object sender, EventArgs e)
        {
            if (service.confirm(transMain.accountTransId))
            {
                saved = true;
                reloadData();
            }
        }

        private void tsmUnApprol_Click(object sender, EventArgs e)
        {
            if (service.unConfirm(transMain.accountTransId))
            {
                saved = true;
                reloadData();
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = saved ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }
    }
}
