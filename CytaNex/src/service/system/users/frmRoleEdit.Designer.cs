using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.system.users
{
    partial class frmRoleEdit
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
            this.txtRoleName = new TextBox();
            this.label2 = new Label();
            this.txtDescription = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.Text = "角色名称";
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new Point(92, 20);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new Size(200, 21);
            this.txtRoleName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.Text = "说明";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(92, 49);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(200, 50);
            this.txtDescription.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.Location = new Point(136, 112);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(217, 112);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmRoleEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRoleName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoleEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "角色";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtRoleName;
        private Label label2;
        private TextBox txtDescription;
        private Button btOK;
        private Button btCancel;
    }
}
