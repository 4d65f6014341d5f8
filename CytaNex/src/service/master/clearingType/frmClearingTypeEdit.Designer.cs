using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.master.clearingType
{
    partial class frmClearingTypeEdit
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
            this.txtCode = new ValteZo.Controls.Data.dTextBox();
            this.txtName = new ValteZo.Controls.Data.dTextBox();
            this.selAccount = new ValteZo.Controls.Data.dSelectBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.chkCashBala = new CheckBox();
            this.chkDisable = new CheckBox();
            this.chkSys = new CheckBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.Caption = "编码";
            this.txtCode.FieldName = "code";
            this.txtCode.LabelWidth = 90;
            this.txtCode.Location = new Point(35, 21);
            this.txtCode.Margin = new Padding(2, 2, 2, 2);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new Size(242, 25);
            this.txtCode.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Caption = "结算方式";
            this.txtName.FieldName = "clearingTypeName";
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(35, 50);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(313, 25);
            this.txtName.TabIndex = 1;
            // 
            // selAccount
            // 
            this.selAccount.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selAccount.Caption = "结算账户";
            this.selAccount.FieldName = "clearingAccountId";
            this.selAccount.LabelWidth = 90;
            this.selAccount.Location = new Point(35, 79);
            this.selAccount.Margin = new Padding(2, 2, 2, 2);
            this.selAccount.Name = "selAccount";
            this.selAccount.ReadOnly = false;
            this.selAccount.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selAccount.Size = new Size(313, 25);
            this.selAccount.TabIndex = 2;
            this.selAccount.value = null;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = "description";
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new Point(35, 108);
            this.txtDesc.Margin = new Padding(2, 2, 2, 2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new Size(313, 53);
            this.txtDesc.TabIndex = 3;
            // 
            // chkCashBala
            // 
            this.chkCashBala.AutoSize = true;
            this.chkCashBala.Location = new Point(125, 169);
            this.chkCashBala.Name = "chkCashBala";
            this.chkCashBala.Size = new Size(48, 16);
            this.chkCashBala.TabIndex = 4;
            this.chkCashBala.Text = "现结";
            this.chkCashBala.UseVisualStyleBackColor = true;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(191, 169);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new Size(48, 16);
            this.chkDisable.TabIndex = 5;
            this.chkDisable.Text = "停用";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // chkSys
            // 
            this.chkSys.AutoSize = true;
            this.chkSys.Enabled = false;
            this.chkSys.Location = new Point(257, 169);
            this.chkSys.Name = "chkSys";
            this.chkSys.Size = new Size(48, 16);
            this.chkSys.TabIndex = 6;
            this.chkSys.Text = "系统";
            this.chkSys.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 199);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 199);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmClearingTypeEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 233);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.selAccount);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.chkCashBala);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.chkSys);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearingTypeEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "结算方式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtCode;
        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dSelectBox selAccount;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private CheckBox chkCashBala;
        private CheckBox chkDisable;
        private CheckBox chkSys;
        private Button btCancel;
        private Button btOK;
    }
}
