using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.costing
{
    partial class frmBalaPeriodInv
    {
        private IContainer components = null;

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
            this.dgv = new DataGridView();
            this.lblPeriod = new Label();
            this.btBala = new Button();
            this.btClose = new Button();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv.BackgroundColor = SystemColors.Window;
            this.dgv.Location = new Point(12, 12);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.Size = new Size(396, 200);
            this.dgv.TabIndex = 0;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.ForeColor = Color.Blue;
            this.lblPeriod.Location = new Point(12, 224);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(0, 12);
            this.lblPeriod.TabIndex = 1;
            // 
            // btBala
            // 
            this.btBala.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btBala.Location = new Point(240, 248);
            this.btBala.Name = "btBala";
            this.btBala.Size = new Size(80, 25);
            this.btBala.TabIndex = 2;
            this.btBala.Text = "结账";
            this.btBala.UseVisualStyleBackColor = true;
            this.btBala.Click += new System.EventHandler(this.btBala_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btClose.Location = new Point(328, 248);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmBalaPeriodInv
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 285);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btBala);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBalaPeriodInv";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "期末结账";
            this.Load += new System.EventHandler(this.frmBalaPeriodInv_Load);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dgv;
        private Label lblPeriod;
        private Button btBala;
        private Button btClose;
    }
}
