using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.costing
{
    partial class frmStartBusiness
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
            this.label1 = new Label();
            this.dtpStartDate = new DateTimePicker();
            this.lblStatus = new Label();
            this.btStart = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(20, 18);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(380, 52);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "启用系统前请先录入期初数据（期初库存、期初应收应付、账户期初余额）。\r\n启用后期初数据将不能再修改，业务单据从启用日期开始录入。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 86);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "启用日期";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new Point(90, 82);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(130, 21);
            this.dtpStartDate.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.Blue;
            this.lblStatus.Location = new Point(20, 118);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 12);
            this.lblStatus.TabIndex = 3;
            // 
            // btStart
            // 
            this.btStart.Location = new Point(232, 148);
            this.btStart.Name = "btStart";
            this.btStart.Size = new Size(80, 25);
            this.btStart.TabIndex = 4;
            this.btStart.Text = "启用系统";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new Point(320, 148);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmStartBusiness
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 188);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStartBusiness";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "启用系统";
            this.Load += new System.EventHandler(this.frmStartBusiness_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInfo;
        private Label label1;
        private DateTimePicker dtpStartDate;
        private Label lblStatus;
        private Button btStart;
        private Button btClose;
    }
}
