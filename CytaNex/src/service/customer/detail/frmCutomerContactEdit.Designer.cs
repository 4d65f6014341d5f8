using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.customer.detail
{
    partial class frmCutomerContactEdit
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
            this.txtName = new ValteZo.Controls.Data.dTextBox();
            this.cmbSex = new ValteZo.Controls.Data.dCombBox();
            this.txtTitle = new ValteZo.Controls.Data.dTextBox();
            this.txtMobile = new ValteZo.Controls.Data.dTextBox();
            this.txtTel = new ValteZo.Controls.Data.dTextBox();
            this.txtEmail = new ValteZo.Controls.Data.dTextBox();
            this.txtAddress = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Caption = "姓名";
            this.txtName.FieldName = "name";
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(35, 21);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(242, 25);
            this.txtName.TabIndex = 0;
            // 
            // cmbSex
            // 
            this.cmbSex.Caption = "性别";
            this.cmbSex.FieldName = "sex";
            this.cmbSex.LabelWidth = 90;
            this.cmbSex.Location = new Point(35, 50);
            this.cmbSex.Margin = new Padding(2, 2, 2, 2);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.ReadOnly = false;
            this.cmbSex.Size = new Size(242, 25);
            this.cmbSex.TabIndex = 1;
            // 
            // txtTitle
            // 
            this.txtTitle.Caption = "职务";
            this.txtTitle.FieldName = "title";
            this.txtTitle.LabelWidth = 90;
            this.txtTitle.Location = new Point(35, 79);
            this.txtTitle.Margin = new Padding(2, 2, 2, 2);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = false;
            this.txtTitle.Size = new Size(242, 25);
            this.txtTitle.TabIndex = 2;
            // 
            // txtMobile
            // 
            this.txtMobile.Caption = "手机";
            this.txtMobile.FieldName = "mobile";
            this.txtMobile.LabelWidth = 90;
            this.txtMobile.Location = new Point(35, 108);
            this.txtMobile.Margin = new Padding(2, 2, 2, 2);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ReadOnly = false;
            this.txtMobile.Size = new Size(242, 25);
            this.txtMobile.TabIndex = 3;
            // 
            // txtTel
            // 
            this.txtTel.Caption = "电话";
            this.txtTel.FieldName = "tel";
            this.txtTel.LabelWidth = 90;
            this.txtTel.Location = new Point(35, 137);
            this.txtTel.Margin = new Padding(2, 2, 2, 2);
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = false;
            this.txtTel.Size = new Size(242, 25);
            this.txtTel.TabIndex = 4;
            // 
            // txtEmail
            // 
            this.txtEmail.Caption = "Email";
            this.txtEmail.FieldName = "email";
            this.txtEmail.LabelWidth = 90;
            this.txtEmail.Location = new Point(35, 166);
            this.txtEmail.Margin = new Padding(2, 2, 2, 2);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = false;
            this.txtEmail.Size = new Size(313, 25);
            this.txtEmail.TabIndex = 5;
            // 
            // txtAddress
            // 
            this.txtAddress.Caption = "地址";
            this.txtAddress.FieldName = "address";
            this.txtAddress.LabelWidth = 90;
            this.txtAddress.Location = new Point(35, 195);
            this.txtAddress.Margin = new Padding(2, 2, 2, 2);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.Size = new Size(313, 25);
            this.txtAddress.TabIndex = 6;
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
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 289);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 289);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmCutomerContactEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 323);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCutomerContactEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "联系人";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dCombBox cmbSex;
        private ValteZo.Controls.Data.dTextBox txtTitle;
        private ValteZo.Controls.Data.dTextBox txtMobile;
        private ValteZo.Controls.Data.dTextBox txtTel;
        private ValteZo.Controls.Data.dTextBox txtEmail;
        private ValteZo.Controls.Data.dTextBox txtAddress;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btCancel;
        private Button btOK;
    }
}
