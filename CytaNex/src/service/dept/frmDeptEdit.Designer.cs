using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.dept
{
    partial class frmDeptEdit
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
            this.txtDept = new ValteZo.Controls.Data.dTextBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.txtCode = new ValteZo.Controls.Data.dTextBox();
            this.txtTel = new ValteZo.Controls.Data.dTextBox();
            this.txtAddress = new ValteZo.Controls.Data.dMemoBox();
            this.chkDisable = new CheckBox();
            this.SuspendLayout();
            // 
            // txtDept
            // 
            this.txtDept.Caption = "部门名称";
            this.txtDept.FieldName = null;
            this.txtDept.LabelWidth = 90;
            this.txtDept.Location = new Point(35, 50);
            this.txtDept.Margin = new Padding(2, 2, 2, 2);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = false;
            this.txtDept.Size = new Size(313, 25);
            this.txtDept.TabIndex = 0;
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(260, 196);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(179, 196);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 16;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtCode
            // 
            this.txtCode.Caption = "部门编码";
            this.txtCode.FieldName = "deptCode";
            this.txtCode.LabelWidth = 90;
            this.txtCode.Location = new Point(35, 21);
            this.txtCode.Margin = new Padding(2, 2, 2, 2);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new Size(242, 25);
            this.txtCode.TabIndex = 0;
            // 
            // txtTel
            // 
            this.txtTel.Caption = "电话";
            this.txtTel.FieldName = "tel";
            this.txtTel.LabelWidth = 90;
            this.txtTel.Location = new Point(35, 79);
            this.txtTel.Margin = new Padding(2, 2, 2, 2);
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = false;
            this.txtTel.Size = new Size(313, 25);
            this.txtTel.TabIndex = 0;
            // 
            // txtAddress
            // 
            this.txtAddress.Caption = "地址";
            this.txtAddress.FieldName = "tel";
            this.txtAddress.LabelWidth = 90;
            this.txtAddress.Location = new Point(35, 108);
            this.txtAddress.Margin = new Padding(2, 2, 2, 2);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.Size = new Size(313, 53);
            this.txtAddress.TabIndex = 0;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(125, 167);
            this.chkDisable.Margin = new Padding(2, 2, 2, 2);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new Size(48, 16);
            this.chkDisable.TabIndex = 24;
            this.chkDisable.Text = "禁用";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // frmDeptEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(371, 230);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtDept);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeptEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "部门设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtDept;
        private Button btCancel;
        private Button btOK;
        private ValteZo.Controls.Data.dTextBox txtCode;
        private ValteZo.Controls.Data.dTextBox txtTel;
        private ValteZo.Controls.Data.dMemoBox txtAddress;
        private CheckBox chkDisable;
    }
}
