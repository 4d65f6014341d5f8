using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.system
{
    partial class frmClearData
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
            this.lblInfo = new Label();
            this.lblWarn = new Label();
            this.btClear = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(20, 18);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(380, 52);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "清除全部业务数据：进销存单据、期初库存、往来款项、收付款和账户期初等。\r\n基础资料（商品、客户、供应商、仓库、职员等）和系统设置保留。";
            // 
            // lblWarn
            // 
            this.lblWarn.AutoSize = true;
            this.lblWarn.ForeColor = Color.Red;
            this.lblWarn.Location = new Point(20, 78);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new Size(263, 12);
            this.lblWarn.TabIndex = 1;
            this.lblWarn.Text = "注意：清除后数据不能恢复，请先备份数据！";
            // 
            // btClear
            // 
            this.btClear.Location = new Point(232, 108);
            this.btClear.Name = "btClear";
            this.btClear.Size = new Size(80, 25);
            this.btClear.TabIndex = 2;
            this.btClear.Text = "清除数据";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new Point(320, 108);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmClearData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 148);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearData";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据初始化";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInfo;
        private Label lblWarn;
        private Button btClear;
        private Button btClose;
    }
}
