namespace ValteZo.BaseForm
{
    partial class frmCommonSelectListDialog
    {
        private System.ComponentModel.IContainer components = null;
        public ValteZo.Controls.DataGridViewEx dgv;
        public ValteZo.Controls.ListStatus listStatus1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private ValteZo.Controls.SearchPanel1 searchPanel11;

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
            this.components = new System.ComponentModel.Container();
            this.dgv = new ValteZo.Controls.DataGridViewEx();
            this.listStatus1 = new ValteZo.Controls.ListStatus();
            this.panel1 = new System.Windows.Forms.Panel();
            this.searchPanel11 = new ValteZo.Controls.SearchPanel1();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 75);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(760, 345);
            this.dgv.TabIndex = 9;
            // 
            // listStatus1
            // 
            this.listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listStatus1.Location = new System.Drawing.Point(0, 420);
            this.listStatus1.Name = "listStatus1";
            this.listStatus1.Size = new System.Drawing.Size(760, 30);
            this.listStatus1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchPanel11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(760, 50);
            this.panel1.TabIndex = 11;
            // 
            // searchPanel11
            // 
            this.searchPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchPanel11.Location = new System.Drawing.Point(8, 8);
            this.searchPanel11.Name = "searchPanel11";
            this.searchPanel11.Size = new System.Drawing.Size(744, 34);
            this.searchPanel11.TabIndex = 0;
            this.searchPanel11.TextBoxWidth = 410;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // frmCommonSelectListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.listStatus1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "frmCommonSelectListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
