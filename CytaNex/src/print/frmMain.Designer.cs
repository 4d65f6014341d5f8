using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.print
{
    partial class frmMain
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
            this.grpServer = new GroupBox();
            this.lblMachine = new Label();
            this.clbPrinters = new CheckedListBox();
            this.grpUser = new GroupBox();
            this.label1 = new Label();
            this.cmbCatalog = new ComboBox();
            this.label2 = new Label();
            this.txtUserName = new TextBox();
            this.label3 = new Label();
            this.txtPassword = new TextBox();
            this.btLogin = new Button();
            this.lstUsers = new ListBox();
            this.lblStatus = new Label();
            this.btStart = new Button();
            this.btStop = new Button();
            this.txtLog = new TextBox();
            this.timer = new Timer(this.components);
            this.grpServer.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.lblMachine);
            this.grpServer.Controls.Add(this.clbPrinters);
            this.grpServer.Location = new Point(12, 8);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new Size(300, 170);
            this.grpServer.TabIndex = 0;
            this.grpServer.TabStop = false;
            this.grpServer.Text = "本机打印机";
            // 
            // lblMachine
            // 
            this.lblMachine.AutoSize = true;
            this.lblMachine.Location = new Point(8, 20);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Size = new Size(0, 12);
            // 
            // clbPrinters
            // 
            this.clbPrinters.CheckOnClick = true;
            this.clbPrinters.Location = new Point(8, 40);
            this.clbPrinters.Name = "clbPrinters";
            this.clbPrinters.Size = new Size(284, 116);
            this.clbPrinters.TabIndex = 0;
            // 
            // grpUser
            // 
            this.grpUser.Controls.Add(this.label1);
            this.grpUser.Controls.Add(this.cmbCatalog);
            this.grpUser.Controls.Add(this.label2);
            this.grpUser.Controls.Add(this.txtUserName);
            this.grpUser.Controls.Add(this.label3);
            this.grpUser.Controls.Add(this.txtPassword);
            this.grpUser.Controls.Add(this.btLogin);
            this.grpUser.Controls.Add(this.lstUsers);
            this.grpUser.Location = new Point(320, 8);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new Size(300, 170);
            this.grpUser.TabIndex = 1;
            this.grpUser.TabStop = false;
            this.grpUser.Text = "账套打印用户";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.Text = "账套";
            // 
            // cmbCatalog
            // 
            this.cmbCatalog.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCatalog.Location = new Point(56, 20);
            this.cmbCatalog.Name = "cmbCatalog";
            this.cmbCatalog.Size = new Size(150, 20);
            this.cmbCatalog.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.Text = "用户名";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(56, 46);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(150, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(56, 73);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 21);
            this.txtPassword.TabIndex = 2;
            // 
            // btLogin
            // 
            this.btLogin.Location = new Point(214, 71);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new Size(75, 23);
            this.btLogin.TabIndex = 3;
            this.btLogin.Text = "登录";
            this.btLogin.UseVisualStyleBackColor = true;
            this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // lstUsers
            // 
            this.lstUsers.ItemHeight = 12;
            this.lstUsers.Location = new Point(8, 102);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new Size(284, 52);
            this.lstUsers.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.Blue;
            this.lblStatus.Location = new Point(14, 191);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 12);
            // 
            // btStart
            // 
            this.btStart.Location = new Point(452, 184);
            this.btStart.Name = "btStart";
            this.btStart.Size = new Size(80, 25);
            this.btStart.TabIndex = 2;
            this.btStart.Text = "启动服务";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btStop
            // 
            this.btStop.Location = new Point(540, 184);
            this.btStop.Name = "btStop";
            this.btStop.Size = new Size(80, 25);
            this.btStop.TabIndex = 3;
            this.btStop.Text = "停止服务";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtLog.Location = new Point(12, 216);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            this.txtLog.Size = new Size(608, 200);
            this.txtLog.TabIndex = 4;
            // 
            // timer
            // 
            this.timer.Interval = 3000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 428);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.grpUser);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.txtLog);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "云打印服务";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            this.grpUser.ResumeLayout(false);
            this.grpUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox grpServer;
        private Label lblMachine;
        private CheckedListBox clbPrinters;
        private GroupBox grpUser;
        private Label label1;
        private ComboBox cmbCatalog;
        private Label label2;
        private TextBox txtUserName;
        private Label label3;
        private TextBox txtPassword;
        private Button btLogin;
        private ListBox lstUsers;
        private Label lblStatus;
        private Button btStart;
        private Button btStop;
        private TextBox txtLog;
        private Timer timer;
    }
}
