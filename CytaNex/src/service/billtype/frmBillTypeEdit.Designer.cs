using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.billtype
{
    partial class frmBillTypeEdit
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
            this.components = new Container();
            this.txtBillTypeId = new ValteZo.Controls.Data.dTextBox();
            this.txtBillTypeName = new ValteZo.Controls.Data.dTextBox();
            this.grpCode = new GroupBox();
            this.txtPrefix = new ValteZo.Controls.Data.dTextBox();
            this.lblCodeType = new Label();
            this.cmbCodeType = new ComboBox();
            this.lblNumLen = new Label();
            this.numLen = new NumericUpDown();
            this.txtSuffix = new ValteZo.Controls.Data.dTextBox();
            this.lblExample = new Label();
            this.chkAutoGenNum = new CheckBox();
            this.chkManualCode = new CheckBox();
            this.chkAutoAudit = new CheckBox();
            this.chkUseFlag = new CheckBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.grpCode.SuspendLayout();
            ((ISupportInitialize)(this.numLen)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBillTypeId
            // 
            this.txtBillTypeId.Caption = "类型编号";
            this.txtBillTypeId.FieldName = "billTypeId";
            this.txtBillTypeId.LabelWidth = 90;
            this.txtBillTypeId.Location = new Point(35, 16);
            this.txtBillTypeId.Margin = new Padding(2, 2, 2, 2);
            this.txtBillTypeId.Name = "txtBillTypeId";
            this.txtBillTypeId.ReadOnly = false;
            this.txtBillTypeId.Size = new Size(242, 25);
            this.txtBillTypeId.TabIndex = 0;
            // 
            // txtBillTypeName
            // 
            this.txtBillTypeName.Caption = "类型名称";
            this.txtBillTypeName.FieldName = "billTypeName";
            this.txtBillTypeName.LabelWidth = 90;
            this.txtBillTypeName.Location = new Point(35, 45);
            this.txtBillTypeName.Margin = new Padding(2, 2, 2, 2);
            this.txtBillTypeName.Name = "txtBillTypeName";
            this.txtBillTypeName.ReadOnly = false;
            this.txtBillTypeName.Size = new Size(313, 25);
            this.txtBillTypeName.TabIndex = 1;
            // 
            // grpCode
            // 
            this.grpCode.Controls.Add(this.txtPrefix);
            this.grpCode.Controls.Add(this.lblCodeType);
            this.grpCode.Controls.Add(this.cmbCodeType);
            this.grpCode.Controls.Add(this.lblNumLen);
            this.grpCode.Controls.Add(this.numLen);
            this.grpCode.Controls.Add(this.txtSuffix);
            this.grpCode.Controls.Add(this.lblExample);
            this.grpCode.Location = new Point(24, 76);
            this.grpCode.Name = "grpCode";
            this.grpCode.Size = new Size(336, 152);
            this.grpCode.TabIndex = 2;
            this.grpCode.TabStop = false;
            this.grpCode.Text = "编号规则";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Caption = "前缀";
            this.txtPrefix.FieldName = "prefix";
            this.txtPrefix.LabelWidth = 90;
            this.txtPrefix.Location = new Point(11, 20);
            this.txtPrefix.Margin = new Padding(2, 2, 2, 2);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.ReadOnly = false;
            this.txtPrefix.Size = new Size(200, 25);
            this.txtPrefix.TabIndex = 0;
            this.txtPrefix.Leave += new System.EventHandler(this.showExample);
            // 
            // lblCodeType
            // 
            this.lblCodeType.AutoSize = true;
            this.lblCodeType.Location = new Point(13, 55);
            this.lblCodeType.Name = "lblCodeType";
            this.lblCodeType.Size = new Size(53, 12);
            this.lblCodeType.Text = "日期格式";
            // 
            // cmbCodeType
            // 
            this.cmbCodeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCodeType.Location = new Point(103, 51);
            this.cmbCodeType.Name = "cmbCodeType";
            this.cmbCodeType.Size = new Size(108, 20);
            this.cmbCodeType.TabIndex = 1;
            this.cmbCodeType.SelectedIndexChanged += new System.EventHandler(this.showExample);
            // 
            // lblNumLen
            // 
            this.lblNumLen.AutoSize = true;
            this.lblNumLen.Location = new Point(13, 81);
            this.lblNumLen.Name = "lblNumLen";
            this.lblNumLen.Size = new Size(65, 12);
            this.lblNumLen.Text = "流水号位数";
            // 
            // numLen
            // 
            this.numLen.Location = new Point(103, 77);
            this.numLen.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numLen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLen.Name = "numLen";
            this.numLen.Size = new Size(60, 21);
            this.numLen.TabIndex = 2;
            this.numLen.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numLen.ValueChanged += new System.EventHandler(this.showExample);
            // 
            // txtSuffix
            // 
            this.txtSuffix.Caption = "后缀";
            this.txtSuffix.FieldName = "suffix";
            this.txtSuffix.LabelWidth = 90;
            this.txtSuffix.Location = new Point(11, 102);
            this.txtSuffix.Margin = new Padding(2, 2, 2, 2);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ReadOnly = false;
            this.txtSuffix.Size = new Size(200, 25);
            this.txtSuffix.TabIndex = 3;
            this.txtSuffix.Leave += new System.EventHandler(this.showExample);
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.ForeColor = Color.Blue;
            this.lblExample.Location = new Point(13, 132);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new Size(0, 12);
            // 
            // chkAutoGenNum
            // 
            this.chkAutoGenNum.AutoSize = true;
            this.chkAutoGenNum.Location = new Point(37, 238);
            this.chkAutoGenNum.Name = "chkAutoGenNum";
            this.chkAutoGenNum.Size = new Size(72, 16);
            this.chkAutoGenNum.TabIndex = 3;
            this.chkAutoGenNum.Text = "自动编号";
            this.chkAutoGenNum.UseVisualStyleBackColor = true;
            // 
            // chkManualCode
            // 
            this.chkManualCode.AutoSize = true;
            this.chkManualCode.Location = new Point(180, 238);
            this.chkManualCode.Name = "chkManualCode";
            this.chkManualCode.Size = new Size(120, 16);
            this.chkManualCode.TabIndex = 4;
            this.chkManualCode.Text = "允许手工修改编号";
            this.chkManualCode.UseVisualStyleBackColor = true;
            // 
            // chkAutoAudit
            // 
            this.chkAutoAudit.AutoSize = true;
            this.chkAutoAudit.Location = new Point(37, 262);
            this.chkAutoAudit.Name = "chkAutoAudit";
            this.chkAutoAudit.Size = new Size(108, 16);
            this.chkAutoAudit.TabIndex = 5;
            this.chkAutoAudit.Text = "保存后自动审核";
            this.chkAutoAudit.UseVisualStyleBackColor = true;
            // 
            // chkUseFlag
            // 
            this.chkUseFlag.AutoSize = true;
            this.chkUseFlag.Location = new Point(180, 262);
            this.chkUseFlag.Name = "chkUseFlag";
            this.chkUseFlag.Size = new Size(48, 16);
            this.chkUseFlag.TabIndex = 6;
            this.chkUseFlag.Text = "启用";
            this.chkUseFlag.UseVisualStyleBackColor = true;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = "description";
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new Point(35, 286);
            this.txtDesc.Margin = new Padding(2, 2, 2, 2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new Size(313, 53);
            this.txtDesc.TabIndex = 7;
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 350);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 350);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmBillTypeEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 386);
            this.Controls.Add(this.txtBillTypeId);
            this.Controls.Add(this.txtBillTypeName);
            this.Controls.Add(this.grpCode);
            this.Controls.Add(this.chkAutoGenNum);
            this.Controls.Add(this.chkManualCode);
            this.Controls.Add(this.chkAutoAudit);
            this.Controls.Add(this.chkUseFlag);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBillTypeEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "单据类型";
            this.grpCode.ResumeLayout(false);
            this.grpCode.PerformLayout();
            ((ISupportInitialize)(this.numLen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtBillTypeId;
        private ValteZo.Controls.Data.dTextBox txtBillTypeName;
        private GroupBox grpCode;
        private ValteZo.Controls.Data.dTextBox txtPrefix;
        private Label lblCodeType;
        private ComboBox cmbCodeType;
        private Label lblNumLen;
        private NumericUpDown numLen;
        private ValteZo.Controls.Data.dTextBox txtSuffix;
        private Label lblExample;
        private CheckBox chkAutoGenNum;
        private CheckBox chkManualCode;
        private CheckBox chkAutoAudit;
        private CheckBox chkUseFlag;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btOK;
        private Button btCancel;
    }
}
