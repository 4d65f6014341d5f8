using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.accountrans
{
    partial class frmAccountTransEdit
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStripMain = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.tsbApprol = new ToolStripDropDownButton();
            this.tsmApprol = new ToolStripMenuItem();
            this.tsmUnApprol = new ToolStripMenuItem();
            this.tsbClose = new ToolStripButton();
            this.pelTop = new Panel();
            this.lblTitle = new Label();
            this.pelHead = new Panel();
            this.lblAppr = new Label();
            this.toolStripMain.SuspendLayout();
            this.pelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new ToolStripItem[] {
            this.tsbSave,
            this.tsbApprol,
            this.tsbClose});
            this.toolStripMain.Location = new Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new Size(760, 25);
            this.toolStripMain.TabIndex = 0;
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ValteZo.Properties.Resources.save;
            this.tsbSave.Name = "Save";
            this.tsbSave.Size = new Size(52, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbApprol
            // 
            this.tsbApprol.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmApprol,
            this.tsmUnApprol});
            this.tsbApprol.Image = ValteZo.Properties.Resources.ok;
            this.tsbApprol.Name = "_Approl";
            this.tsbApprol.Size = new Size(61, 22);
            this.tsbApprol.Text = "审核";
            // 
            // tsmApprol
            // 
            this.tsmApprol.Image = ValteZo.Properties.Resources.ok;
            this.tsmApprol.Name = "Approl";
            this.tsmApprol.Size = new Size(112, 22);
            this.tsmApprol.Text = "审核";
            this.tsmApprol.Click += new System.EventHandler(this.tsmApprol_Click);
            // 
            // tsmUnApprol
            // 
            this.tsmUnApprol.Image = ValteZo.Properties.Resources.undo;
            this.tsmUnApprol.Name = "UnApprol";
            this.tsmUnApprol.Size = new Size(112, 22);
            this.tsmUnApprol.Text = "反审核";
            this.tsmUnApprol.Click += new System.EventHandler(this.tsmUnApprol_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ValteZo.Properties.Resources.close;
            this.tsbClose.Name = "Close";
            this.tsbClose.Size = new Size(52, 22);
            this.tsbClose.Text = "关闭";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // pelTop
            // 
            this.pelTop.BackColor = Color.White;
            this.pelTop.Controls.Add(this.lblAppr);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = DockStyle.Top;
            this.pelTop.Location = new Point(0, 25);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new Size(760, 42);
            this.pelTop.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new Point(330, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "账户转账";
            // 
            // pelHead
            // 
            this.pelHead.BackColor = Color.White;
            this.pelHead.Dock = DockStyle.Fill;
            this.pelHead.Location = new Point(0, 67);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new Size(760, 183);
            this.pelHead.TabIndex = 2;
            // 
            // lblAppr
            // 
            this.lblAppr.AutoSize = true;
            this.lblAppr.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblAppr.ForeColor = Color.Red;
            this.lblAppr.Location = new Point(12, 10);
            this.lblAppr.Name = "lblAppr";
            this.lblAppr.Size = new Size(62, 21);
            this.lblAppr.TabIndex = 1;
            this.lblAppr.Text = "已审核";
            this.lblAppr.Visible = false;
            // 
            // frmAccountTransEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 250);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "frmAccountTransEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "账户转账";
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip toolStripMain;
        private ToolStripButton tsbSave;
        private ToolStripDropDownButton tsbApprol;
        private ToolStripMenuItem tsmApprol;
        private ToolStripMenuItem tsmUnApprol;
        private ToolStripButton tsbClose;
        private Panel pelTop;
        private Label lblTitle;
        private Panel pelHead;
        private Label lblAppr;
    }
}
