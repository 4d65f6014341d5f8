namespace CytaNex.service.goods
{
    partial class frmGoodsEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoodsEdit));
            this.txtGoodsNum = new ValteZo.Controls.Data.dTextBox();
            this.txtGoodsName = new ValteZo.Controls.Data.dTextBox();
            this.txtSpec = new ValteZo.Controls.Data.dTextBox();
            this.txtUnit = new ValteZo.Controls.Data.dTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSellPrice6 = new ValteZo.Controls.Data.dTextBox();
            this.txtSellPrice3 = new ValteZo.Controls.Data.dTextBox();
            this.txtSellPrice5 = new ValteZo.Controls.Data.dTextBox();
            this.txtMinSellPrice = new ValteZo.Controls.Data.dTextBox();
            this.txtSellPrice4 = new ValteZo.Controls.Data.dTextBox();
            this.txtSellPrice2 = new ValteZo.Controls.Data.dTextBox();
            this.txtSellPrice1 = new ValteZo.Controls.Data.dTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbCost = new ValteZo.Controls.Data.dCombBox();
            this.txtBuyPrice = new ValteZo.Controls.Data.dTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDisable = new System.Windows.Forms.CheckBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.cmbSupplier = new ValteZo.Controls.Data.dSelectBox();
            this.cmbBrand = new ValteZo.Controls.Data.dSelectBox();
            this.txtMinStore = new ValteZo.Controls.Data.dTextBox();
            this.txtBarcode = new ValteZo.Controls.Data.dTextBox();
            this.txtLinkCode = new ValteZo.Controls.Data.dTextBox();
            this.cmbGroup = new ValteZo.Controls.Data.dTreeCombBox();
            this.txtDesc = new ValteZo.Controls.Data.dTextBox();
            this.txtMaxStore = new ValteZo.Controls.Data.dTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pelUnit = new System.Windows.Forms.Panel();
            this.txtPacknum2 = new System.Windows.Forms.TextBox();
            this.txtPacknum1 = new System.Windows.Forms.TextBox();
            this.txtUnit2 = new System.Windows.Forms.TextBox();
            this.lblBaseUnit2 = new System.Windows.Forms.Label();
            this.txtUnit1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBaseUnit1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBaseUnit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkMoreUnit = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ucImage4 = new CytaNex.service.goods.ucImage();
            this.ucImage3 = new CytaNex.service.goods.ucImage();
            this.ucImage2 = new CytaNex.service.goods.ucImage();
            this.ucImage1 = new CytaNex.service.goods.ucImage();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pelUnit.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtGoodsNum
            // 
            this.txtGoodsNum.Caption = "商品编码";
            this.txtGoodsNum.FieldName = null;
            this.txtGoodsNum.LabelWidth = 90;
            this.txtGoodsNum.Location = new System.Drawing.Point(24, 33);
            this.txtGoodsNum.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtGoodsNum.Name = "txtGoodsNum";
            this.txtGoodsNum.ReadOnly = false;
            this.txtGoodsNum.Size = new System.Drawing.Size(270, 25);
            this.txtGoodsNum.TabIndex = 2;
            // 
            // txtGoodsName
            // 
            this.txtGoodsName.Caption = "商品名称";
            this.txtGoodsName.FieldName = null;
            this.txtGoodsName.LabelWidth = 90;
            this.txtGoodsName.Location = new System.Drawing.Point(24, 59);
            this.txtGoodsName.Margin = new System.Windows.Forms.Padding(2);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.ReadOnly = false;
            this.txtGoodsName.Size = new System.Drawing.Size(270, 25);
            this.txtGoodsName.TabIndex = 2;
            // 
            // txtSpec
            // 
            this.txtSpec.Caption = "规格型号";
            this.txtSpec.FieldName = null;
            this.txtSpec.LabelWidth = 90;
            this.txtSpec.Location = new System.Drawing.Point(24, 85);
            this.txtSpec.Margin = new System.Windows.Forms.Padding(2);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.ReadOnly = false;
            this.txtSpec.Size = new System.Drawing.Size(489, 25);
            this.txtSpec.TabIndex = 2;
            // 
            // txtUnit
            // 
            this.txtUnit.Caption = "单位";
            this.txtUnit.FieldName = null;
            this.txtUnit.LabelWidth = 90;
            this.txtUnit.Location = new System.Drawing.Point(24, 111);
            this.txtUnit.Margin = new System.Windows.Forms.Padding(2);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.ReadOnly = false;
            this.txtUnit.Size = new System.Drawing.Size(270, 25);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.DataValueChanged += new System.EventHandler(this.txtUnit_DataValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(767, 40);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.Image = global::CytaNex.Properties.Resources._new;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(36, 37);
            this.tsbNew.Text = "新增";
            this.tsbNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::CytaNex.Properties.Resources.save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(36, 37);
            this.tsbSave.Text = "保存";
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::CytaNex.Properties.Resources.close;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(36, 37);
            this.tsbClose.Text = "关闭";
            this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(752, 526);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(744, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "商品信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSellPrice6);
            this.groupBox3.Controls.Add(this.txtSellPrice3);
            this.groupBox3.Controls.Add(this.txtSellPrice5);
            this.groupBox3.Controls.Add(this.txtMinSellPrice);
            this.groupBox3.Controls.Add(this.txtSellPrice4);
            this.groupBox3.Controls.Add(this.txtSellPrice2);
            this.groupBox3.Controls.Add(this.txtSellPrice1);
            this.groupBox3.Location = new System.Drawing.Point(18, 372);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(703, 118);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "销售价格";
            // 
            // txtSellPrice6
            // 
            this.txtSellPrice6.Caption = "四级客户价";
            this.txtSellPrice6.FieldName = null;
            this.txtSellPrice6.LabelWidth = 70;
            this.txtSellPrice6.Location = new System.Drawing.Point(497, 55);
            this.txtSellPrice6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice6.Name = "txtSellPrice6";
            this.txtSellPrice6.ReadOnly = false;
            this.txtSellPrice6.Size = new System.Drawing.Size(182, 25);
            this.txtSellPrice6.TabIndex = 2;
            // 
            // txtSellPrice3
            // 
            this.txtSellPrice3.Caption = "一级客户价";
            this.txtSellPrice3.FieldName = null;
            this.txtSellPrice3.LabelWidth = 70;
            this.txtSellPrice3.Location = new System.Drawing.Point(497, 29);
            this.txtSellPrice3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice3.Name = "txtSellPrice3";
            this.txtSellPrice3.ReadOnly = false;
            this.txtSellPrice3.Size = new System.Drawing.Size(182, 25);
            this.txtSellPrice3.TabIndex = 2;
            // 
            // txtSellPrice5
            // 
            this.txtSellPrice5.Caption = "三级客户价";
            this.txtSellPrice5.FieldName = null;
            this.txtSellPrice5.LabelWidth = 70;
            this.txtSellPrice5.Location = new System.Drawing.Point(284, 55);
            this.txtSellPrice5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice5.Name = "txtSellPrice5";
            this.txtSellPrice5.ReadOnly = false;
            this.txtSellPrice5.Size = new System.Drawing.Size(180, 25);
            this.txtSellPrice5.TabIndex = 2;
            // 
            // txtMinSellPrice
            // 
            this.txtMinSellPrice.Caption = "最小售价";
            this.txtMinSellPrice.FieldName = null;
            this.txtMinSellPrice.LabelWidth = 90;
            this.txtMinSellPrice.Location = new System.Drawing.Point(24, 81);
            this.txtMinSellPrice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtMinSellPrice.Name = "txtMinSellPrice";
            this.txtMinSellPrice.ReadOnly = false;
            this.txtMinSellPrice.Size = new System.Drawing.Size(229, 25);
            this.txtMinSellPrice.TabIndex = 2;
            // 
            // txtSellPrice4
            // 
            this.txtSellPrice4.Caption = "二级客户价";
            this.txtSellPrice4.FieldName = null;
            this.txtSellPrice4.LabelWidth = 90;
            this.txtSellPrice4.Location = new System.Drawing.Point(24, 55);
            this.txtSellPrice4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice4.Name = "txtSellPrice4";
            this.txtSellPrice4.ReadOnly = false;
            this.txtSellPrice4.Size = new System.Drawing.Size(229, 25);
            this.txtSellPrice4.TabIndex = 2;
            // 
            // txtSellPrice2
            // 
            this.txtSellPrice2.Caption = "会员价";
            this.txtSellPrice2.FieldName = null;
            this.txtSellPrice2.LabelWidth = 70;
            this.txtSellPrice2.Location = new System.Drawing.Point(284, 29);
            this.txtSellPrice2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice2.Name = "txtSellPrice2";
            this.txtSellPrice2.ReadOnly = false;
            this.txtSellPrice2.Size = new System.Drawing.Size(180, 25);
            this.txtSellPrice2.TabIndex = 2;
            // 
            // txtSellPrice1
            // 
            this.txtSellPrice1.Caption = "零售价";
            this.txtSellPrice1.FieldName = null;
            this.txtSellPrice1.LabelWidth = 90;
            this.txtSellPrice1.Location = new System.Drawing.Point(24, 29);
            this.txtSellPrice1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtSellPrice1.Name = "txtSellPrice1";
            this.txtSellPrice1.ReadOnly = false;
            this.txtSellPrice1.Size = new System.Drawing.Size(229, 25);
            this.txtSellPrice1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbCost);
            this.groupBox2.Controls.Add(this.txtBuyPrice);
            this.groupBox2.Location = new System.Drawing.Point(18, 273);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(703, 92);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "采购价格";
            // 
            // cmbCost
            // 
            this.cmbCost.Caption = "成本计价法";
            this.cmbCost.FieldName = null;
            this.cmbCost.IsSelectValue = true;
            this.cmbCost.LabelWidth = 70;
            this.cmbCost.Location = new System.Drawing.Point(314, 29);
            this.cmbCost.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbCost.Name = "cmbCost";
            this.cmbCost.ReadOnly = false;
            this.cmbCost.Size = new System.Drawing.Size(199, 25);
            this.cmbCost.TabIndex = 23;
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.Caption = "默认进货价";
            this.txtBuyPrice.FieldName = null;
            this.txtBuyPrice.LabelWidth = 90;
            this.txtBuyPrice.Location = new System.Drawing.Point(24, 29);
            this.txtBuyPrice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.ReadOnly = false;
            this.txtBuyPrice.Size = new System.Drawing.Size(270, 25);
            this.txtBuyPrice.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDisable);
            this.groupBox1.Controls.Add(this.picPhoto);
            this.groupBox1.Controls.Add(this.cmbSupplier);
            this.groupBox1.Controls.Add(this.cmbBrand);
            this.groupBox1.Controls.Add(this.txtMinStore);
            this.groupBox1.Controls.Add(this.txtBarcode);
            this.groupBox1.Controls.Add(this.txtLinkCode);
            this.groupBox1.Controls.Add(this.cmbGroup);
            this.groupBox1.Controls.Add(this.txtGoodsNum);
            this.groupBox1.Controls.Add(this.txtDesc);
            this.groupBox1.Controls.Add(this.txtMaxStore);
            this.groupBox1.Controls.Add(this.txtUnit);
            this.groupBox1.Controls.Add(this.txtGoodsName);
            this.groupBox1.Controls.Add(this.txtSpec);
            this.groupBox1.Location = new System.Drawing.Point(18, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(703, 248);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new System.Drawing.Point(114, 220);
            this.chkDisable.Margin = new System.Windows.Forms.Padding(2);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new System.Drawing.Size(84, 16);
            this.chkDisable.TabIndex = 30;
            this.chkDisable.Text = "禁用此商品";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picPhoto.Location = new System.Drawing.Point(529, 33);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(158, 152);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.TabIndex = 29;
            this.picPhoto.TabStop = false;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.OnlyButton;
            this.cmbSupplier.Caption = "默认供应商";
            this.cmbSupplier.FieldName = null;
            this.cmbSupplier.LabelWidth = 70;
            this.cmbSupplier.Location = new System.Drawing.Point(314, 138);
            this.cmbSupplier.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.ReadOnly = false;
            this.cmbSupplier.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.TableSelect;
            this.cmbSupplier.Size = new System.Drawing.Size(199, 25);
            this.cmbSupplier.TabIndex = 28;
            this.cmbSupplier.value = null;
            // 
            // cmbBrand
            // 
            this.cmbBrand.ButtonStyle = ValteZo.Controls.Data.SelectButtonStyle.OnlyButton;
            this.cmbBrand.Caption = "产地";
            this.cmbBrand.FieldName = "brandId";
            this.cmbBrand.LabelWidth = 90;
            this.cmbBrand.Location = new System.Drawing.Point(24, 137);
            this.cmbBrand.Margin = new System.Windows.Forms.Padding(2);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.ReadOnly = false;
            this.cmbBrand.SelectButtonType = ValteZo.Controls.Data.SelectButtonType.TableSelect;
            this.cmbBrand.Size = new System.Drawing.Size(270, 25);
            this.cmbBrand.TabIndex = 27;
            this.cmbBrand.value = null;
            // 
            // txtMinStore
            // 
            this.txtMinStore.Caption = "最小库存";
            this.txtMinStore.FieldName = null;
            this.txtMinStore.LabelWidth = 70;
            this.txtMinStore.Location = new System.Drawing.Point(314, 164);
            this.txtMinStore.Margin = new System.Windows.Forms.Padding(2);
            this.txtMinStore.Name = "txtMinStore";
            this.txtMinStore.ReadOnly = false;
            this.txtMinStore.Size = new System.Drawing.Size(199, 25);
            this.txtMinStore.TabIndex = 26;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Caption = "商品条码";
            this.txtBarcode.FieldName = null;
            this.txtBarcode.LabelWidth = 70;
            this.txtBarcode.Location = new System.Drawing.Point(314, 112);
            this.txtBarcode.Margin = new System.Windows.Forms.Padding(2);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.ReadOnly = false;
            this.txtBarcode.Size = new System.Drawing.Size(199, 25);
            this.txtBarcode.TabIndex = 26;
            // 
            // txtLinkCode
            // 
            this.txtLinkCode.Caption = "助记码";
            this.txtLinkCode.FieldName = null;
            this.txtLinkCode.LabelWidth = 70;
            this.txtLinkCode.Location = new System.Drawing.Point(314, 59);
            this.txtLinkCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtLinkCode.Name = "txtLinkCode";
            this.txtLinkCode.ReadOnly = false;
            this.txtLinkCode.Size = new System.Drawing.Size(199, 25);
            this.txtLinkCode.TabIndex = 26;
            // 
            // cmbGroup
            // 
            this.cmbGroup.Caption = "组别";
            this.cmbGroup.DropDownHeight = 121;
            this.cmbGroup.DropDownSize = new System.Drawing.Size(250, 121);
            this.cmbGroup.DropDownWidth = 250;
            this.cmbGroup.FieldName = null;
            this.cmbGroup.LabelWidth = 70;
            this.cmbGroup.Location = new System.Drawing.Point(314, 33);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.ReadOnly = false;
            this.cmbGroup.Size = new System.Drawing.Size(199, 25);
            this.cmbGroup.TabIndex = 25;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "备注";
            this.txtDesc.FieldName = null;
            this.txtDesc.LabelWidth = 90;
            this.txtDesc.Location = new System.Drawing.Point(24, 190);
            this.txtDesc.Margin = new System.Windows.Forms.Padding(2);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = false;
            this.txtDesc.Size = new System.Drawing.Size(663, 25);
            this.txtDesc.TabIndex = 2;
            // 
            // txtMaxStore
            // 
            this.txtMaxStore.Caption = "最大库存";
            this.txtMaxStore.FieldName = null;
            this.txtMaxStore.LabelWidth = 90;
            this.txtMaxStore.Location = new System.Drawing.Point(24, 163);
            this.txtMaxStore.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtMaxStore.Name = "txtMaxStore";
            this.txtMaxStore.ReadOnly = false;
            this.txtMaxStore.Size = new System.Drawing.Size(270, 25);
            this.txtMaxStore.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pelUnit);
            this.tabPage2.Controls.Add(this.chkMoreUnit);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(744, 500);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "包装单位";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pelUnit
            // 
            this.pelUnit.Controls.Add(this.txtPacknum2);
            this.pelUnit.Controls.Add(this.txtPacknum1);
            this.pelUnit.Controls.Add(this.txtUnit2);
            this.pelUnit.Controls.Add(this.lblBaseUnit2);
            this.pelUnit.Controls.Add(this.txtUnit1);
            this.pelUnit.Controls.Add(this.label6);
            this.pelUnit.Controls.Add(this.lblBaseUnit1);
            this.pelUnit.Controls.Add(this.label5);
            this.pelUnit.Controls.Add(this.label3);
            this.pelUnit.Controls.Add(this.label2);
            this.pelUnit.Controls.Add(this.txtBaseUnit);
            this.pelUnit.Controls.Add(this.label1);
            this.pelUnit.Location = new System.Drawing.Point(25, 51);
            this.pelUnit.Name = "pelUnit";
            this.pelUnit.Size = new System.Drawing.Size(617, 112);
            this.pelUnit.TabIndex = 3;
            this.pelUnit.Visible = false;
            // 
            // txtPacknum2
            // 
            this.txtPacknum2.Location = new System.Drawing.Point(257, 62);
            this.txtPacknum2.Name = "txtPacknum2";
            this.txtPacknum2.Size = new System.Drawing.Size(100, 21);
            this.txtPacknum2.TabIndex = 1;
            this.txtPacknum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPacknum1
            // 
            this.txtPacknum1.Location = new System.Drawing.Point(257, 35);
            this.txtPacknum1.Name = "txtPacknum1";
            this.txtPacknum1.Size = new System.Drawing.Size(100, 21);
            this.txtPacknum1.TabIndex = 1;
            this.txtPacknum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUnit2
            // 
            this.txtUnit2.Location = new System.Drawing.Point(80, 61);
            this.txtUnit2.Name = "txtUnit2";
            this.txtUnit2.Size = new System.Drawing.Size(100, 21);
            this.txtUnit2.TabIndex = 1;
            this.txtUnit2.TextChanged += new System.EventHandler(this.txtBaseUnit_TextChanged);
            // 
            // lblBaseUnit2
            // 
            this.lblBaseUnit2.AutoSize = true;
            this.lblBaseUnit2.Location = new System.Drawing.Point(372, 66);
            this.lblBaseUnit2.Name = "lblBaseUnit2";
            this.lblBaseUnit2.Size = new System.Drawing.Size(41, 12);
            this.lblBaseUnit2.TabIndex = 0;
            this.lblBaseUnit2.Text = "内装数";
            // 
            // txtUnit1
            // 
            this.txtUnit1.Location = new System.Drawing.Point(80, 34);
            this.txtUnit1.Name = "txtUnit1";
            this.txtUnit1.Size = new System.Drawing.Size(100, 21);
            this.txtUnit1.TabIndex = 1;
            this.txtUnit1.TextChanged += new System.EventHandler(this.txtBaseUnit_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(197, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "内装数";
            // 
            // lblBaseUnit1
            // 
            this.lblBaseUnit1.AutoSize = true;
            this.lblBaseUnit1.Location = new System.Drawing.Point(372, 39);
            this.lblBaseUnit1.Name = "lblBaseUnit1";
            this.lblBaseUnit1.Size = new System.Drawing.Size(41, 12);
            this.lblBaseUnit1.TabIndex = 0;
            this.lblBaseUnit1.Text = "内装数";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "辅助单位2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "内装数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "辅助单位1";
            // 
            // txtBaseUnit
            // 
            this.txtBaseUnit.Location = new System.Drawing.Point(80, 7);
            this.txtBaseUnit.Name = "txtBaseUnit";
            this.txtBaseUnit.Size = new System.Drawing.Size(100, 21);
            this.txtBaseUnit.TabIndex = 1;
            this.txtBaseUnit.TextChanged += new System.EventHandler(this.txtBaseUnit_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "最小单位";
            // 
            // chkMoreUnit
            // 
            this.chkMoreUnit.AutoSize = true;
            this.chkMoreUnit.Location = new System.Drawing.Point(35, 27);
            this.chkMoreUnit.Name = "chkMoreUnit";
            this.chkMoreUnit.Size = new System.Drawing.Size(108, 16);
            this.chkMoreUnit.TabIndex = 2;
            this.chkMoreUnit.Text = "多计量单位管理";
            this.chkMoreUnit.UseVisualStyleBackColor = true;
            this.chkMoreUnit.CheckedChanged += new System.EventHandler(this.chkMoreUnit_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ucImage4);
            this.tabPage3.Controls.Add(this.ucImage3);
            this.tabPage3.Controls.Add(this.ucImage2);
            this.tabPage3.Controls.Add(this.ucImage1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(744, 500);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "商品图片";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ucImage4
            // 
            this.ucImage4.BackColor = System.Drawing.Color.White;
            this.ucImage4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucImage4.BackgroundImage")));
            this.ucImage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImage4.Location = new System.Drawing.Point(386, 260);
            this.ucImage4.Name = "ucImage4";
            this.ucImage4.Size = new System.Drawing.Size(264, 215);
            this.ucImage4.TabIndex = 0;
            // 
            // ucImage3
            // 
            this.ucImage3.BackColor = System.Drawing.Color.White;
            this.ucImage3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucImage3.BackgroundImage")));
            this.ucImage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImage3.Location = new System.Drawing.Point(51, 260);
            this.ucImage3.Name = "ucImage3";
            this.ucImage3.Size = new System.Drawing.Size(264, 215);
            this.ucImage3.TabIndex = 0;
            // 
            // ucImage2
            // 
            this.ucImage2.BackColor = System.Drawing.Color.White;
            this.ucImage2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucImage2.BackgroundImage")));
            this.ucImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImage2.Location = new System.Drawing.Point(386, 22);
            this.ucImage2.Name = "ucImage2";
            this.ucImage2.Size = new System.Drawing.Size(264, 215);
            this.ucImage2.TabIndex = 0;
            // 
            // ucImage1
            // 
            this.ucImage1.BackColor = System.Drawing.Color.White;
            this.ucImage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucImage1.BackgroundImage")));
            this.ucImage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImage1.Location = new System.Drawing.Point(51, 22);
            this.ucImage1.Name = "ucImage1";
            this.ucImage1.Size = new System.Drawing.Size(264, 215);
            this.ucImage1.TabIndex = 0;
            // 
            // frmGoodsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 575);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmGoodsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pelUnit.ResumeLayout(false);
            this.pelUnit.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValteZo.Controls.Data.dTextBox txtGoodsNum;
        private ValteZo.Controls.Data.dTextBox txtGoodsName;
        private ValteZo.Controls.Data.dTextBox txtSpec;
        private ValteZo.Controls.Data.dTextBox txtUnit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private ValteZo.Controls.Data.dTreeCombBox cmbGroup;
        private ValteZo.Controls.Data.dTextBox txtBarcode;
        private ValteZo.Controls.Data.dTextBox txtLinkCode;
        private ValteZo.Controls.Data.dSelectBox cmbBrand;
        private ValteZo.Controls.Data.dSelectBox cmbSupplier;
        private System.Windows.Forms.PictureBox picPhoto;
        private ValteZo.Controls.Data.dTextBox txtMinStore;
        private ValteZo.Controls.Data.dTextBox txtDesc;
        private ValteZo.Controls.Data.dTextBox txtMaxStore;
        private System.Windows.Forms.GroupBox groupBox2;
        private ValteZo.Controls.Data.dTextBox txtBuyPrice;
        private System.Windows.Forms.CheckBox chkDisable;
        private System.Windows.Forms.GroupBox groupBox3;
        private ValteZo.Controls.Data.dTextBox txtSellPrice3;
        private ValteZo.Controls.Data.dTextBox txtSellPrice2;
        private ValteZo.Controls.Data.dTextBox txtSellPrice1;
        private ValteZo.Controls.Data.dCombBox cmbCost;
        private ValteZo.Controls.Data.dTextBox txtSellPrice6;
        private ValteZo.Controls.Data.dTextBox txtSellPrice5;
        private ValteZo.Controls.Data.dTextBox txtMinSellPrice;
        private ValteZo.Controls.Data.dTextBox txtSellPrice4;
        private System.Windows.Forms.TextBox txtPacknum2;
        private System.Windows.Forms.TextBox txtPacknum1;
        private System.Windows.Forms.TextBox txtUnit2;
        private System.Windows.Forms.Label lblBaseUnit2;
        private System.Windows.Forms.TextBox txtUnit1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblBaseUnit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBaseUnit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkMoreUnit;
        private System.Windows.Forms.Panel pelUnit;
        private System.Windows.Forms.TabPage tabPage3;
        private ucImage ucImage1;
        private ucImage ucImage4;
        private ucImage ucImage3;
        private ucImage ucImage2;
    }
}
