namespace ValteZo.Print.VelraRen
{
    partial class frmCellValueEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lstVars = new System.Windows.Forms.ListBox();
            this.pgVar = new System.Windows.Forms.PropertyGrid();
            this.btText = new System.Windows.Forms.Button();
            this.btCommonVar = new System.Windows.Forms.Button();
            this.btField = new System.Windows.Forms.Button();
            this.btReportVar = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstVars
            // 
            this.lstVars.FormattingEnabled = true;
            this.lstVars.ItemHeight = 12;
            this.lstVars.Location = new System.Drawing.Point(12, 12);
            this.lstVars.Name = "lstVars";
            this.lstVars.Size = new System.Drawing.Size(240, 232);
            this.lstVars.TabIndex = 0;
            this.lstVars.SelectedIndexChanged += new System.EventHandler(this.lstVars_SelectedIndexChanged);
            // 
            // pgVar
            // 
            this.pgVar.HelpVisible = false;
            this.pgVar.Location = new System.Drawing.Point(258, 12);
            this.pgVar.Name = "pgVar";
            this.pgVar.Size = new System.Drawing.Size(260, 232);
            this.pgVar.TabIndex = 1;
            this.pgVar.ToolbarVisible = false;
            this.pgVar.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgVar_PropertyValueChanged);
            // 
            // btText
            // 
            this.btText.Location = new System.Drawing.Point(524, 12);
            this.btText.Name = "btText";
            this.btText.Size = new System.Drawing.Size(90, 23);
            this.btText.TabIndex = 2;
            this.btText.Text = "添加文本";
            this.btText.UseVisualStyleBackColor = true;
            this.btText.Click += new System.EventHandler(this.btText_Click);
            // 
            // btCommonVar
            // 
            this.btCommonVar.Location = new System.Drawing.Point(524, 41);
            this.btCommonVar.Name = "btCommonVar";
            this.btCommonVar.Size = new System.Drawing.Size(90, 23);
            this.btCommonVar.TabIndex = 3;
            this.btCommonVar.Text = "添加公共变量";
            this.btCommonVar.UseVisualStyleBackColor = true;
            this.btCommonVar.Click += new System.EventHandler(this.btCommonVar_Click);
            // 
            // btField
            // 
            this.btField.Location = new System.Drawing.Point(524, 70);
            this.btField.Name = "btField";
            this.btField.Size = new System.Drawing.Size(90, 23);
            this.btField.TabIndex = 4;
            this.btField.Text = "添加字段";
            this.btField.UseVisualStyleBackColor = true;
            this.btField.Click += new System.EventHandler(this.btField_Click);
            // 
            // btReportVar
            // 
            this.btReportVar.Location = new System.Drawing.Point(524, 99);
            this.btReportVar.Name = "btReportVar";
            this.btReportVar.Size = new System.Drawing.Size(90, 23);
            this.btReportVar.TabIndex = 5;
            this.btReportVar.Text = "添加报表变量";
            this.btReportVar.UseVisualStyleBackColor = true;
            this.btReportVar.Click += new System.EventHandler(this.btReportVar_Click);
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(524, 140);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(90, 23);
            this.btRemove.TabIndex = 6;
            this.btRemove.Text = "删除";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // lblText
            // 
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblText.Location = new System.Drawing.Point(12, 254);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(506, 23);
            this.lblText.TabIndex = 7;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(524, 254);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // frmCellValueEditor
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 289);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btReportVar);
            this.Controls.Add(this.btField);
            this.Controls.Add(this.btCommonVar);
            this.Controls.Add(this.btText);
            this.Controls.Add(this.pgVar);
            this.Controls.Add(this.lstVars);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCellValueEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义文本";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstVars;
        private System.Windows.Forms.PropertyGrid pgVar;
        private System.Windows.Forms.Button btText;
        private System.Windows.Forms.Button btCommonVar;
        private System.Windows.Forms.Button btField;
        private System.Windows.Forms.Button btReportVar;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btOK;
    }
}
