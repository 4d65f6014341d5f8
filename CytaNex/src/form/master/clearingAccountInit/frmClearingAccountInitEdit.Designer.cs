using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.form.master.clearingAccountInit
{
    partial class frmClearingAccountInitEdit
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
            this.selAccount = new ValteZo.Controls.Data.dSelectBox();
            this.selDept = new ValteZo.Controls.Data.dSelectBox();
            this.txtAmount = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // selAccount
            // 
            this.selAccount.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selAccount.Caption = "结算账户";
            this.selAccount.FieldName = "clearingAccountId";
            this.selAccount.LabelWidth = 90;
            this.selAccount.Location = new Point(35, 21);
            this.selAccount.Margin = new Padding(2, 2, 2, 2);
            this.selAccount.Name = "selAccount";
            this.selAccount.ReadOnly = false;
            this.selAccount.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selAccount.Size = new Size(313, 25);
            this.selAccount.TabIndex = 0;
            this.selAccount.value = null;
            // 
            // selDept
            // 
            this.selDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selDept.Caption = "部门";
            this.selDept.FieldName = "deptId";
            this.selDept.LabelWidth = 90;
            this.selDept.Location = new Point(35, 50);
            this.selDept.Margin = new Padding(2, 2, 2, 2);
            this.selDept.Name = "selDept";
            this.selDept.ReadOnly = false;
            this.selDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selDept.Size = new Size(313, 25);
            this.selDept.TabIndex = 1;
            this.selDept.value = null;
            // 
            // txtAmount
            // 
            this.txtAmount.Caption = "期初金额";
            this.txtAmount.FieldName = "initAmount";
            this.txtAmount.LabelWidth = 90;
            this.txtAmount.Location = new Point(35, 79);
            this.txtAmount.Margin = new Padding(2, 2, 2, 2);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = false;
            this.txtAmount.Size = new Size(313, 25);
            this.txtAmount.TabIndex = 2;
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
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 171);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 171);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmClearingAccountInitEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 205);
            this.Controls.Add(this.selAccount);
            this.Controls.Add(this.selDept);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearingAccountInitEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "账户期初";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dSelectBox selAccount;
        private ValteZo.Controls.Data.dSelectBox selDept;
        private ValteZo.Controls.Data.dTextBox txtAmount;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btCancel;
        private Button btOK;
    }
}
