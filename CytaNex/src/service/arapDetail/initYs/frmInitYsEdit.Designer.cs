namespace CytaNex.service.arapDetail.initYs
{
    partial class frmInitYsEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ValteZo.Controls.Data.dSelectBox cmbDept;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private ValteZo.Controls.Data.dTextBox txtAmount;
        private ValteZo.Controls.Data.dSelectBox cmbCustomer;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbDept = new ValteZo.Controls.Data.dSelectBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.txtAmount = new ValteZo.Controls.Data.dTextBox();
            this.cmbCustomer = new ValteZo.Controls.Data.dSelectBox();
            this.SuspendLayout();
            // 
            // cmbDept
            // 
            this.cmbDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.cmbDept.Caption = "部门";
            this.cmbDept.FieldName = null;
            this.cmbDept.LabelWidth = 90;
            this.cmbDept.Location = new System.Drawing.Point(28, 16);
            this.cmbDept.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.ReadOnly = false;
            this.cmbDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.启动窗口;
            this.cmbDept.Size = new System.Drawing.Size(313, 25);
            this.cmbDept.TabIndex = 34;
            this.cmbDept.value = null;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(256, 162);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 31;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(175, 162);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 32;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = "tel";
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new System.Drawing.Point(28, 97);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new System.Drawing.Size(313, 53);
            this.txtDesc.TabIndex = 29;
            // 
            // txtAmount
            // 
            this.txtAmount.Caption = "初始余额";
            this.txtAmount.FieldName = null;
            this.txtAmount.LabelWidth = 90;
            this.txtAmount.Location = new System.Drawing.Point(28, 67);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = false;
            this.txtAmount.Size = new System.Drawing.Size(313, 25);
            this.txtAmount.TabIndex = 30;
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Down;
            this.cmbCustomer.Caption = "客户";
            this.cmbCustomer.FieldName = null;
            this.cmbCustomer.LabelWidth = 90;
            this.cmbCustomer.Location = new System.Drawing.Point(28, 42);
            this.cmbCustomer.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.ReadOnly = false;
            this.cmbCustomer.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.列表;
            this.cmbCustomer.Size = new System.Drawing.Size(313, 25);
            this.cmbCustomer.TabIndex = 34;
            this.cmbCustomer.value = null;
            // 
            // frmInitYsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 192);
            this.Controls.Add(this.cmbCustomer);
            this.Controls.Add(this.cmbDept);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtAmount);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "frmInitYsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmInitArEdit";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
