namespace CytaNex.service.trans {
    partial class frmInputGoodsQty {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInputGoodsQty));
            this.borderPanel1 = new System.Windows.Forms.Panel();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pelAmt = new System.Windows.Forms.Panel();
            this.txtTaxPrice = new System.Windows.Forms.TextBox();
            this.pelTax = new System.Windows.Forms.Panel();
            this.txtTaxAmt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTaxRate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pelDiscount = new System.Windows.Forms.Panel();
            this.txtDiscountPrice = new System.Windows.Forms.TextBox();
            this.lblDiscountPrice = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblPriceInfo = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNameSpec = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGoodsNum = new System.Windows.Forms.TextBox();
            this.borderPanel1.SuspendLayout();
            this.pelAmt.SuspendLayout();
            this.pelTax.SuspendLayout();
            this.pelDiscount.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.borderPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.borderPanel1.Controls.Add(this.txtQty);
            this.borderPanel1.Controls.Add(this.label3);
            this.borderPanel1.Controls.Add(this.pelAmt);
            this.borderPanel1.Controls.Add(this.lblPriceInfo);
            this.borderPanel1.Controls.Add(this.btCancel);
            this.borderPanel1.Controls.Add(this.btOK);
            this.borderPanel1.Controls.Add(this.txtBrand);
            this.borderPanel1.Controls.Add(this.label2);
            this.borderPanel1.Controls.Add(this.txtGoodsNum);
            this.borderPanel1.Controls.Add(this.label4);
            this.borderPanel1.Controls.Add(this.txtNameSpec);
            this.borderPanel1.Controls.Add(this.label1);
            this.borderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanel1.Location = new System.Drawing.Point(0, 0);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(396, 189);
            this.borderPanel1.TabIndex = 0;
            this.borderPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.borderPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(81, 59);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(84, 21);
            this.txtQty.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "数量";
            // 
            // pelAmt
            // 
            this.pelAmt.Controls.Add(this.txtTaxPrice);
            this.pelAmt.Controls.Add(this.pelTax);
            this.pelAmt.Controls.Add(this.pelDiscount);
            this.pelAmt.Controls.Add(this.txtAmount);
            this.pelAmt.Controls.Add(this.label5);
            this.pelAmt.Controls.Add(this.txtUnitPrice);
            this.pelAmt.Controls.Add(this.lblPrice);
            this.pelAmt.Location = new System.Drawing.Point(9, 66);
            this.pelAmt.Name = "pelAmt";
            this.pelAmt.Size = new System.Drawing.Size(386, 74);
            this.pelAmt.TabIndex = 1;
            // 
            // txtTaxPrice
            // 
            this.txtTaxPrice.Location = new System.Drawing.Point(72, 17);
            this.txtTaxPrice.Name = "txtTaxPrice";
            this.txtTaxPrice.Size = new System.Drawing.Size(84, 21);
            this.txtTaxPrice.TabIndex = 0;
            this.txtTaxPrice.Visible = false;
            // 
            // pelTax
            // 
            this.pelTax.Controls.Add(this.txtTaxAmt);
            this.pelTax.Controls.Add(this.label9);
            this.pelTax.Controls.Add(this.txtTaxRate);
            this.pelTax.Controls.Add(this.label10);
            this.pelTax.Location = new System.Drawing.Point(157, 37);
            this.pelTax.Name = "pelTax";
            this.pelTax.Size = new System.Drawing.Size(221, 29);
            this.pelTax.TabIndex = 3;
            // 
            // txtTaxAmt
            // 
            this.txtTaxAmt.Location = new System.Drawing.Point(152, 4);
            this.txtTaxAmt.Name = "txtTaxAmt";
            this.txtTaxAmt.ReadOnly = true;
            this.txtTaxAmt.Size = new System.Drawing.Size(65, 21);
            this.txtTaxAmt.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(116, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "税额";
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.Location = new System.Drawing.Point(48, 4);
            this.txtTaxRate.Name = "txtTaxRate";
            this.txtTaxRate.Size = new System.Drawing.Size(46, 21);
            this.txtTaxRate.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "税率";
            // 
            // pelDiscount
            // 
            this.pelDiscount.Controls.Add(this.txtDiscountPrice);
            this.pelDiscount.Controls.Add(this.lblDiscountPrice);
            this.pelDiscount.Controls.Add(this.txtDiscount);
            this.pelDiscount.Controls.Add(this.label7);
            this.pelDiscount.Location = new System.Drawing.Point(157, 12);
            this.pelDiscount.Name = "pelDiscount";
            this.pelDiscount.Size = new System.Drawing.Size(221, 30);
            this.pelDiscount.TabIndex = 1;
            // 
            // txtDiscountPrice
            // 
            this.txtDiscountPrice.Location = new System.Drawing.Point(152, 4);
            this.txtDiscountPrice.Name = "txtDiscountPrice";
            this.txtDiscountPrice.Size = new System.Drawing.Size(65, 21);
            this.txtDiscountPrice.TabIndex = 1;
            // 
            // lblDiscountPrice
            // 
            this.lblDiscountPrice.AutoSize = true;
            this.lblDiscountPrice.Location = new System.Drawing.Point(108, 9);
            this.lblDiscountPrice.Name = "lblDiscountPrice";
            this.lblDiscountPrice.Size = new System.Drawing.Size(41, 12);
            this.lblDiscountPrice.TabIndex = 0;
            this.lblDiscountPrice.Text = "折后价";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(48, 4);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(46, 21);
            this.txtDiscount.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "折扣";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(72, 41);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(84, 21);
            this.txtAmount.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "金额";
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.Location = new System.Drawing.Point(72, 17);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(84, 21);
            this.txtUnitPrice.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(13, 20);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "单价";
            // 
            // lblPriceInfo
            // 
            this.lblPriceInfo.AutoSize = true;
            this.lblPriceInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPriceInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblPriceInfo.Image")));
            this.lblPriceInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPriceInfo.Location = new System.Drawing.Point(15, 154);
            this.lblPriceInfo.Name = "lblPriceInfo";
            this.lblPriceInfo.Size = new System.Drawing.Size(95, 12);
            this.lblPriceInfo.TabIndex = 6;
            this.lblPriceInfo.Text = "价格选项(F3)   ";
            this.lblPriceInfo.Click += new System.EventHandler(this.lblPriceInfo_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(267, 154);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取消(ESC)";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btOK.Location = new System.Drawing.Point(186, 154);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "确定(F2)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(316, 35);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.ReadOnly = true;
            this.txtBrand.Size = new System.Drawing.Size(65, 21);
            this.txtBrand.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(281, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "产地";
            // 
            // txtNameSpec
            // 
            this.txtNameSpec.Location = new System.Drawing.Point(81, 35);
            this.txtNameSpec.Name = "txtNameSpec";
            this.txtNameSpec.ReadOnly = true;
            this.txtNameSpec.Size = new System.Drawing.Size(192, 21);
            this.txtNameSpec.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "品名规格";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "商品编码";
            // 
            // txtGoodsNum
            // 
            this.txtGoodsNum.Location = new System.Drawing.Point(81, 10);
            this.txtGoodsNum.Name = "txtGoodsNum";
            this.txtGoodsNum.ReadOnly = true;
            this.txtGoodsNum.Size = new System.Drawing.Size(300, 21);
            this.txtGoodsNum.TabIndex = 4;
            // 
            // frmInputGoodsQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(399, 192);
            this.Controls.Add(this.borderPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmInputGoodsQty";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录入数量";
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            this.pelAmt.ResumeLayout(false);
            this.pelAmt.PerformLayout();
            this.pelTax.ResumeLayout(false);
            this.pelTax.PerformLayout();
            this.pelDiscount.ResumeLayout(false);
            this.pelDiscount.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNameSpec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBrand;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblPriceInfo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDiscountPrice;
        private System.Windows.Forms.Panel pelDiscount;
        private System.Windows.Forms.Panel pelTax;
        private System.Windows.Forms.TextBox txtTaxAmt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel borderPanel1;
        public System.Windows.Forms.TextBox txtQty;
        public System.Windows.Forms.TextBox txtUnitPrice;
        public System.Windows.Forms.TextBox txtDiscount;
        public System.Windows.Forms.TextBox txtDiscountPrice;
        public System.Windows.Forms.TextBox txtTaxRate;
        private System.Windows.Forms.Panel pelAmt;
        public System.Windows.Forms.TextBox txtTaxPrice;
        public System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtGoodsNum;
        private System.Windows.Forms.Label label4;
    }
}
