namespace ValteZo.Controls.Data
{
    partial class dDateBox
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
            this.lblLabel = new System.Windows.Forms.Label();
            this.ctlData = new ValteZo.Controls.Flat.FlatDateBox();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(4, 6);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(37, 15);
            this.lblLabel.TabIndex = 5;
            this.lblLabel.Text = "标签";
            // 
            // ctlData
            // 
            this.ctlData.Location = new System.Drawing.Point(120, 1);
            this.ctlData.Name = "ctlData";
            this.ctlData.Size = new System.Drawing.Size(189, 25);
            this.ctlData.TabIndex = 6;
            // 
            // dDateBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlData);
            this.Controls.Add(this.lblLabel);
            this.Name = "dDateBox";
            this.Size = new System.Drawing.Size(313, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblLabel;
        private ValteZo.Controls.Flat.FlatDateBox ctlData;
    }
}
