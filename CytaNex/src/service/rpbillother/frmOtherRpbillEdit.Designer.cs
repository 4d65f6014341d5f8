namespace CytaNex.service.rpbillother
{
    partial class frmOtherRpbillEdit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOtherRpbillEdit));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.pelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pelHead = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pelFooter = new System.Windows.Forms.Panel();
            this.picAppr = new System.Windows.Forms.PictureBox();
            this.ucAttachment1 = new CytaNex.service.attachment.ucAttachment();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 256);
            this.dgv.Margin = new System.Windows.Forms.Padding(4);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(1331, 390);
            this.dgv.TabIndex = 29;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1331, 25);
            this.toolStripMain.TabIndex = 30;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // pelTop
            // 
            this.pelTop.Controls.Add(this.ucAttachment1);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTop.Location = new System.Drawing.Point(0, 25);
            this.pelTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new System.Drawing.Size(1331, 42);
            this.pelTop.TabIndex = 31;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(605, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "销售订单";
            // 
            // pelHead
            // 
            this.pelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelHead.Location = new System.Drawing.Point(0, 67);
            this.pelHead.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new System.Drawing.Size(1331, 164);
            this.pelHead.TabIndex = 32;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Location = new System.Drawing.Point(0, 231);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(1331, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 696);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1331, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pelFooter
            // 
            this.pelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelFooter.Location = new System.Drawing.Point(0, 646);
            this.pelFooter.Margin = new System.Windows.Forms.Padding(4);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new System.Drawing.Size(1331, 50);
            this.pelFooter.TabIndex = 35;
            // 
            // picAppr
            // 
            this.picAppr.Image = ((System.Drawing.Image)(resources.GetObject("picAppr.Image")));
            this.picAppr.Location = new System.Drawing.Point(6, 40);
            this.picAppr.Name = "picAppr";
            this.picAppr.Size = new System.Drawing.Size(89, 56);
            this.picAppr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAppr.TabIndex = 36;
            this.picAppr.TabStop = false;
            // 
            // ucAttachment1
            // 
            this.ucAttachment1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucAttachment1.Location = new System.Drawing.Point(1154, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new System.Drawing.Size(177, 42);
            this.ucAttachment1.TabIndex = 4;
            this.ucAttachment1.Visible = false;
            // 
            // frmOtherRpbillEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1331, 718);
            this.Controls.Add(this.picAppr);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.toolStripButtons);
            this.Controls.Add(this.pelFooter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmOtherRpbillEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTransEdit";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgv;
        public System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.Panel pelTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pelHead;
        public System.Windows.Forms.ToolStrip toolStripButtons;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.Panel pelFooter;
        private System.Windows.Forms.PictureBox picAppr;
        private CytaNex.service.attachment.ucAttachment ucAttachment1;
    }
}
