namespace CytaNex.service.jd.maintain
{
    partial class frmMaintainEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.Panel pelTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pelHead;
        private System.Windows.Forms.ToolStrip toolStripButtons;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel pelFooter;
        private CytaNex.service.attachment.ucAttachment ucAttachment1;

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
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.pelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pelHead = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pelFooter = new System.Windows.Forms.Panel();
            this.ucAttachment1 = new CytaNex.service.attachment.ucAttachment();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 281);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(998, 231);
            this.dgv.TabIndex = 29;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(998, 25);
            this.toolStripMain.TabIndex = 30;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // pelTop
            // 
            this.pelTop.Controls.Add(this.ucAttachment1);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTop.Location = new System.Drawing.Point(0, 25);
            this.pelTop.Margin = new System.Windows.Forms.Padding(2);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new System.Drawing.Size(998, 40);
            this.pelTop.TabIndex = 31;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(454, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "维修单";
            // 
            // pelHead
            // 
            this.pelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelHead.Location = new System.Drawing.Point(0, 65);
            this.pelHead.Margin = new System.Windows.Forms.Padding(2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new System.Drawing.Size(998, 191);
            this.pelHead.TabIndex = 32;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Location = new System.Drawing.Point(0, 256);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(998, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(998, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pelFooter
            // 
            this.pelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelFooter.Location = new System.Drawing.Point(0, 512);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new System.Drawing.Size(998, 40);
            this.pelFooter.TabIndex = 35;
            // 
            // ucAttachment1
            // 
            this.ucAttachment1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucAttachment1.Location = new System.Drawing.Point(821, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new System.Drawing.Size(177, 40);
            this.ucAttachment1.TabIndex = 4;
            this.ucAttachment1.Visible = false;
            // 
            // frmMaintainEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 574);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.toolStripButtons);
            this.Controls.Add(this.pelFooter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmMaintainEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "维修单";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
