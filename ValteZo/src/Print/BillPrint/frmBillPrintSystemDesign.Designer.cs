namespace ValteZo.Print.BillPrint
{
    partial class frmBillPrintSystemDesign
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
            this.lview = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btCopy = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lview
            // 
            this.lview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lview.FullRowSelect = true;
            this.lview.HideSelection = false;
            this.lview.Location = new System.Drawing.Point(15, 12);
            this.lview.MultiSelect = false;
            this.lview.Name = "lview";
            this.lview.Size = new System.Drawing.Size(486, 252);
            this.lview.TabIndex = 0;
            this.lview.UseCompatibleStateImageBehavior = false;
            this.lview.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 195;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "说明";
            this.columnHeader2.Width = 195;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "类型";
            this.columnHeader3.Width = 80;
            // 
            // btCopy
            // 
            this.btCopy.Location = new System.Drawing.Point(508, 12);
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(93, 23);
            this.btCopy.TabIndex = 1;
            this.btCopy.Text = "引用模板";
            this.btCopy.UseVisualStyleBackColor = true;
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(508, 241);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(93, 23);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // frmBillPrintSystemDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(612, 276);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btCopy);
            this.Controls.Add(this.lview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBillPrintSystemDesign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "公共模板库";
            this.Load += new System.EventHandler(this.frmBillPrintSystemDesign_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lview;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btCopy;
        private System.Windows.Forms.Button btClose;
    }
}
