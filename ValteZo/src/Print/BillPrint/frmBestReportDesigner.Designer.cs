namespace ValteZo.Print.BillPrint
{
    partial class frmBestReportDesigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCombin = new System.Windows.Forms.ToolStripButton();
            this.tsbCancelCombin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbInsertRow = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertColumn = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveRow = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveColumn = new System.Windows.Forms.ToolStripButton();
            this.tsbAddRow = new System.Windows.Forms.ToolStripButton();
            this.tsbAddColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslCellType = new System.Windows.Forms.ToolStripLabel();
            this.tscCellType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlDesign = new System.Windows.Forms.Panel();
            this.pgProperty = new System.Windows.Forms.PropertyGrid();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbPreview,
            this.toolStripSeparator1,
            this.tsbCombin,
            this.tsbCancelCombin,
            this.toolStripSeparator2,
            this.tsbInsertRow,
            this.tsbInsertColumn,
            this.tsbRemoveRow,
            this.tsbRemoveColumn,
            this.tsbAddRow,
            this.tsbAddColumn,
            this.toolStripSeparator3,
            this.tslCellType,
            this.tscCellType,
            this.toolStripSeparator4,
            this.tsbReport,
            this.toolStripSeparator5,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Text = "预览";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCombin
            // 
            this.tsbCombin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCombin.Name = "tsbCombin";
            this.tsbCombin.Text = "合并单元格";
            this.tsbCombin.Click += new System.EventHandler(this.tsbCombin_Click);
            // 
            // tsbCancelCombin
            // 
            this.tsbCancelCombin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCancelCombin.Name = "tsbCancelCombin";
            this.tsbCancelCombin.Text = "取消合并";
            this.tsbCancelCombin.Click += new System.EventHandler(this.tsbCancelCombin_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbInsertRow
            // 
            this.tsbInsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInsertRow.Name = "tsbInsertRow";
            this.tsbInsertRow.Text = "插入行";
            this.tsbInsertRow.Click += new System.EventHandler(this.tsbInsertRow_Click);
            // 
            // tsbInsertColumn
            // 
            this.tsbInsertColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInsertColumn.Name = "tsbInsertColumn";
            this.tsbInsertColumn.Text = "插入列";
            this.tsbInsertColumn.Click += new System.EventHandler(this.tsbInsertColumn_Click);
            // 
            // tsbRemoveRow
            // 
            this.tsbRemoveRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRemoveRow.Name = "tsbRemoveRow";
            this.tsbRemoveRow.Text = "删除行";
            this.tsbRemoveRow.Click += new System.EventHandler(this.tsbRemoveRow_Click);
            // 
            // tsbRemoveColumn
            // 
            this.tsbRemoveColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRemoveColumn.Name = "tsbRemoveColumn";
            this.tsbRemoveColumn.Text = "删除列";
            this.tsbRemoveColumn.Click += new System.EventHandler(this.tsbRemoveColumn_Click);
            // 
            // tsbAddRow
            // 
            this.tsbAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddRow.Name = "tsbAddRow";
            this.tsbAddRow.Text = "追加行";
            this.tsbAddRow.Click += new System.EventHandler(this.tsbAddRow_Click);
            // 
            // tsbAddColumn
            // 
            this.tsbAddColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddColumn.Name = "tsbAddColumn";
            this.tsbAddColumn.Text = "追加列";
            this.tsbAddColumn.Click += new System.EventHandler(this.tsbAddColumn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslCellType
            // 
            this.tslCellType.Name = "tslCellType";
            this.tslCellType.Text = "单元格类型：";
            // 
            // tscCellType
            // 
            this.tscCellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscCellType.Name = "tscCellType";
            this.tscCellType.Size = new System.Drawing.Size(100, 25);
            this.tscCellType.SelectedIndexChanged += new System.EventHandler(this.tscCellType_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbReport
            // 
            this.tsbReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Text = "报表属性";
            this.tsbReport.Click += new System.EventHandler(this.tsbReport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "关闭";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlDesign);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pgProperty);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 625);
            this.splitContainer1.SplitterDistance = 720;
            this.splitContainer1.TabIndex = 1;
            // 
            // pnlDesign
            // 
            this.pnlDesign.AutoScroll = true;
            this.pnlDesign.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesign.Location = new System.Drawing.Point(0, 0);
            this.pnlDesign.Name = "pnlDesign";
            this.pnlDesign.Size = new System.Drawing.Size(720, 625);
            this.pnlDesign.TabIndex = 0;
            // 
            // pgProperty
            // 
            this.pgProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgProperty.Location = new System.Drawing.Point(0, 0);
            this.pgProperty.Name = "pgProperty";
            this.pgProperty.Size = new System.Drawing.Size(276, 625);
            this.pgProperty.TabIndex = 0;
            this.pgProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgProperty_PropertyValueChanged);
            // 
            // frmBestReportDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmBestReportDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表设计器";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbCombin;
        private System.Windows.Forms.ToolStripButton tsbCancelCombin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbInsertRow;
        private System.Windows.Forms.ToolStripButton tsbInsertColumn;
        private System.Windows.Forms.ToolStripButton tsbRemoveRow;
        private System.Windows.Forms.ToolStripButton tsbRemoveColumn;
        private System.Windows.Forms.ToolStripButton tsbAddRow;
        private System.Windows.Forms.ToolStripButton tsbAddColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslCellType;
        private System.Windows.Forms.ToolStripComboBox tscCellType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlDesign;
        private System.Windows.Forms.PropertyGrid pgProperty;
    }
}
