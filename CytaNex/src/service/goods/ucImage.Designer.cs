namespace CytaNex.service.goods
{
    partial class ucImage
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImage));
            this.pelUpload = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pelDelete = new System.Windows.Forms.Panel();
            this.btDelete = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pelUpload.SuspendLayout();
            this.pelDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // pelUpload
            // 
            this.pelUpload.Controls.Add(this.label2);
            this.pelUpload.Controls.Add(this.label1);
            this.pelUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pelUpload.Location = new System.Drawing.Point(52, 56);
            this.pelUpload.Name = "pelUpload";
            this.pelUpload.Size = new System.Drawing.Size(145, 92);
            this.pelUpload.TabIndex = 0;
            this.pelUpload.Visible = false;
            this.pelUpload.Click += new System.EventHandler(this.pelUpload_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "添加图片";
            this.label2.Click += new System.EventHandler(this.pelUpload_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(60, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "+";
            this.label1.Click += new System.EventHandler(this.pelUpload_Click);
            // 
            // pelDelete
            // 
            this.pelDelete.BackColor = System.Drawing.Color.Transparent;
            this.pelDelete.Controls.Add(this.lblName);
            this.pelDelete.Controls.Add(this.btDelete);
            this.pelDelete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelDelete.Location = new System.Drawing.Point(0, 202);
            this.pelDelete.Name = "pelDelete";
            this.pelDelete.Size = new System.Drawing.Size(258, 28);
            this.pelDelete.TabIndex = 1;
            // 
            // btDelete
            // 
            this.btDelete.AutoSize = true;
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
            this.btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDelete.Location = new System.Drawing.Point(198, 8);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(47, 12);
            this.btDelete.TabIndex = 0;
            this.btDelete.Text = "   删除";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 12);
            this.lblName.TabIndex = 1;
            // 
            // ucImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pelDelete);
            this.Controls.Add(this.pelUpload);
            this.Name = "ucImage";
            this.Size = new System.Drawing.Size(258, 230);
            this.pelUpload.ResumeLayout(false);
            this.pelUpload.PerformLayout();
            this.pelDelete.ResumeLayout(false);
            this.pelDelete.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pelUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pelDelete;
        private System.Windows.Forms.Label btDelete;
        private System.Windows.Forms.Label lblName;
    }
}
