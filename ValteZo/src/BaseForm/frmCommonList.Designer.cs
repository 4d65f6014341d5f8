namespace ValteZo.BaseForm
{
    partial class frmCommonList
    {
        private System.ComponentModel.IContainer components = null;
        public ValteZo.Controls.DataGridViewEx dgv;
        public ValteZo.Controls.ListStatus listStatus1;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel pelSearch;
        private ValteZo.Controls.SearchPanel searchPanel1;
        public System.Windows.Forms.Panel pelCond;
        public System.Windows.Forms.Label lblCond;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pelSearch = new System.Windows.Forms.Panel();
            this.searchPanel1 = new ValteZo.Controls.SearchPanel();
            this.pelCond = new System.Windows.Forms.Panel();
            this.lblCond = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.pelSearch.SuspendLayout();
            this.pelCond.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 122);
            this.dgv.Margin = new System.Windows.Forms.Padding(4);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(1199, 484);
            this.dgv.TabIndex = 5;
            // 
            // listStatus1
            // 
            this.listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listStatus1.Location = new System.Drawing.Point(0, 606);
            this.listStatus1.Margin = new System.Windows.Forms.Padding(5);
            this.listStatus1.Name = "listStatus1";
            this.listStatus1.Size = new System.Drawing.Size(1199, 38);
            this.listStatus1.TabIndex = 10;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1199, 31);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(16, 15);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "加载中..";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pelCond);
            this.panel1.Controls.Add(this.pelSearch);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1199, 91);
            this.panel1.TabIndex = 12;
            // 
            // pelSearch
            // 
            this.pelSearch.Controls.Add(this.searchPanel1);
            this.pelSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.pelSearch.Location = new System.Drawing.Point(820, 0);
            this.pelSearch.Margin = new System.Windows.Forms.Padding(4);
            this.pelSearch.Name = "pelSearch";
            this.pelSearch.Size = new System.Drawing.Size(379, 91);
            this.pelSearch.TabIndex = 3;
            // 
            // searchPanel1
            // 
            this.searchPanel1.Location = new System.Drawing.Point(9, 11);
            this.searchPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.searchPanel1.Name = "searchPanel1";
            this.searchPanel1.Size = new System.Drawing.Size(349, 71);
            this.searchPanel1.TabIndex = 2;
            // 
            // pelCond
            // 
            this.pelCond.Controls.Add(this.lblCond);
            this.pelCond.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelCond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pelCond.Location = new System.Drawing.Point(0, 56);
            this.pelCond.Margin = new System.Windows.Forms.Padding(4);
            this.pelCond.Name = "pelCond";
            this.pelCond.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.pelCond.Size = new System.Drawing.Size(820, 35);
            this.pelCond.TabIndex = 5;
            // 
            // lblCond
            // 
            this.lblCond.AutoSize = true;
            this.lblCond.Location = new System.Drawing.Point(17, 8);
            this.lblCond.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCond.Name = "lblCond";
            this.lblCond.Size = new System.Drawing.Size(53, 20);
            this.lblCond.TabIndex = 1;
            this.lblCond.Text = "label1";
            // 
            // frmCommonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 644);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.listStatus1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmCommonList";
            this.Text = "frmCommonList";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pelSearch.ResumeLayout(false);
            this.pelCond.ResumeLayout(false);
            this.pelCond.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
