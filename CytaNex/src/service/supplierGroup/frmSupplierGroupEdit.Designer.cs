using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.supplierGroup
{
    partial class frmSupplierGroupEdit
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
            this.btCancel = new Button();
            this.btOK = new Button();
            this.txtCode = new ValteZo.Controls.Data.dTextBox();
            this.txtName = new ValteZo.Controls.Data.dTextBox();
            this.pelAutoGen = new Panel();
            this.txtNumLen = new TextBox();
            this.txtFixCode = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.chkAutoNum = new CheckBox();
            this.pelAutoGen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(232, 158);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(151, 158);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 20;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtCode
            // 
            this.txtCode.Caption = "类别编码";
            this.txtCode.FieldName = "deptCode";
            this.txtCode.LabelWidth = 90;
            this.txtCode.Location = new Point(25, 25);
            this.txtCode.Margin = new Padding(2, 2, 2, 2);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new Size(242, 25);
            this.txtCode.TabIndex = 17;
            // 
            // txtName
            // 
            this.txtName.Caption = "类别名称";
            this.txtName.FieldName = null;
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(25, 54);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(313, 25);
            this.txtName.TabIndex = 18;
            // 
            // pelAutoGen
            // 
            this.pelAutoGen.Controls.Add(this.txtNumLen);
            this.pelAutoGen.Controls.Add(this.txtFixCode);
            this.pelAutoGen.Controls.Add(this.label3);
            this.pelAutoGen.Controls.Add(this.label1);
            this.pelAutoGen.Location = new Point(108, 101);
            this.pelAutoGen.Name = "pelAutoGen";
            this.pelAutoGen.Size = new Size(240, 35);
            this.pelAutoGen.TabIndex = 22;
            // 
            // txtNumLen
            // 
            this.txtNumLen.Location = new Point(190, 3);
            this.txtNumLen.MaxLength = 9;
            this.txtNumLen.Name = "txtNumLen";
            this.txtNumLen.Size = new Size(31, 21);
            this.txtNumLen.TabIndex = 1;
            // 
            // txtFixCode
            // 
            this.txtFixCode.Location = new Point(64, 3);
            this.txtFixCode.MaxLength = 10;
            this.txtFixCode.Name = "txtFixCode";
            this.txtFixCode.Size = new Size(52, 21);
            this.txtFixCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(122, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "流水号长度";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码前缀";
            // 
            // chkAutoNum
            // 
            this.chkAutoNum.AutoSize = true;
            this.chkAutoNum.Location = new Point(115, 84);
            this.chkAutoNum.Name = "chkAutoNum";
            this.chkAutoNum.Size = new Size(96, 16);
            this.chkAutoNum.TabIndex = 21;
            this.chkAutoNum.Text = "自动生成编码";
            this.chkAutoNum.UseVisualStyleBackColor = true;
            // 
            // frmSupplierGroupEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 188);
            this.Controls.Add(this.pelAutoGen);
            this.Controls.Add(this.chkAutoNum);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupplierGroupEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "类别";
            this.pelAutoGen.ResumeLayout(false);
            this.pelAutoGen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btCancel;
        private Button btOK;
        private ValteZo.Controls.Data.dTextBox txtCode;
        private ValteZo.Controls.Data.dTextBox txtName;
        private Panel pelAutoGen;
        public TextBox txtNumLen;
        public TextBox txtFixCode;
        private Label label3;
        private Label label1;
        public CheckBox chkAutoNum;
    }
}
