namespace ValteZo.Controls.Data
{
    partial class dSelectBox
    {
        private System.ComponentModel.IContainer components = null;
        private ValteZo.Controls.Flat.FlatTextBox ctlData;
        protected System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.PictureBox picSelect;
        private System.Windows.Forms.ToolTip toolTip1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dSelectBox));
            this.ctlData = new ValteZo.Controls.Flat.FlatTextBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.picSelect = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlData
            // 
            this.ctlData.Location = new System.Drawing.Point(90, 1);
            this.ctlData.Margin = new System.Windows.Forms.Padding(2);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(143, 21);
            this.ctlData.TabIndex = 6;
            this.toolTip1.SetToolTip(this.ctlData, "双击查看详细列表，在详细列表中可以进行新增修改删除维护数据");
            this.ctlData.DoubleClick += new System.EventHandler(this.picSelect_DoubleClick);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 5;
            this.lblLabel.Text = "标签";
            // 
            // picSelect
            // 
            this.picSelect.BackColor = System.Drawing.Color.White;
            this.picSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSelect.Image = ((System.Drawing.Image)(resources.GetObject("picSelect.Image")));
            this.picSelect.Location = new System.Drawing.Point(212, 4);
            this.picSelect.Name = "picSelect";
            this.picSelect.Size = new System.Drawing.Size(18, 16);
            this.picSelect.TabIndex = 7;
            this.picSelect.TabStop = false;
            this.toolTip1.SetToolTip(this.picSelect, "双击查看详细列表，在视图中可以进行新增修改删除维护数据");
            this.picSelect.DoubleClick += new System.EventHandler(this.picSelect_DoubleClick);
            // 
            // dSelectBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSelect);
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "dSelectBox";
            this.Size = new System.Drawing.Size(244, 23);
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
