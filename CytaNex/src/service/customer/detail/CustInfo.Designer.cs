namespace CytaNex.service.customer.detail
{
    partial class CustInfo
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustInfo));
            this.txtDiscount = new ValteZo.Controls.Data.dTextBox();
            this.cmbHY = new ValteZo.Controls.Data.dSelectBox();
            this.cmbInvoiceType = new ValteZo.Controls.Data.dSelectBox();
            this.cmbPaymentExpiry = new ValteZo.Controls.Data.dSelectBox();
            this.cmbSource = new ValteZo.Controls.Data.dSelectBox();
            this.cmbDeliveryType = new ValteZo.Controls.Data.dSelectBox();
            this.cmbPrice = new ValteZo.Controls.Data.dCombBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTax = new ValteZo.Controls.Data.dTextBox();
            this.txtBankAccount = new ValteZo.Controls.Data.dTextBox();
            this.txtBank = new ValteZo.Controls.Data.dTextBox();
            this.txtAddress = new ValteZo.Controls.Data.dTextBox();
            this.txtContact = new ValteZo.Controls.Data.dTextBox();
            this.txtMobile = new ValteZo.Controls.Data.dTextBox();
            this.txtEmail = new ValteZo.Controls.Data.dTextBox();
            this.txtQQ = new ValteZo.Controls.Data.dTextBox();
            this.txtFax = new ValteZo.Controls.Data.dTextBox();
            this.txtTel = new ValteZo.Controls.Data.dTextBox();
            this.chkDisable = new System.Windows.Forms.CheckBox();
            this.cmbEmployee = new ValteZo.Controls.Data.dSelectBox();
            this.cmbDept = new ValteZo.Controls.Data.dSelectBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDesc = new ValteZo.Controls.Data.dMemoBox();
            this.cmbRegion = new ValteZo.Controls.Data.dSelectBox();
            this.btFindCust = new System.Windows.Forms.Button();
            this.cmbGroup = new ValteZo.Controls.Data.dTreeCombBox();
            this.cmbType = new ValteZo.Controls.Data.dCombBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustomerCode = new ValteZo.Controls.Data.dTextBox();
            this.txtCust = new ValteZo.Controls.Data.dTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDiscount
            // 
            this.txtDiscount.Caption = "默认折扣";
            this.txtDiscount.FieldName = null;
            this.txtDiscount.LabelWidth = 70;
            this.txtDiscount.Location = new System.Drawing.Point(497, 159);
            this.txtDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.ReadOnly = false;
            this.txtDiscount.Size = new System.Drawing.Size(178, 25);
            this.txtDiscount.TabIndex = 47;
            // 
            // cmbHY
            // 
            this.cmbHY.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbHY.Caption = "行业";
            this.cmbHY.FieldName = null;
            this.cmbHY.LabelWidth = 90;
            this.cmbHY.Location = new System.Drawing.Point(43, 160);
            this.cmbHY.Margin = new System.Windows.Forms.Padding(2);
            this.cmbHY.Name = "cmbHY";
            this.cmbHY.ReadOnly = false;
            this.cmbHY.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbHY.Size = new System.Drawing.Size(241, 25);
            this.cmbHY.TabIndex = 46;
            this.cmbHY.value = null;
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbInvoiceType.Caption = "票据类型";
            this.cmbInvoiceType.FieldName = null;
            this.cmbInvoiceType.LabelWidth = 70;
            this.cmbInvoiceType.Location = new System.Drawing.Point(497, 307);
            this.cmbInvoiceType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.ReadOnly = false;
            this.cmbInvoiceType.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbInvoiceType.Size = new System.Drawing.Size(178, 25);
            this.cmbInvoiceType.TabIndex = 45;
            this.cmbInvoiceType.value = null;
            // 
            // cmbPaymentExpiry
            // 
            this.cmbPaymentExpiry.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbPaymentExpiry.Caption = "结算方式";
            this.cmbPaymentExpiry.FieldName = null;
            this.cmbPaymentExpiry.LabelWidth = 70;
            this.cmbPaymentExpiry.Location = new System.Drawing.Point(497, 278);
            this.cmbPaymentExpiry.Margin = new System.Windows.Forms.Padding(2);
            this.cmbPaymentExpiry.Name = "cmbPaymentExpiry";
            this.cmbPaymentExpiry.ReadOnly = false;
            this.cmbPaymentExpiry.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbPaymentExpiry.Size = new System.Drawing.Size(178, 25);
            this.cmbPaymentExpiry.TabIndex = 44;
            this.cmbPaymentExpiry.value = null;
            // 
            // cmbSource
            // 
            this.cmbSource.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbSource.Caption = "来源";
            this.cmbSource.FieldName = null;
            this.cmbSource.LabelWidth = 70;
            this.cmbSource.Location = new System.Drawing.Point(699, 161);
            this.cmbSource.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.ReadOnly = false;
            this.cmbSource.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbSource.Size = new System.Drawing.Size(178, 25);
            this.cmbSource.TabIndex = 43;
            this.cmbSource.value = null;
            // 
            // cmbDeliveryType
            // 
            this.cmbDeliveryType.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbDeliveryType.Caption = "交货方式";
            this.cmbDeliveryType.FieldName = null;
            this.cmbDeliveryType.LabelWidth = 70;
            this.cmbDeliveryType.Location = new System.Drawing.Point(497, 249);
            this.cmbDeliveryType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDeliveryType.Name = "cmbDeliveryType";
            this.cmbDeliveryType.ReadOnly = false;
            this.cmbDeliveryType.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbDeliveryType.Size = new System.Drawing.Size(178, 25);
            this.cmbDeliveryType.TabIndex = 42;
            this.cmbDeliveryType.value = null;
            // 
            // cmbPrice
            // 
            this.cmbPrice.Caption = "销售价格";
            this.cmbPrice.FieldName = null;
            this.cmbPrice.IsSelectValue = true;
            this.cmbPrice.LabelWidth = 70;
            this.cmbPrice.Location = new System.Drawing.Point(299, 160);
            this.cmbPrice.Margin = new System.Windows.Forms.Padding(2);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.ReadOnly = false;
            this.cmbPrice.Size = new System.Drawing.Size(184, 25);
            this.cmbPrice.TabIndex = 41;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(30, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(850, 2);
            this.label4.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(30, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "银行往来";
            // 
            // txtTax
            // 
            this.txtTax.Caption = "企业税号";
            this.txtTax.FieldName = null;
            this.txtTax.LabelWidth = 90;
            this.txtTax.Location = new System.Drawing.Point(43, 307);
            this.txtTax.Margin = new System.Windows.Forms.Padding(2);
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = false;
            this.txtTax.Size = new System.Drawing.Size(440, 25);
            this.txtTax.TabIndex = 29;
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Caption = "银行帐号";
            this.txtBankAccount.FieldName = null;
            this.txtBankAccount.LabelWidth = 90;
            this.txtBankAccount.Location = new System.Drawing.Point(43, 278);
            this.txtBankAccount.Margin = new System.Windows.Forms.Padding(2);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.ReadOnly = false;
            this.txtBankAccount.Size = new System.Drawing.Size(440, 25);
            this.txtBankAccount.TabIndex = 36;
            // 
            // txtBank
            // 
            this.txtBank.Caption = "开户银行";
            this.txtBank.FieldName = null;
            this.txtBank.LabelWidth = 90;
            this.txtBank.Location = new System.Drawing.Point(43, 249);
            this.txtBank.Margin = new System.Windows.Forms.Padding(2);
            this.txtBank.Name = "txtBank";
            this.txtBank.ReadOnly = false;
            this.txtBank.Size = new System.Drawing.Size(440, 25);
            this.txtBank.TabIndex = 35;
            // 
            // txtAddress
            // 
            this.txtAddress.Caption = "地址";
            this.txtAddress.FieldName = null;
            this.txtAddress.LabelWidth = 90;
            this.txtAddress.Location = new System.Drawing.Point(43, 189);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.Size = new System.Drawing.Size(632, 25);
            this.txtAddress.TabIndex = 34;
            // 
            // txtContact
            // 
            this.txtContact.Caption = "联系人";
            this.txtContact.FieldName = null;
            this.txtContact.LabelWidth = 70;
            this.txtContact.Location = new System.Drawing.Point(497, 104);
            this.txtContact.Margin = new System.Windows.Forms.Padding(2);
            this.txtContact.Name = "txtContact";
            this.txtContact.ReadOnly = false;
            this.txtContact.Size = new System.Drawing.Size(178, 25);
            this.txtContact.TabIndex = 33;
            // 
            // txtMobile
            // 
            this.txtMobile.Caption = "手机";
            this.txtMobile.FieldName = null;
            this.txtMobile.LabelWidth = 90;
            this.txtMobile.Location = new System.Drawing.Point(43, 132);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(2);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ReadOnly = false;
            this.txtMobile.Size = new System.Drawing.Size(241, 25);
            this.txtMobile.TabIndex = 32;
            // 
            // txtEmail
            // 
            this.txtEmail.Caption = "Email";
            this.txtEmail.FieldName = null;
            this.txtEmail.LabelWidth = 70;
            this.txtEmail.Location = new System.Drawing.Point(299, 131);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(2);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = false;
            this.txtEmail.Size = new System.Drawing.Size(184, 25);
            this.txtEmail.TabIndex = 31;
            // 
            // txtQQ
            // 
            this.txtQQ.Caption = "QQ";
            this.txtQQ.FieldName = null;
            this.txtQQ.LabelWidth = 70;
            this.txtQQ.Location = new System.Drawing.Point(699, 132);
            this.txtQQ.Margin = new System.Windows.Forms.Padding(2);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.ReadOnly = false;
            this.txtQQ.Size = new System.Drawing.Size(178, 25);
            this.txtQQ.TabIndex = 30;
            // 
            // txtFax
            // 
            this.txtFax.Caption = "传真";
            this.txtFax.FieldName = null;
            this.txtFax.LabelWidth = 70;
            this.txtFax.Location = new System.Drawing.Point(497, 132);
            this.txtFax.Margin = new System.Windows.Forms.Padding(2);
            this.txtFax.Name = "txtFax";
            this.txtFax.ReadOnly = false;
            this.txtFax.Size = new System.Drawing.Size(178, 25);
            this.txtFax.TabIndex = 37;
            // 
            // txtTel
            // 
            this.txtTel.Caption = "电话";
            this.txtTel.FieldName = null;
            this.txtTel.LabelWidth = 70;
            this.txtTel.Location = new System.Drawing.Point(699, 104);
            this.txtTel.Margin = new System.Windows.Forms.Padding(2);
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = false;
            this.txtTel.Size = new System.Drawing.Size(184, 25);
            this.txtTel.TabIndex = 38;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new System.Drawing.Point(535, 374);
            this.chkDisable.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new System.Drawing.Size(48, 16);
            this.chkDisable.TabIndex = 52;
            this.chkDisable.Text = "禁用";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbEmployee.Caption = "默认业务员";
            this.cmbEmployee.FieldName = null;
            this.cmbEmployee.LabelWidth = 90;
            this.cmbEmployee.Location = new System.Drawing.Point(290, 371);
            this.cmbEmployee.Margin = new System.Windows.Forms.Padding(2);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.ReadOnly = false;
            this.cmbEmployee.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbEmployee.Size = new System.Drawing.Size(226, 25);
            this.cmbEmployee.TabIndex = 50;
            this.cmbEmployee.value = null;
            // 
            // cmbDept
            // 
            this.cmbDept.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbDept.Caption = "部门";
            this.cmbDept.FieldName = null;
            this.cmbDept.LabelWidth = 90;
            this.cmbDept.Location = new System.Drawing.Point(32, 371);
            this.cmbDept.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.ReadOnly = false;
            this.cmbDept.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbDept.Size = new System.Drawing.Size(241, 25);
            this.cmbDept.TabIndex = 51;
            this.cmbDept.value = null;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(19, 357);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(850, 2);
            this.label6.TabIndex = 48;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(19, 339);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 49;
            this.label5.Text = "其它信息";
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = null;
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new System.Drawing.Point(32, 400);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new System.Drawing.Size(837, 69);
            this.txtDesc.TabIndex = 53;
            // 
            // cmbRegion
            // 
            this.cmbRegion.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.CodeName;
            this.cmbRegion.Caption = "区域";
            this.cmbRegion.FieldName = null;
            this.cmbRegion.LabelWidth = 70;
            this.cmbRegion.Location = new System.Drawing.Point(699, 74);
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(2);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.ReadOnly = false;
            this.cmbRegion.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.CodeNameSelect;
            this.cmbRegion.Size = new System.Drawing.Size(178, 25);
            this.cmbRegion.TabIndex = 61;
            this.cmbRegion.value = null;
            // 
            // btFindCust
            // 
            this.btFindCust.Image = global::CytaNex.Properties.Resources.data;
            this.btFindCust.Location = new System.Drawing.Point(453, 103);
            this.btFindCust.Name = "btFindCust";
            this.btFindCust.Size = new System.Drawing.Size(30, 23);
            this.btFindCust.TabIndex = 60;
            this.btFindCust.UseVisualStyleBackColor = true;
            this.btFindCust.Click += new System.EventHandler(this.btFindCust_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.Caption = "组别";
            this.cmbGroup.DropDownHeight = 121;
            this.cmbGroup.DropDownSize = new System.Drawing.Size(250, 121);
            this.cmbGroup.DropDownWidth = 250;
            this.cmbGroup.FieldName = null;
            this.cmbGroup.LabelWidth = 70;
            this.cmbGroup.Location = new System.Drawing.Point(497, 74);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.ReadOnly = false;
            this.cmbGroup.Size = new System.Drawing.Size(178, 25);
            this.cmbGroup.TabIndex = 59;
            // 
            // cmbType
            // 
            this.cmbType.Caption = "类型";
            this.cmbType.FieldName = null;
            this.cmbType.IsSelectValue = true;
            this.cmbType.LabelWidth = 70;
            this.cmbType.Location = new System.Drawing.Point(301, 74);
            this.cmbType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbType.Name = "cmbType";
            this.cmbType.ReadOnly = false;
            this.cmbType.Size = new System.Drawing.Size(182, 25);
            this.cmbType.TabIndex = 58;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(30, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(850, 2);
            this.label2.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(30, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 57;
            this.label1.Text = "基本信息";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Caption = "客户编码";
            this.txtCustomerCode.FieldName = null;
            this.txtCustomerCode.LabelWidth = 90;
            this.txtCustomerCode.Location = new System.Drawing.Point(43, 74);
            this.txtCustomerCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.ReadOnly = false;
            this.txtCustomerCode.Size = new System.Drawing.Size(241, 25);
            this.txtCustomerCode.TabIndex = 54;
            // 
            // txtCust
            // 
            this.txtCust.Caption = "客户名称";
            this.txtCust.FieldName = null;
            this.txtCust.LabelWidth = 90;
            this.txtCust.Location = new System.Drawing.Point(43, 103);
            this.txtCust.Margin = new System.Windows.Forms.Padding(2);
            this.txtCust.Name = "txtCust";
            this.txtCust.ReadOnly = false;
            this.txtCust.Size = new System.Drawing.Size(405, 25);
            this.txtCust.TabIndex = 55;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(935, 34);
            this.panel1.TabIndex = 62;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(935, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(52, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // CustInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbRegion);
            this.Controls.Add(this.btFindCust);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustomerCode);
            this.Controls.Add(this.txtCust);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.cmbEmployee);
            this.Controls.Add(this.cmbDept);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.cmbHY);
            this.Controls.Add(this.cmbInvoiceType);
            this.Controls.Add(this.cmbPaymentExpiry);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.cmbDeliveryType);
            this.Controls.Add(this.cmbPrice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.txtBankAccount);
            this.Controls.Add(this.txtBank);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtQQ);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtTel);
            this.Name = "CustInfo";
            this.Size = new System.Drawing.Size(935, 490);
            this.Load += new System.EventHandler(this.CustInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValteZo.Controls.Data.dTextBox txtDiscount;
        private ValteZo.Controls.Data.dSelectBox cmbHY;
        private ValteZo.Controls.Data.dSelectBox cmbInvoiceType;
        private ValteZo.Controls.Data.dSelectBox cmbPaymentExpiry;
        private ValteZo.Controls.Data.dSelectBox cmbSource;
        private ValteZo.Controls.Data.dSelectBox cmbDeliveryType;
        private ValteZo.Controls.Data.dCombBox cmbPrice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private ValteZo.Controls.Data.dTextBox txtTax;
        private ValteZo.Controls.Data.dTextBox txtBankAccount;
        private ValteZo.Controls.Data.dTextBox txtBank;
        private ValteZo.Controls.Data.dTextBox txtAddress;
        private ValteZo.Controls.Data.dTextBox txtContact;
        private ValteZo.Controls.Data.dTextBox txtMobile;
        private ValteZo.Controls.Data.dTextBox txtEmail;
        private ValteZo.Controls.Data.dTextBox txtQQ;
        private ValteZo.Controls.Data.dTextBox txtFax;
        private ValteZo.Controls.Data.dTextBox txtTel;
        private System.Windows.Forms.CheckBox chkDisable;
        private ValteZo.Controls.Data.dSelectBox cmbEmployee;
        private ValteZo.Controls.Data.dSelectBox cmbDept;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private ValteZo.Controls.Data.dMemoBox txtDesc;
        private ValteZo.Controls.Data.dSelectBox cmbRegion;
        private System.Windows.Forms.Button btFindCust;
        private ValteZo.Controls.Data.dTreeCombBox cmbGroup;
        private ValteZo.Controls.Data.dCombBox cmbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ValteZo.Controls.Data.dTextBox txtCustomerCode;
        private ValteZo.Controls.Data.dTextBox txtCust;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
    }
}
