namespace ValteZo.Controls.Data
{
    partial class dDateRange
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.ctlData = new ValteZo.Controls.Flat.FlatComboBox();
            this.flatDateBox1 = new ValteZo.Controls.Flat.FlatDateBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flatDateBox2 = new ValteZo.Controls.Flat.FlatDateBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 4;
            this.lblLabel.Text = "标签";
            // 
            // ctlData
            // 
            this.ctlData.FormattingEnabled = true;
            this.ctlData.Location = new System.Drawing.Point(90, 1);
            this.ctlData.Margin = new System.Windows.Forms.Padding(2);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(143, 20);
            this.ctlData.TabIndex = 5;
            // 
            // flatDateBox1
            // 
            this.flatDateBox1.CustomFormat = "yyyy-MM-dd";
            this.flatDateBox1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.flatDateBox1.Location = new System.Drawing.Point(3, 1);
            this.flatDateBox1.Margin = new System.Windows.Forms.Padding(2);
            this.flatDateBox1.Name = "flatDateBox1";
            this.flatDateBox1.Size = new System.Drawing.Size(104, 21);
            this.flatDateBox1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(112, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "至";
            // 
            // flatDateBox2
            // 
            this.flatDateBox2.CustomFormat = "yyyy-MM-dd";
            this.flatDateBox2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.flatDateBox2.Location = new System.Drawing.Point(134, 1);
            this.flatDateBox2.Margin = new System.Windows.Forms.Padding(2);
            this.flatDateBox2.Name = "flatDateBox2";
            this.flatDateBox2.Size = new System.Drawing.Size(104, 21);
            this.flatDateBox2.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flatDateBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.flatDateBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(233, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 26);
            this.panel1.TabIndex = 9;
            // 
            // dDateRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "dDateRange";
            this.Size = new System.Drawing.Size(476, 26);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        protected System.Windows.Forms.Label lblLabel;
        private ValteZo.Controls.Flat.FlatComboBox ctlData;
        private ValteZo.Controls.Flat.FlatDateBox flatDateBox1;
        private System.Windows.Forms.Label label1;
        private ValteZo.Controls.Flat.FlatDateBox flatDateBox2;
        private System.Windows.Forms.Panel panel1;
    }
}
