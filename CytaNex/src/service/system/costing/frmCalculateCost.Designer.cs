using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.costing
{
    partial class frmCalculateCost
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
            this.progressBar = new ProgressBar();
            this.lblProgress = new Label();
            this.btStart = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(20, 18);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(400, 40);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "按单据日期顺序重新计算已审核单据的出库成本，完成后重算各仓库的商品库存数量和金额。";
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(20, 66);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(400, 20);
            this.progressBar.TabIndex = 1;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new Point(20, 96);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(0, 12);
            this.lblProgress.TabIndex = 2;
            // 
            // btStart
            // 
            this.btStart.Location = new Point(252, 124);
            this.btStart.Name = "btStart";
            this.btStart.Size = new Size(80, 25);
            this.btStart.TabIndex = 3;
            this.btStart.Text = "开始计算";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new Point(340, 124);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmCalculateCost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 164);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalculateCost";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "成本计算";
            this.FormClosing += new FormClosingEventHandler(this.frmCalculateCost_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInfo;
        private ProgressBar progressBar;
        private Label lblProgress;
        private Button btStart;
        private Button btClose;
    }
}
