using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.form.master.brand
{
    partial class frmBrandEdit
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
            this.txtLikeCode = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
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
            this.txtName.Caption = "品牌名称";
            this.txtName.FieldName = "brandName";
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(35, 50);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(313, 25);
            this.txtName.TabIndex = 1;
            // 
            // txtLikeCode
            // 
            this.txtLikeCode.Caption = "助记码";
            this.txtLikeCode.FieldName = "likeCode";
            this.txtLikeCode.LabelWidth = 90;
            this.txtLikeCode.Location = new Point(35, 79);
            this.txtLikeCode.Margin = new Padding(2, 2, 2, 2);
            this.txtLikeCode.Name = "txtLikeCode";
            this.txtLikeCode.ReadOnly = false;
            this.txtLikeCode.Size = new Size(242, 25);
            this.txtLikeCode.TabIndex = 2;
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
            this.btCancel.Location = new Point(273, 173);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 173);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmBrandEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 207);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtLikeCode);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrandEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "品牌";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValteZo.Controls.Data.dTextBox txtCode;
        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dTextBox txtLikeCode;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btCancel;
        private Button btOK;
    }
}
