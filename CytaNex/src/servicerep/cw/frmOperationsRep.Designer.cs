namespace CytaNex.servicerep.cw
{
    partial class frmOperationsRep
    {
        private System.ComponentModel.IContainer components = null;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.pnlCond = new System.Windows.Forms.Panel();
            this.dtDateRange = new ValteZo.Controls.Data.dDateRange();
            this.lblYear = new System.Windows.Forms.Label();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.lvOverview = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.grpSales = new System.Windows.Forms.ListViewGroup("销售", System.Windows.Forms.HorizontalAlignment.Left);
            this.grpPurchase = new System.Windows.Forms.ListViewGroup("采购", System.Windows.Forms.HorizontalAlignment.Left);
            this.grpArap = new System.Windows.Forms.ListViewGroup("往来", System.Windows.Forms.HorizontalAlignment.Left);
            this.grpFunds = new System.Windows.Forms.ListViewGroup("资金", System.Windows.Forms.HorizontalAlignment.Left);
            this.grpCosts = new System.Windows.Forms.ListViewGroup("费用", System.Windows.Forms.HorizontalAlignment.Left);
            this.pnlQrCode = new System.Windows.Forms.Panel();
            this.picQrCode = new System.Windows.Forms.PictureBox();
            this.lblQrCode = new System.Windows.Forms.Label();
            this.lblProfit = new System.Windows.Forms.Label();
            this.dgvProfit = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.pnlCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.pnlQrCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfit)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            this.toolStripSeparator1,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 45);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::ValteZo.Properties.Resources.refresh;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(36, 42);
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::ValteZo.Properties.Resources.close;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(36, 42);
            this.tsbClose.Text = "关闭";
            this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // pnlCond
            // 
            this.pnlCond.Controls.Add(this.dtDateRange);
            this.pnlCond.Controls.Add(this.lblYear);
            this.pnlCond.Controls.Add(this.nudYear);
            this.pnlCond.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCond.Location = new System.Drawing.Point(0, 45);
            this.pnlCond.Name = "pnlCond";
            this.pnlCond.Size = new System.Drawing.Size(900, 36);
            this.pnlCond.TabIndex = 1;
            // 
            // dtDateRange
            // 
            this.dtDateRange.Caption = "日期";
            this.dtDateRange.FieldName = "transDateRange";
            this.dtDateRange.LabelWidth = 40;
            this.dtDateRange.Location = new System.Drawing.Point(8, 6);
            this.dtDateRange.Name = "dtDateRange";
            this.dtDateRange.Size = new System.Drawing.Size(420, 25);
            this.dtDateRange.TabIndex = 0;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(450, 12);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(53, 12);
            this.lblYear.TabIndex = 1;
            this.lblYear.Text = "利润年度";
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(510, 8);
            this.nudYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(70, 21);
            this.nudYear.TabIndex = 2;
            this.nudYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudYear.ValueChanged += new System.EventHandler(this.nudYear_ValueChanged);
            // 
            // lvOverview
            // 
            this.lvOverview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colValue});
            this.lvOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOverview.FullRowSelect = true;
            this.lvOverview.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            this.grpSales,
            this.grpPurchase,
            this.grpArap,
            this.grpFunds,
            this.grpCosts});
            this.lvOverview.HideSelection = false;
            this.lvOverview.Location = new System.Drawing.Point(0, 81);
            this.lvOverview.Name = "lvOverview";
            this.lvOverview.Size = new System.Drawing.Size(680, 335);
            this.lvOverview.TabIndex = 3;
            this.lvOverview.UseCompatibleStateImageBehavior = false;
            this.lvOverview.View = System.Windows.Forms.View.Details;
            // 
            // colTitle
            // 
            this.colTitle.Text = "项目";
            this.colTitle.Width = 180;
            // 
            // colValue
            // 
            this.colValue.Text = "金额";
            this.colValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colValue.Width = 160;
            // 
            // pnlQrCode
            // 
            this.pnlQrCode.Controls.Add(this.lblQrCode);
            this.pnlQrCode.Controls.Add(this.picQrCode);
            this.pnlQrCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlQrCode.Location = new System.Drawing.Point(680, 81);
            this.pnlQrCode.Name = "pnlQrCode";
            this.pnlQrCode.Size = new System.Drawing.Size(220, 335);
            this.pnlQrCode.TabIndex = 4;
            // 
            // picQrCode
            // 
            this.picQrCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.picQrCode.Location = new System.Drawing.Point(0, 0);
            this.picQrCode.Name = "picQrCode";
            this.picQrCode.Size = new System.Drawing.Size(220, 210);
            this.picQrCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQrCode.TabIndex = 0;
            this.picQrCode.TabStop = false;
            // 
            // lblQrCode
            // 
            this.lblQrCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQrCode.Location = new System.Drawing.Point(0, 210);
            this.lblQrCode.Name = "lblQrCode";
            this.lblQrCode.Size = new System.Drawing.Size(220, 24);
            this.lblQrCode.TabIndex = 1;
            this.lblQrCode.Text = "手机扫码查看经营概况";
            this.lblQrCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProfit
            // 
            this.lblProfit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProfit.Location = new System.Drawing.Point(0, 416);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblProfit.Size = new System.Drawing.Size(900, 24);
            this.lblProfit.TabIndex = 5;
            this.lblProfit.Text = "月度利润";
            this.lblProfit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvProfit
            // 
            this.dgvProfit.AllowUserToAddRows = false;
            this.dgvProfit.AllowUserToDeleteRows = false;
            this.dgvProfit.BackgroundColor = System.Drawing.Color.White;
            this.dgvProfit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvProfit.Location = new System.Drawing.Point(0, 440);
            this.dgvProfit.Name = "dgvProfit";
            this.dgvProfit.ReadOnly = true;
            this.dgvProfit.RowHeadersVisible = false;
            this.dgvProfit.Size = new System.Drawing.Size(900, 200);
            this.dgvProfit.TabIndex = 6;
            // 
            // frmOperationsRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.lvOverview);
            this.Controls.Add(this.pnlQrCode);
            this.Controls.Add(this.lblProfit);
            this.Controls.Add(this.dgvProfit);
            this.Controls.Add(this.pnlCond);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOperationsRep";
            this.Text = "经营概况";
            this.Load += new System.EventHandler(this.frmOperationsRep_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlCond.ResumeLayout(false);
            this.pnlCond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.pnlQrCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQrCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.Panel pnlCond;
        private ValteZo.Controls.Data.dDateRange dtDateRange;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.ListView lvOverview;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ListViewGroup grpSales;
        private System.Windows.Forms.ListViewGroup grpPurchase;
        private System.Windows.Forms.ListViewGroup grpArap;
        private System.Windows.Forms.ListViewGroup grpFunds;
        private System.Windows.Forms.ListViewGroup grpCosts;
        private System.Windows.Forms.Panel pnlQrCode;
        private System.Windows.Forms.PictureBox picQrCode;
        private System.Windows.Forms.Label lblQrCode;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.DataGridView dgvProfit;
    }
}
