namespace CytaNex.service.employee
{
    partial class frmEmployeeEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtEmpNum = new ValteZo.Controls.Data.dTextBox();
            this.txtName = new ValteZo.Controls.Data.dTextBox();
            this.selDept = new ValteZo.Controls.Data.dSelectBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.cmbSex = new ValteZo.Controls.Data.dCombBox();
            this.txtJobDate = new ValteZo.Controls.Data.dDateBox();
            this.txtMobile = new ValteZo.Controls.Data.dTextBox();
            this.chkLeave = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEmpNum
            // 
            this.txtEmpNum.Caption = "工号";
            this.txtEmpNum.FieldName = null;
            this.txtEmpNum.LabelWidth = 70;
            this.txtEmpNum.Location = new System.Drawing.Point(35, 21);
            this.txtEmpNum.Margin = new System.Windows.Forms.Padding(2);
            this.txtEmpNum.Name = "txtEmpNum";
            this.txtEmpNum.ReadOnly = false;
            this.txtEmpNum.Size = new System.Drawing.Size(197, 25);
            this.txtEmpNum.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Caption = "姓名";
            this.txtName.FieldName = null;
            this.txtName.LabelWidth = 70;
            this.txtName.Location = new System.Drawing.Point(35, 50);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = false;
            this.txtName.Size = new System.Drawing.Size(197, 25);
            this.txtName.TabIndex = 1;
            // 
            // selDept
            // 
            this.selDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.Phone;
            this.selDept.Caption = "部门";
            this.selDept.FieldName = null;
            this.selDept.LabelWidth = 55;
            this.selDept.Location = new System.Drawing.Point(294, 21);
            this.selDept.Margin = new System.Windows.Forms.Padding(2);
            this.selDept.Name = "selDept";
            this.selDept.ReadOnly = false;
            this.selDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.Show;
            this.selDept.Size = new System.Drawing.Size(231, 25);
            this.selDept.TabIndex = 17;
            this.selDept.value = null;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(457, 303);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 18;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(376, 303);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 19;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = null;
            this.txtDesc.LabelWidth = 70;
            this.txtDesc.Location = new System.Drawing.Point(35, 137);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new System.Drawing.Size(490, 91);
            this.txtDesc.TabIndex = 20;
            // 
            // cmbSex
            // 
            this.cmbSex.Caption = "性别";
            this.cmbSex.FieldName = null;
            this.cmbSex.IsSelectValue = true;
            this.cmbSex.LabelWidth = 55;
            this.cmbSex.Location = new System.Drawing.Point(294, 50);
            this.cmbSex.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.ReadOnly = false;
            this.cmbSex.Size = new System.Drawing.Size(231, 25);
            this.cmbSex.TabIndex = 21;
            // 
            // txtJobDate
            // 
            this.txtJobDate.Caption = "入职日期";
            this.txtJobDate.FieldName = null;
            this.txtJobDate.LabelWidth = 70;
            this.txtJobDate.Location = new System.Drawing.Point(35, 108);
            this.txtJobDate.Margin = new System.Windows.Forms.Padding(2);
            this.txtJobDate.Name = "txtJobDate";
            this.txtJobDate.ReadOnly = false;
            this.txtJobDate.ShowTime = false;
            this.txtJobDate.Size = new System.Drawing.Size(197, 25);
            this.txtJobDate.TabIndex = 22;
            // 
            // txtMobile
            // 
            this.txtMobile.Caption = "手机";
            this.txtMobile.FieldName = null;
            this.txtMobile.LabelWidth = 70;
            this.txtMobile.Location = new System.Drawing.Point(35, 79);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(2);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ReadOnly = false;
            this.txtMobile.Size = new System.Drawing.Size(197, 25);
            this.txtMobile.TabIndex = 1;
            // 
            // chkLeave
            // 
            this.chkLeave.AutoSize = true;
            this.chkLeave.Location = new System.Drawing.Point(294, 110);
            this.chkLeave.Margin = new System.Windows.Forms.Padding(2);
            this.chkLeave.Name = "chkLeave";
            this.chkLeave.Size = new System.Drawing.Size(60, 16);
            this.chkLeave.TabIndex = 23;
            this.chkLeave.Text = "已离职";
            this.chkLeave.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(568, 285);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtEmpNum);
            this.tabPage1.Controls.Add(this.txtDesc);
            this.tabPage1.Controls.Add(this.txtJobDate);
            this.tabPage1.Controls.Add(this.chkLeave);
            this.tabPage1.Controls.Add(this.selDept);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.cmbSex);
            this.tabPage1.Controls.Add(this.txtMobile);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(560, 259);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // frmEmployeeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 333);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "职员信息";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ValteZo.Controls.Data.dTextBox txtEmpNum;
        private ValteZo.Controls.Data.dTextBox txtName;
        private ValteZo.Controls.Data.dSelectBox selDept;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private ValteZo.Controls.Data.dCombBox cmbSex;
        private ValteZo.Controls.Data.dDateBox txtJobDate;
        private ValteZo.Controls.Data.dTextBox txtMobile;
        private System.Windows.Forms.CheckBox chkLeave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
