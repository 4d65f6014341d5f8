namespace ValteZo.BaseForm
{
    partial class frmGridSetting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.Panel pelButtons;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btReset;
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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pelButtons = new System.Windows.Forms.Panel();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colShow,
            this.colTitle,
            this.colField,
            this.colWidth});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(374, 401);
            this.dgv.TabIndex = 0;
            // 
            // colShow
            // 
            this.colShow.HeaderText = "显示";
            this.colShow.Name = "colShow";
            this.colShow.Width = 50;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "列名";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 140;
            // 
            // colField
            // 
            this.colField.HeaderText = "字段";
            this.colField.Name = "colField";
            this.colField.ReadOnly = true;
            this.colField.Visible = false;
            // 
            // colWidth
            // 
            this.colWidth.HeaderText = "宽度";
            this.colWidth.Name = "colWidth";
            this.colWidth.Width = 80;
            // 
            // pelButtons
            // 
            this.pelButtons.Controls.Add(this.btUp);
            this.pelButtons.Controls.Add(this.btDown);
            this.pelButtons.Controls.Add(this.btReset);
            this.pelButtons.Controls.Add(this.btOK);
            this.pelButtons.Controls.Add(this.btCancel);
            this.pelButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pelButtons.Location = new System.Drawing.Point(374, 0);
            this.pelButtons.Name = "pelButtons";
            this.pelButtons.Size = new System.Drawing.Size(100, 401);
            this.pelButtons.TabIndex = 1;
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(12, 12);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(75, 25);
            this.btUp.TabIndex = 0;
            this.btUp.Text = "上移";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(12, 43);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(75, 25);
            this.btDown.TabIndex = 1;
            this.btDown.Text = "下移";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btReset
            // 
            this.btReset.Location = new System.Drawing.Point(12, 89);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(75, 25);
            this.btReset.TabIndex = 2;
            this.btReset.Text = "恢复默认";
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 326);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(12, 357);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmGridSetting
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(474, 401);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pelButtons);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGridSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表格列设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
