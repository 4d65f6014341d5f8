using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.billtype
{
    partial class frmCodeSettting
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
            this.colBillTypeId = new DataGridViewTextBoxColumn();
            this.colBillTypeName = new DataGridViewTextBoxColumn();
            this.colPrefix = new DataGridViewTextBoxColumn();
            this.colCodeType = new DataGridViewComboBoxColumn();
            this.colNumLen = new DataGridViewTextBoxColumn();
            this.colSuffix = new DataGridViewTextBoxColumn();
            this.colExample = new DataGridViewTextBoxColumn();
            this.lblInfo = new Label();
            this.btSave = new Button();
            this.btClose = new Button();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv.BackgroundColor = SystemColors.Window;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.colBillTypeId,
            this.colBillTypeName,
            this.colPrefix,
            this.colCodeType,
            this.colNumLen,
            this.colSuffix,
            this.colExample});
            this.dgv.Location = new Point(12, 12);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 20;
            this.dgv.Size = new Size(660, 380);
            this.dgv.TabIndex = 0;
            this.dgv.CellEndEdit += new DataGridViewCellEventHandler(this.dgv_CellEndEdit);
            // 
            // colBillTypeId
            // 
            this.colBillTypeId.HeaderText = "类型编号";
            this.colBillTypeId.Name = "billTypeId";
            this.colBillTypeId.ReadOnly = true;
            this.colBillTypeId.Width = 70;
            // 
            // colBillTypeName
            // 
            this.colBillTypeName.HeaderText = "单据类型";
            this.colBillTypeName.Name = "billTypeName";
            this.colBillTypeName.ReadOnly = true;
            this.colBillTypeName.Width = 110;
            // 
            // colPrefix
            // 
            this.colPrefix.HeaderText = "前缀";
            this.colPrefix.Name = "prefix";
            this.colPrefix.Width = 70;
            // 
            // colCodeType
            // 
            this.colCodeType.HeaderText = "日期格式";
            this.colCodeType.Name = "codeType";
            this.colCodeType.Width = 90;
            // 
            // colNumLen
            // 
            this.colNumLen.HeaderText = "流水号位数";
            this.colNumLen.Name = "numLen";
            this.colNumLen.Width = 80;
            // 
            // colSuffix
            // 
            this.colSuffix.HeaderText = "后缀";
            this.colSuffix.Name = "suffix";
            this.colSuffix.Width = 60;
            // 
            // colExample
            // 
            this.colExample.HeaderText = "编号示例";
            this.colExample.Name = "example";
            this.colExample.ReadOnly = true;
            this.colExample.Width = 150;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 404);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(300, 12);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "单据编号 = 前缀 + 日期 + 流水号 + 后缀，流水号每天从1开始。";
            // 
            // btSave
            // 
            this.btSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btSave.Location = new Point(504, 398);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(80, 25);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "保存";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btClose.Location = new Point(592, 398);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 25);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmCodeSettting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 434);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClose);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "frmCodeSettting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编码规则";
            this.Load += new System.EventHandler(this.frmCodeSettting_Load);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dgv;
        private DataGridViewTextBoxColumn colBillTypeId;
        private DataGridViewTextBoxColumn colBillTypeName;
        private DataGridViewTextBoxColumn colPrefix;
        private DataGridViewComboBoxColumn colCodeType;
        private DataGridViewTextBoxColumn colNumLen;
        private DataGridViewTextBoxColumn colSuffix;
        private DataGridViewTextBoxColumn colExample;
        private Label lblInfo;
        private Button btSave;
        private Button btClose;
    }
}
