namespace ValteZo.Controls.Data
{
    partial class xDateFromTo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xDateFromTo));
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblLabel = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.pelData = new System.Windows.Forms.Panel();
            this.picSelectDate = new System.Windows.Forms.PictureBox();
            this.pelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectDate)).BeginInit();
            this.SuspendLayout();
            // 
            // dtFrom
            // 
            this.dtFrom.BackColor = System.Drawing.Color.White;
            this.dtFrom.CustomFormat = "yyyy-MM-dd";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(0, 2);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(89, 21);
            this.dtFrom.TabIndex = 3;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(7, 6);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(29, 12);
            this.lblLabel.TabIndex = 6;
            this.lblLabel.Text = "标签";
            // 
            // dtTo
            // 
            this.dtTo.BackColor = System.Drawing.Color.White;
            this.dtTo.CustomFormat = "yyyy-MM-dd";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(111, 2);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(88, 21);
            this.dtTo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(91, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "至";
            // 
            // pelData
            // 
            this.pelData.Controls.Add(this.dtFrom);
            this.pelData.Controls.Add(this.dtTo);
            this.pelData.Controls.Add(this.picSelectDate);
            this.pelData.Controls.Add(this.label1);
            this.pelData.Location = new System.Drawing.Point(62, 0);
            this.pelData.Name = "pelData";
            this.pelData.Size = new System.Drawing.Size(242, 25);
            this.pelData.TabIndex = 7;
            // 
            // picSelectDate
            // 
            this.picSelectDate.Image = ((System.Drawing.Image)(resources.GetObject("picSelectDate.Image")));
            this.picSelectDate.Location = new System.Drawing.Point(201, 3);
            this.picSelectDate.Name = "picSelectDate";
            this.picSelectDate.Size = new System.Drawing.Size(36, 19);
            this.picSelectDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSelectDate.TabIndex = 5;
            this.picSelectDate.TabStop = false;
            // 
            // xDateFromTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.pelData);
            this.Name = "xDateFromTo";
            this.Size = new System.Drawing.Size(308, 27);
            this.pelData.ResumeLayout(false);
            this.pelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.DateTimePicker dtFrom;
        protected System.Windows.Forms.Label lblLabel;
        public System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picSelectDate;
        public System.Windows.Forms.Panel pelData;
    }
}
