using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.arapDetail.initAr
{
    partial class frmInitArEdit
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
            this.cmbDept = new ValteZo.Controls.Data.dSelectBox();
            this.cmbCustomer = new ValteZo.Controls.Data.dSelectBox();
            this.txtAmount = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // cmbDept
            // 
            this.cmbDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.cmbDept.Caption = "部门";
            this.cmbDept.FieldName = "deptId";
            this.cmbDept.LabelWidth = 90;
            this.cmbDept.Location = new Point(35, 21);
            this.cmbDept.Margin = new Padding(2, 2, 2, 2);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.ReadOnly = false;
            this.cmbDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.cmbDept.Size = new Size(313, 25);
            this.cmbDept.TabIndex = 0;
            this.cmbDept.value = null;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.cmbCustomer.Caption = "客户";
            this.cmbCustomer.FieldName = "customerId";
            this.cmbCustomer.LabelWidth = 90;
            this.cmbCustomer.Location = new Point(35, 50);
            this.cmbCustomer.Margin = new Padding(2, 2, 2, 2);
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.ReadOnly = false;
            this.cmbCustomer.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.cmbCustomer.Size = new Size(313, 25);
            this.cmbCustomer.TabIndex = 1;
            this.cmbCustomer.value = null;
            // 
            // txtAmount
            // 
            this.txtAmount.Caption = "初始余额";
            this.txtAmount.FieldName = "amount";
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
            // frmInitArEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 205);
            this.Controls.Add(this.cmbDept);
            this.Controls.Add(this.cmbCustomer);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInitArEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "初始应收款";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dSelectBox cmbDept;
        private ValteZo.Controls.Data.dSelectBox cmbCustomer;
        private ValteZo.Controls.Data.dTextBox txtAmount;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btCancel;
        private Button btOK;
    }
}
