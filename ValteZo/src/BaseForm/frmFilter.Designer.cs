namespace ValteZo.BaseForm
{
    partial class frmFilter
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pelTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.ComboBox cmbTag;
        private System.Windows.Forms.Panel pelFilter;
        private System.Windows.Forms.Panel pelButtons;
        private System.Windows.Forms.Label lblTagTitle;
        private System.Windows.Forms.TextBox txtTagTitle;
        private System.Windows.Forms.Button btSaveTag;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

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
            this.pelTag = new System.Windows.Forms.Panel();
            this.lblTag = new System.Windows.Forms.Label();
            this.cmbTag = new System.Windows.Forms.ComboBox();
            this.pelFilter = new System.Windows.Forms.Panel();
            this.pelButtons = new System.Windows.Forms.Panel();
            this.lblTagTitle = new System.Windows.Forms.Label();
            this.txtTagTitle = new System.Windows.Forms.TextBox();
            this.btSaveTag = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pelTag.SuspendLayout();
            this.pelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pelTag
            // 
            this.pelTag.Controls.Add(this.lblTag);
            this.pelTag.Controls.Add(this.cmbTag);
            this.pelTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTag.Location = new System.Drawing.Point(0, 0);
            this.pelTag.Name = "pelTag";
            this.pelTag.Size = new System.Drawing.Size(640, 40);
            this.pelTag.TabIndex = 0;
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(12, 15);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(65, 12);
            this.lblTag.TabIndex = 0;
            this.lblTag.Text = "快捷过滤：";
            // 
            // cmbTag
            // 
            this.cmbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTag.FormattingEnabled = true;
            this.cmbTag.Location = new System.Drawing.Point(110, 11);
            this.cmbTag.Name = "cmbTag";
            this.cmbTag.Size = new System.Drawing.Size(220, 20);
            this.cmbTag.TabIndex = 1;
            // 
            // pelFilter
            // 
            this.pelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelFilter.Location = new System.Drawing.Point(0, 40);
            this.pelFilter.Name = "pelFilter";
            this.pelFilter.Size = new System.Drawing.Size(640, 120);
            this.pelFilter.TabIndex = 1;
            // 
            // pelButtons
            // 
            this.pelButtons.Controls.Add(this.lblTagTitle);
            this.pelButtons.Controls.Add(this.txtTagTitle);
            this.pelButtons.Controls.Add(this.btSaveTag);
            this.pelButtons.Controls.Add(this.btClear);
            this.pelButtons.Controls.Add(this.btOK);
            this.pelButtons.Controls.Add(this.btCancel);
            this.pelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelButtons.Location = new System.Drawing.Point(0, 160);
            this.pelButtons.Name = "pelButtons";
            this.pelButtons.Size = new System.Drawing.Size(640, 45);
            this.pelButtons.TabIndex = 2;
            // 
            // lblTagTitle
            // 
            this.lblTagTitle.AutoSize = true;
            this.lblTagTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTagTitle.Name = "lblTagTitle";
            this.lblTagTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTagTitle.TabIndex = 0;
            this.lblTagTitle.Text = "名称：";
            // 
            // txtTagTitle
            // 
            this.txtTagTitle.Location = new System.Drawing.Point(55, 13);
            this.txtTagTitle.Name = "txtTagTitle";
            this.txtTagTitle.Size = new System.Drawing.Size(120, 21);
            this.txtTagTitle.TabIndex = 1;
            // 
            // btSaveTag
            // 
            this.btSaveTag.Location = new System.Drawing.Point(181, 11);
            this.btSaveTag.Name = "btSaveTag";
            this.btSaveTag.Size = new System.Drawing.Size(100, 25);
            this.btSaveTag.TabIndex = 2;
            this.btSaveTag.Text = "存为快捷过滤";
            this.btSaveTag.UseVisualStyleBackColor = true;
            this.btSaveTag.Click += new System.EventHandler(this.btSaveTag_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(380, 11);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 25);
            this.btClear.TabIndex = 3;
            this.btClear.Text = "清空";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(466, 11);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(552, 11);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmFilter
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(640, 205);
            this.Controls.Add(this.pelFilter);
            this.Controls.Add(this.pelTag);
            this.Controls.Add(this.pelButtons);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "过滤";
            this.pelTag.ResumeLayout(false);
            this.pelTag.PerformLayout();
            this.pelButtons.ResumeLayout(false);
            this.pelButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
