namespace CytaNex.service.customer.detail
{
    partial class CustAttachList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustAttachList));
            this.panel15 = new System.Windows.Forms.Panel();
            this.lviewAtm = new System.Windows.Forms.ListView();
            this.panel18 = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbAddAtt = new System.Windows.Forms.ToolStripButton();
            this.tsbDelAtt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbViewAtt = new System.Windows.Forms.ToolStripButton();
            this.tsbD = new System.Windows.Forms.ToolStripButton();
            this.tsbC = new System.Windows.Forms.ToolStripButton();
            this.tsbB = new System.Windows.Forms.ToolStripButton();
            this.tsbA = new System.Windows.Forms.ToolStripButton();
            this.imgAttach = new System.Windows.Forms.ImageList(this.components);
            this.panel15.SuspendLayout();
            this.panel18.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.lviewAtm);
            this.panel15.Controls.Add(this.panel18);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(2);
            this.panel15.Size = new System.Drawing.Size(750, 313);
            this.panel15.TabIndex = 3;
            // 
            // lviewAtm
            // 
            this.lviewAtm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lviewAtm.HideSelection = false;
            this.lviewAtm.Location = new System.Drawing.Point(2, 40);
            this.lviewAtm.Name = "lviewAtm";
            this.lviewAtm.Size = new System.Drawing.Size(746, 271);
            this.lviewAtm.TabIndex = 3;
            this.lviewAtm.UseCompatibleStateImageBehavior = false;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.toolStrip4);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(2, 2);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(746, 38);
            this.panel18.TabIndex = 1;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddAtt,
            this.tsbDelAtt,
            this.toolStripSeparator3,
            this.tsbViewAtt,
            this.tsbD,
            this.tsbC,
            this.tsbB,
            this.tsbA});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(746, 25);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbAddAtt
            // 
            this.tsbAddAtt.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddAtt.Image")));
            this.tsbAddAtt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddAtt.Name = "tsbAddAtt";
            this.tsbAddAtt.Size = new System.Drawing.Size(76, 22);
            this.tsbAddAtt.Text = "新增附件";
            this.tsbAddAtt.Click += new System.EventHandler(this.tsbAddAtt_Click);
            // 
            // tsbDelAtt
            // 
            this.tsbDelAtt.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelAtt.Image")));
            this.tsbDelAtt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelAtt.Name = "tsbDelAtt";
            this.tsbDelAtt.Size = new System.Drawing.Size(76, 22);
            this.tsbDelAtt.Text = "删除附件";
            this.tsbDelAtt.Click += new System.EventHandler(this.tsbDelAtt_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbViewAtt
            // 
            this.tsbViewAtt.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewAtt.Image")));
            this.tsbViewAtt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewAtt.Name = "tsbViewAtt";
            this.tsbViewAtt.Size = new System.Drawing.Size(76, 22);
            this.tsbViewAtt.Text = "查看附件";
            this.tsbViewAtt.Click += new System.EventHandler(this.tsbViewAtt_ClickAsync);
            // 
            // tsbD
            // 
            this.tsbD.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbD.Checked = true;
            this.tsbD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbD.Image = ((System.Drawing.Image)(resources.GetObject("tsbD.Image")));
            this.tsbD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbD.Name = "tsbD";
            this.tsbD.Size = new System.Drawing.Size(23, 22);
            this.tsbD.Text = "显示详细";
            this.tsbD.Click += new System.EventHandler(this.tsbD_Click);
            // 
            // tsbC
            // 
            this.tsbC.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbC.Image = ((System.Drawing.Image)(resources.GetObject("tsbC.Image")));
            this.tsbC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbC.Name = "tsbC";
            this.tsbC.Size = new System.Drawing.Size(23, 22);
            this.tsbC.Text = "显示列表";
            this.tsbC.Click += new System.EventHandler(this.tsbC_Click);
            // 
            // tsbB
            // 
            this.tsbB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbB.Image = ((System.Drawing.Image)(resources.GetObject("tsbB.Image")));
            this.tsbB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbB.Name = "tsbB";
            this.tsbB.Size = new System.Drawing.Size(23, 22);
            this.tsbB.Text = "显示小图标";
            this.tsbB.Click += new System.EventHandler(this.tsbB_Click);
            // 
            // tsbA
            // 
            this.tsbA.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbA.Image = ((System.Drawing.Image)(resources.GetObject("tsbA.Image")));
            this.tsbA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbA.Name = "tsbA";
            this.tsbA.Size = new System.Drawing.Size(23, 22);
            this.tsbA.Text = "显示大图标";
            this.tsbA.Click += new System.EventHandler(this.tsbA_Click);
            // 
            // imgAttach
            // 
            this.imgAttach.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgAttach.ImageStream")));
            this.imgAttach.TransparentColor = System.Drawing.Color.Transparent;
            this.imgAttach.Images.SetKeyName(0, "jpg");
            this.imgAttach.Images.SetKeyName(1, "doc");
            this.imgAttach.Images.SetKeyName(2, "xls");
            this.imgAttach.Images.SetKeyName(3, "tif");
            this.imgAttach.Images.SetKeyName(4, "bmp");
            this.imgAttach.Images.SetKeyName(5, "pdf");
            // 
            // CustAttachList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel15);
            this.Name = "CustAttachList";
            this.Size = new System.Drawing.Size(750, 313);
            this.panel15.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.ListView lviewAtm;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsbAddAtt;
        private System.Windows.Forms.ToolStripButton tsbDelAtt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbViewAtt;
        private System.Windows.Forms.ToolStripButton tsbD;
        private System.Windows.Forms.ToolStripButton tsbC;
        private System.Windows.Forms.ToolStripButton tsbB;
        private System.Windows.Forms.ToolStripButton tsbA;
        private System.Windows.Forms.ImageList imgAttach;
    }
}
