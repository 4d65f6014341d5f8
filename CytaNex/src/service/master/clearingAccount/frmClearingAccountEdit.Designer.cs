using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.master.clearingAccount
{
    partial class frmClearingAccountEdit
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
            this.txtBank = new ValteZo.Controls.Data.dTextBox();
            this.txtAccountNum = new ValteZo.Controls.Data.dTextBox();
            this.txtAccount = new ValteZo.Controls.Data.dTextBox();
            this.txtInitAmount = new ValteZo.Controls.Data.dTextBox();
            this.txtLikeCode = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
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
            this.txtName.Caption = "账户名称";
            this.txtName.FieldName = "accountName";
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(35, 50);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(313, 25);
            this.txtName.TabIndex = 1;
            // 
            // txtBank
            // 
            this.txtBank.Caption = "开户银行";
            this.txtBank.FieldName = "bankName";
            this.txtBank.LabelWidth = 90;
            this.txtBank.Location = new Point(35, 79);
            this.txtBank.Margin = new Padding(2, 2, 2, 2);
            this.txtBank.Name = "txtBank";
            this.txtBank.ReadOnly = false;
            this.txtBank.Size = new Size(313, 25);
            this.txtBank.TabIndex = 2;
            // 
            // txtAccountNum
            // 
            this.txtAccountNum.Caption = "银行账号";
            this.txtAccountNum.FieldName = "accountNum";
            this.txtAccountNum.LabelWidth = 90;
            this.txtAccountNum.Location = new Point(35, 108);
            this.txtAccountNum.Margin = new Padding(2, 2, 2, 2);
            this.txtAccountNum.Name = "txtAccountNum";
            this.txtAccountNum.ReadOnly = false;
            this.txtAccountNum.Size = new Size(313, 25);
            this.txtAccountNum.TabIndex = 3;
            // 
            // txtAccount
            // 
            this.txtAccount.Caption = "开户名称";
            this.txtAccount.FieldName = "account";
            this.txtAccount.LabelWidth = 90;
            this.txtAccount.Location = new Point(35, 137);
            this.txtAccount.Margin = new Padding(2, 2, 2, 2);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.ReadOnly = false;
            this.txtAccount.Size = new Size(313, 25);
            this.txtAccount.TabIndex = 4;
            // 
            // txtInitAmount
            // 
            this.txtInitAmount.Caption = "期初金额";
            this.txtInitAmount.FieldName = "initAmount";
            this.txtInitAmount.LabelWidth = 90;
            this.txtInitAmount.Location = new Point(35, 166);
            this.txtInitAmount.Margin = new Padding(2, 2, 2, 2);
            this.txtInitAmount.Name = "txtInitAmount";
            this.txtInitAmount.ReadOnly = false;
            this.txtInitAmount.Size = new Size(242, 25);
            this.txtInitAmount.TabIndex = 5;
            // 
            // txtLikeCode
            // 
            this.txtLikeCode.Caption = "助记码";
            this.txtLikeCode.FieldName = "likeCode";
            this.txtLikeCode.LabelWidth = 90;
            this.txtLikeCode.Location = new Point(35, 195);
            this.txtLikeCode.Margin = new Padding(2, 2, 2, 2);
            this.txtLikeCode.Name = "txtLikeCode";
            this.txtLikeCode.ReadOnly = false;
            this.txtLikeCode.Size = new Size(242, 25);
            this.txtLikeCode.TabIndex = 6;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = "description";
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new Point(35, 224);
            this.txtDesc.Margin = new Padding(2, 2, 2, 2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new Size(313, 53);
            this.txtDesc.TabIndex = 7;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(125, 285);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new Size(48, 16);
            this.chkDisable.TabIndex = 8;
            this.chkDisable.Text = "停用";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // chkSys
            // 
            this.chkSys.AutoSize = true;
            this.chkSys.Enabled = false;
            this.chkSys.Location = new Point(191, 285);
            this.chkSys.Name = "chkSys";
            this.chkSys.Size = new Size(48, 16);
            this.chkSys.TabIndex = 9;
            this.chkSys.Text = "系统";
            this.chkSys.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 315);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 315);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 10;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmClearingAccountEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 349);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtBank);
            this.Controls.Add(this.txtAccountNum);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.txtInitAmount);
            this.Controls.Add(this.txtLikeCode);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.chkSys);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearingAccountEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "结算账户";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtCode;
        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dTextBox txtBank;
        private ValteZo.Controls.Data.dTextBox txtAccountNum;
        private ValteZo.Controls.Data.dTextBox txtAccount;
        private ValteZo.Controls.Data.dTextBox txtInitAmount;
        private ValteZo.Controls.Data.dTextBox txtLikeCode;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private CheckBox chkDisable;
        private CheckBox chkSys;
        private Button btCancel;
        private Button btOK;
    }
}
