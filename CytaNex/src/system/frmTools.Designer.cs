using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.system
{
    partial class frmTools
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
            this.label1 = new Label();
            this.txtServer = new TextBox();
            this.label2 = new Label();
            this.txtUser = new TextBox();
            this.txtLog = new TextBox();
            this.btTest = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器地址";
            // 
            // txtServer
            // 
            this.txtServer.Location = new Point(92, 17);
            this.txtServer.Name = "txtServer";
            this.txtServer.ReadOnly = true;
            this.txtServer.Size = new Size(308, 21);
            this.txtServer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "当前用户";
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(92, 44);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new Size(150, 21);
            this.txtUser.TabIndex = 3;
            // 
            // txtLog
            // 
            this.txtLog.Location = new Point(20, 74);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            this.txtLog.Size = new Size(380, 120);
            this.txtLog.TabIndex = 4;
            // 
            // btTest
            // 
            this.btTest.Location = new Point(232, 204);
            this.btTest.Name = "btTest";
            this.btTest.Size = new Size(80, 25);
            this.btTest.TabIndex = 5;
            this.btTest.Text = "测试连接";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new Point(320, 204);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmTools
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 244);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTools";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "测试工具";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtServer;
        private Label label2;
        private TextBox txtUser;
        private TextBox txtLog;
        private Button btTest;
        private Button btClose;
    }
}
