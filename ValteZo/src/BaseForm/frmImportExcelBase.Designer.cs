namespace ValteZo.BaseForm
{
    partial class frmImportExcelBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pelTop;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.Button btTemplate;
        private System.Windows.Forms.CheckBox chkCover;
        private System.Windows.Forms.CheckBox chkClear;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Panel pelBottom;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btImport;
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
            this.pelTop = new System.Windows.Forms.Panel();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btOpen = new System.Windows.Forms.Button();
            this.btTemplate = new System.Windows.Forms.Button();
            this.chkCover = new System.Windows.Forms.CheckBox();
            this.chkClear = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pelBottom = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btImport = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pelTop
            // 
            this.pelTop.Controls.Add(this.lblFile);
            this.pelTop.Controls.Add(this.txtFile);
            this.pelTop.Controls.Add(this.btOpen);
            this.pelTop.Controls.Add(this.btTemplate);
            this.pelTop.Controls.Add(this.chkCover);
            this.pelTop.Controls.Add(this.chkClear);
            this.pelTop.Controls.Add(this.lblInfo);
            this.pelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTop.Location = new System.Drawing.Point(0, 0);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new System.Drawing.Size(760, 92);
            this.pelTop.TabIndex = 0;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 16);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(65, 12);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Excel文件：";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(83, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(420, 21);
            this.txtFile.TabIndex = 1;
            // 
            // btOpen
            // 
            this.btOpen.Enabled = false;
            this.btOpen.Location = new System.Drawing.Point(509, 10);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(90, 25);
            this.btOpen.TabIndex = 2;
            this.btOpen.Text = "选择文件...";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btTemplate
            // 
            this.btTemplate.Enabled = false;
            this.btTemplate.Location = new System.Drawing.Point(605, 10);
            this.btTemplate.Name = "btTemplate";
            this.btTemplate.Size = new System.Drawing.Size(90, 25);
            this.btTemplate.TabIndex = 3;
            this.btTemplate.Text = "下载模板";
            this.btTemplate.UseVisualStyleBackColor = true;
            this.btTemplate.Click += new System.EventHandler(this.btTemplate_Click);
            // 
            // chkCover
            // 
            this.chkCover.AutoSize = true;
            this.chkCover.Location = new System.Drawing.Point(83, 42);
            this.chkCover.Name = "chkCover";
            this.chkCover.Size = new System.Drawing.Size(96, 16);
            this.chkCover.TabIndex = 4;
            this.chkCover.Text = "覆盖重复数据";
            this.chkCover.UseVisualStyleBackColor = true;
            // 
            // chkClear
            // 
            this.chkClear.AutoSize = true;
            this.chkClear.Location = new System.Drawing.Point(203, 42);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(132, 16);
            this.chkClear.TabIndex = 5;
            this.chkClear.Text = "导入前清空原有数据";
            this.chkClear.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblInfo.Location = new System.Drawing.Point(12, 66);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(736, 18);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "正在读取导入设置...";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 92);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(760, 313);
            this.dgv.TabIndex = 1;
            // 
            // pelBottom
            // 
            this.pelBottom.Controls.Add(this.lblCount);
            this.pelBottom.Controls.Add(this.btImport);
            this.pelBottom.Controls.Add(this.btCancel);
            this.pelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelBottom.Location = new System.Drawing.Point(0, 405);
            this.pelBottom.Name = "pelBottom";
            this.pelBottom.Size = new System.Drawing.Size(760, 45);
            this.pelBottom.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 17);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 12);
            this.lblCount.TabIndex = 0;
            // 
            // btImport
            // 
            this.btImport.Enabled = false;
            this.btImport.Location = new System.Drawing.Point(588, 11);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(75, 25);
            this.btImport.TabIndex = 1;
            this.btImport.Text = "导入";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(673, 11);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmImportExcelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.pelBottom);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "frmImportExcelBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入";
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelBottom.ResumeLayout(false);
            this.pelBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
