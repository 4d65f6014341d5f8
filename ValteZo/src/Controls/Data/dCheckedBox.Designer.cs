namespace ValteZo.Controls.Data
{
    partial class dCheckedBox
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
            this.ctlData = new System.Windows.Forms.CheckBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctlData
            // 
            this.ctlData.AutoSize = true;
            this.ctlData.Location = new System.Drawing.Point(70, 5);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(78, 16);
            this.ctlData.TabIndex = 0;
            this.ctlData.Text = "checkBox1";
            this.ctlData.UseVisualStyleBackColor = true;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(3, 5);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Text = "标签";
            // 
            // dCheckedBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.ctlData);
            this.Name = "dCheckedBox";
            this.Size = new System.Drawing.Size(151, 24);
            this.Height = 24;
            this.Left = 15;
            this.Top = 15;
            this.Width = 151;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.CheckBox ctlData;
        private System.Windows.Forms.Label lblLabel;
    }
}
