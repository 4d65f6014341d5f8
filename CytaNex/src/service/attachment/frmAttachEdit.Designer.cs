using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.attachment
{
    partial class frmAttachEdit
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
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btBrowse = new Button();
            this.txtName = new ValteZo.Controls.Data.dTextBox();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.btOpen = new Button();
            this.btDelete = new Button();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(35, 25);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(53, 12);
            this.lblFile.Text = "附件文件";
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(127, 21);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(190, 21);
            this.txtFile.TabIndex = 0;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new Point(321, 20);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new Size(27, 23);
            this.btBrowse.TabIndex = 1;
            this.btBrowse.Text = "...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // txtName
            // 
            this.txtName.Caption = "附件名称";
            this.txtName.FieldName = "attachmentName";
            this.txtName.LabelWidth = 90;
            this.txtName.Location = new Point(35, 50);
            this.txtName.Margin = new Padding(2, 2, 2, 2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new Size(313, 25);
            this.txtName.TabIndex = 2;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = "description";
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new Point(35, 79);
            this.txtDesc.Margin = new Padding(2, 2, 2, 2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new Size(313, 53);
            this.txtDesc.TabIndex = 3;
            // 
            // btOpen
            // 
            this.btOpen.Location = new Point(35, 145);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new Size(75, 23);
            this.btOpen.TabIndex = 4;
            this.btOpen.Text = "打开";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new Point(111, 145);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(75, 23);
            this.btDelete.TabIndex = 5;
            this.btDelete.Text = "删除";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new Point(192, 145);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(273, 145);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmAttachEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 182);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAttachEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "附件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblFile;
        private TextBox txtFile;
        private Button btBrowse;
        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private Button btOpen;
        private Button btDelete;
        private Button btOK;
        private Button btCancel;
    }
}
