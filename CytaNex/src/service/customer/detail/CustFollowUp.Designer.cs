namespace CytaNex.service.customer.detail
{
    partial class CustFollowUp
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
            this.pelInput = new System.Windows.Forms.Panel();
            this.btAdd = new System.Windows.Forms.Button();
            this.txtContent = new ValteZo.Controls.Data.dMemoBox();
            this.selType = new ValteZo.Controls.Data.dSelectBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pelInput.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pelInput
            // 
            this.pelInput.Controls.Add(this.btAdd);
            this.pelInput.Controls.Add(this.txtContent);
            this.pelInput.Controls.Add(this.selType);
            this.pelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelInput.Location = new System.Drawing.Point(0, 0);
            this.pelInput.Name = "pelInput";
            this.pelInput.Size = new System.Drawing.Size(577, 92);
            this.pelInput.TabIndex = 0;
            // 
            // selType
            // 
            this.selType.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Phone;
            this.selType.Caption = "跟进方式";
            this.selType.FieldName = "followUpTypeId";
            this.selType.LabelWidth = 70;
            this.selType.Location = new System.Drawing.Point(8, 6);
            this.selType.Margin = new System.Windows.Forms.Padding(2);
            this.selType.Name = "selType";
            this.selType.ReadOnly = false;
            this.selType.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.Show;
            this.selType.Size = new System.Drawing.Size(241, 25);
            this.selType.TabIndex = 0;
            this.selType.value = null;
            // 
            // txtContent
            // 
            this.txtContent.Caption = "跟进内容";
            this.txtContent.FieldName = "content";
            this.txtContent.LabelWidth = 70;
            this.txtContent.Location = new System.Drawing.Point(8, 35);
            this.txtContent.Margin = new System.Windows.Forms.Padding(2);
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = false;
            this.txtContent.Size = new System.Drawing.Size(460, 53);
            this.txtContent.TabIndex = 1;
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(478, 65);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 2;
            this.btAdd.Text = "添加跟进";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 92);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(577, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::ValteZo.Properties.Resources.delete1;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(52, 22);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 117);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(577, 170);
            this.dgv.TabIndex = 31;
            // 
            // CustFollowUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pelInput);
            this.Name = "CustFollowUp";
            this.Size = new System.Drawing.Size(577, 287);
            this.pelInput.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pelInput;
        private System.Windows.Forms.Button btAdd;
        private ValteZo.Controls.Data.dMemoBox txtContent;
        private ValteZo.Controls.Data.dSelectBox selType;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        public System.Windows.Forms.DataGridView dgv;
    }
}
