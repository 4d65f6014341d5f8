using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.users
{
    partial class frmUserEdit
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
            this.label1 = new Label();
            this.txtUserName = new TextBox();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.txtPassword = new TextBox();
            this.lblPwdTip = new Label();
            this.selDept = new ValteZo.Controls.Data.dSelectBox();
            this.selEmployee = new ValteZo.Controls.Data.dSelectBox();
            this.label4 = new Label();
            this.cmbRole = new ComboBox();
            this.chkCatalogAcl = new CheckBox();
            this.clbCatalog = new CheckedListBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(35, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.Text = "登录名";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(127, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(150, 21);
            this.txtUserName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(35, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(127, 49);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(150, 21);
            this.txtName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(35, 82);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(127, 78);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 21);
            this.txtPassword.TabIndex = 2;
            // 
            // lblPwdTip
            // 
            this.lblPwdTip.AutoSize = true;
            this.lblPwdTip.ForeColor = SystemColors.GrayText;
            this.lblPwdTip.Location = new Point(283, 82);
            this.lblPwdTip.Name = "lblPwdTip";
            this.lblPwdTip.Size = new Size(77, 12);
            this.lblPwdTip.Text = "不修改请留空";
            // 
            // selDept
            // 
            this.selDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selDept.Caption = "部门";
            this.selDept.FieldName = "deptId";
            this.selDept.LabelWidth = 90;
            this.selDept.Location = new Point(35, 106);
            this.selDept.Margin = new Padding(2, 2, 2, 2);
            this.selDept.Name = "selDept";
            this.selDept.ReadOnly = false;
            this.selDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selDept.Size = new Size(313, 25);
            this.selDept.TabIndex = 3;
            this.selDept.value = null;
            // 
            // selEmployee
            // 
            this.selEmployee.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.selEmployee.Caption = "职员";
            this.selEmployee.FieldName = "employeeId";
            this.selEmployee.LabelWidth = 90;
            this.selEmployee.Location = new Point(35, 135);
            this.selEmployee.Margin = new Padding(2, 2, 2, 2);
            this.selEmployee.Name = "selEmployee";
            this.selEmployee.ReadOnly = false;
            this.selEmployee.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.selEmployee.Size = new Size(313, 25);
            this.selEmployee.TabIndex = 4;
            this.selEmployee.value = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(35, 170);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.Text = "角色";
            // 
            // cmbRole
            // 
            this.cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRole.Location = new Point(127, 166);
            this.cmbRole.Name = "cmbRole";
            this.cmbRole.Size = new Size(150, 20);
            this.cmbRole.TabIndex = 5;
            // 
            // chkCatalogAcl
            // 
            this.chkCatalogAcl.AutoSize = true;
            this.chkCatalogAcl.Location = new Point(37, 196);
            this.chkCatalogAcl.Name = "chkCatalogAcl";
            this.chkCatalogAcl.Size = new Size(180, 16);
            this.chkCatalogAcl.TabIndex = 6;
            this.chkCatalogAcl.Text = "只能登录以下选中的账套";
            this.chkCatalogAcl.UseVisualStyleBackColor = true;
            this.chkCatalogAcl.CheckedChanged += new System.EventHandler(this.chkCatalogAcl_CheckedChanged);
            // 
            // clbCatalog
            // 
            this.clbCatalog.CheckOnClick = true;
            this.clbCatalog.Location = new Point(37, 218);
            this.clbCatalog.Name = "clbCatalog";
            this.clbCatalog.Size = new Size(311, 68);
            this.clbCatalog.TabIndex = 7;
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 300);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 300);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmUserEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 338);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPwdTip);
            this.Controls.Add(this.selDept);
            this.Controls.Add(this.selEmployee);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbRole);
            this.Controls.Add(this.chkCatalogAcl);
            this.Controls.Add(this.clbCatalog);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户";
            this.Load += new System.EventHandler(this.frmUserEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtUserName;
        private Label label2;
        private TextBox txtName;
        private Label label3;
        private TextBox txtPassword;
        private Label lblPwdTip;
        private ValteZo.Controls.Data.dSelectBox selDept;
        private ValteZo.Controls.Data.dSelectBox selEmployee;
        private Label label4;
        private ComboBox cmbRole;
        private CheckBox chkCatalogAcl;
        private CheckedListBox clbCatalog;
        private Button btOK;
        private Button btCancel;
    }
}
