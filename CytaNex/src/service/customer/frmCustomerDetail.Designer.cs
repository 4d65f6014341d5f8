using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.customer
{
    public partial class frmCustomerDetail
    {
        private IContainer components = null;

        private Panel panel1;

        private Panel panel2;

        private Panel panel4;

        private Panel pelLine;

        private Panel panel3;

        private Label lblCustGoods;

        private Label lblBase;

        private Label lblFollowUp;

        private Label lblCustomerName;

        private Label lblCustomerNum;

        private PictureBox pictureBox1;

        private Label lblEmp;

        private Label lblDept;

        private Label lblFollowTime;

        private Label lblTel;

        private Label lblContactMan;

        private Label lblGroup;

        private Label label13;

        private Label label11;

        private Label label9;

        private Label label7;

        private Label label5;

        private Label label3;

        private Label lblAttach;

        private Panel pelMain;

        private CytaNex.service.customer.detail.CustFollowUp custFollowUp1;

        private CytaNex.service.customer.detail.CustInfo custInfo1;

        private CytaNex.service.customer.detail.CustGoods custGoods1;

        private CytaNex.service.customer.detail.CustAttachList custAttach;

        private CytaNex.service.customer.detail.CustContact custContact1;

        private Label lblContact;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerDetail));
            panel1 = new System.Windows.Forms.Panel();
            lblCustomerName = new System.Windows.Forms.Label();
            lblEmp = new System.Windows.Forms.Label();
            lblDept = new System.Windows.Forms.Label();
            lblFollowTime = new System.Windows.Forms.Label();
            lblTel = new System.Windows.Forms.Label();
            lblContactMan = new System.Windows.Forms.Label();
            lblGroup = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblCustomerNum = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            pelLine = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            lblAttach = new System.Windows.Forms.Label();
            lblCustGoods = new System.Windows.Forms.Label();
            lblBase = new System.Windows.Forms.Label();
            lblFollowUp = new System.Windows.Forms.Label();
            pelMain = new System.Windows.Forms.Panel();
            lblContact = new System.Windows.Forms.Label();
            custContact1 = new CytaNex.service.customer.detail.CustContact();
            custAttach = new CytaNex.service.customer.detail.CustAttachList();
            custGoods1 = new CytaNex.service.customer.detail.CustGoods();
            custInfo1 = new CytaNex.service.customer.detail.CustInfo();
            custFollowUp1 = new CytaNex.service.customer.detail.CustFollowUp();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel4.SuspendLayout();
            pelMain.SuspendLayout();
            SuspendLayout();
            panel1.Controls.Add(lblCustomerName);
            panel1.Controls.Add(lblEmp);
            panel1.Controls.Add(lblDept);
            panel1.Controls.Add(lblFollowTime);
            panel1.Controls.Add(lblTel);
            panel1.Controls.Add(lblContactMan);
            panel1.Controls.Add(lblGroup);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(lblCustomerNum);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(917, 118);
            panel1.TabIndex = 0;
            lblCustomerName.AutoSize = true;
            lblCustomerName.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblCustomerName.Location = new System.Drawing.Point(71, 32);
            lblCustomerName.Name = "lblCustomerName";
            lblCustomerName.Size = new System.Drawing.Size(163, 19);
            lblCustomerName.TabIndex = 1;
            lblCustomerName.Text = "示例客户公司";
            lblEmp.AutoSize = true;
            lblEmp.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblEmp.Location = new System.Drawing.Point(662, 90);
            lblEmp.Name = "lblEmp";
            lblEmp.Size = new System.Drawing.Size(44, 17);
            lblEmp.TabIndex = 1;
            lblEmp.Text = "示例业务员";
            lblDept.AutoSize = true;
            lblDept.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblDept.Location = new System.Drawing.Point(533, 90);
            lblDept.Name = "lblDept";
            lblDept.Size = new System.Drawing.Size(44, 17);
            lblDept.TabIndex = 1;
            lblDept.Text = "销售部";
            lblFollowTime.AutoSize = true;
            lblFollowTime.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblFollowTime.Location = new System.Drawing.Point(347, 90);
            lblFollowTime.Name = "lblFollowTime";
            lblFollowTime.Size = new System.Drawing.Size(126, 17);
            lblFollowTime.TabIndex = 1;
            lblFollowTime.Text = "2024-05-14 15:23:12";
            lblTel.AutoSize = true;
            lblTel.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblTel.Location = new System.Drawing.Point(220, 90);
            lblTel.Name = "lblTel";
            lblTel.Size = new System.Drawing.Size(85, 17);
            lblTel.TabIndex = 1;
            lblTel.Text = "13900000000";
            lblContactMan.AutoSize = true;
            lblContactMan.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblContactMan.Location = new System.Drawing.Point(121, 90);
            lblContactMan.Name = "lblContactMan";
            lblContactMan.Size = new System.Drawing.Size(32, 17);
            lblContactMan.TabIndex = 1;
            lblContactMan.Text = "示例联系人";
            lblGroup.AutoSize = true;
            lblGroup.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblGroup.Location = new System.Drawing.Point(14, 90);
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new System.Drawing.Size(56, 17);
            lblGroup.TabIndex = 1;
            lblGroup.Text = "重要客户";
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label13.Location = new System.Drawing.Point(662, 69);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(44, 17);
            label13.TabIndex = 1;
            label13.Text = "业务员";
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label11.Location = new System.Drawing.Point(533, 69);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(32, 17);
            label11.TabIndex = 1;
            label11.Text = "部门";
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label9.Location = new System.Drawing.Point(347, 69);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(80, 17);
            label9.TabIndex = 1;
            label9.Text = "最后跟进日期";
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label7.Location = new System.Drawing.Point(220, 69);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 17);
            label7.TabIndex = 1;
            label7.Text = "联系电话";
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label5.Location = new System.Drawing.Point(121, 69);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(44, 17);
            label5.TabIndex = 1;
            label5.Text = "联系人";
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label3.Location = new System.Drawing.Point(14, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(32, 17);
            label3.TabIndex = 1;
            label3.Text = "组别";
            lblCustomerNum.AutoSize = true;
            lblCustomerNum.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblCustomerNum.Location = new System.Drawing.Point(71, 10);
            lblCustomerNum.Name = "lblCustomerNum";
            lblCustomerNum.Size = new System.Drawing.Size(67, 20);
            lblCustomerNum.TabIndex = 1;
            lblCustomerNum.Text = "A102225";
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(16, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(42, 39);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 118);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(917, 9);
            panel2.TabIndex = 1;
            panel4.Controls.Add(pelLine);
            panel4.Controls.Add(panel3);
            panel4.Controls.Add(lblAttach);
            panel4.Controls.Add(lblContact);
            panel4.Controls.Add(lblCustGoods);
            panel4.Controls.Add(lblBase);
            panel4.Controls.Add(lblFollowUp);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 127);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(917, 38);
            panel4.TabIndex = 20;
            pelLine.BackColor = System.Drawing.Color.DodgerBlue;
            pelLine.Location = new System.Drawing.Point(13, 34);
            pelLine.Name = "pelLine";
            pelLine.Size = new System.Drawing.Size(86, 3);
            pelLine.TabIndex = 18;
            panel3.BackColor = System.Drawing.SystemColors.Control;
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 37);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(917, 1);
            panel3.TabIndex = 17;
            lblAttach.Cursor = System.Windows.Forms.Cursors.Hand;
            lblAttach.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblAttach.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblAttach.Location = new System.Drawing.Point(410, 9);
            lblAttach.Name = "lblAttach";
            lblAttach.Size = new System.Drawing.Size(89, 22);
            lblAttach.TabIndex = 16;
            lblAttach.Text = "附件";
            lblAttach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblAttach.Click += new System.EventHandler(labelTabClick);
            lblCustGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            lblCustGoods.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblCustGoods.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblCustGoods.Location = new System.Drawing.Point(315, 9);
            lblCustGoods.Name = "lblCustGoods";
            lblCustGoods.Size = new System.Drawing.Size(86, 22);
            lblCustGoods.TabIndex = 16;
            lblCustGoods.Text = "客户商品";
            lblCustGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblCustGoods.Click += new System.EventHandler(labelTabClick);
            lblBase.Cursor = System.Windows.Forms.Cursors.Hand;
            lblBase.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblBase.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblBase.Location = new System.Drawing.Point(120, 9);
            lblBase.Name = "lblBase";
            lblBase.Size = new System.Drawing.Size(86, 22);
            lblBase.TabIndex = 16;
            lblBase.Text = "基本信息";
            lblBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblBase.Click += new System.EventHandler(labelTabClick);
            lblFollowUp.Cursor = System.Windows.Forms.Cursors.Hand;
            lblFollowUp.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            lblFollowUp.Location = new System.Drawing.Point(13, 9);
            lblFollowUp.Name = "lblFollowUp";
            lblFollowUp.Size = new System.Drawing.Size(86, 22);
            lblFollowUp.TabIndex = 16;
            lblFollowUp.Text = "跟进记录";
            lblFollowUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblFollowUp.Click += new System.EventHandler(labelTabClick);
            pelMain.Controls.Add(custContact1);
            pelMain.Controls.Add(custAttach);
            pelMain.Controls.Add(custGoods1);
            pelMain.Controls.Add(custInfo1);
            pelMain.Controls.Add(custFollowUp1);
            pelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pelMain.Location = new System.Drawing.Point(0, 165);
            pelMain.Name = "pelMain";
            pelMain.Padding = new System.Windows.Forms.Padding(8);
            pelMain.Size = new System.Drawing.Size(917, 485);
            pelMain.TabIndex = 21;
            lblContact.Cursor = System.Windows.Forms.Cursors.Hand;
            lblContact.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblContact.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblContact.Location = new System.Drawing.Point(219, 9);
            lblContact.Name = "lblContact";
            lblContact.Size = new System.Drawing.Size(86, 22);
            lblContact.TabIndex = 16;
            lblContact.Text = "联系人";
            lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblContact.Click += new System.EventHandler(labelTabClick);
            custContact1.Location = new System.Drawing.Point(387, 300);
            custContact1.Name = "custContact1";
            custContact1.Size = new System.Drawing.Size(230, 123);
            custContact1.TabIndex = 4;
            custContact1.Visible = false;
            custAttach.Location = new System.Drawing.Point(692, 66);
            custAttach.Name = "custAttach";
            custAttach.Size = new System.Drawing.Size(750, 313);
            custAttach.TabIndex = 3;
            custAttach.Visible = false;
            custGoods1.Location = new System.Drawing.Point(485, 67);
            custGoods1.Name = "custGoods1";
            custGoods1.Size = new System.Drawing.Size(178, 162);
            custGoods1.TabIndex = 2;
            custGoods1.Visible = false;
            custInfo1.Location = new System.Drawing.Point(348, 66);
            custInfo1.Name = "custInfo1";
            custInfo1.Size = new System.Drawing.Size(174, 174);
            custInfo1.TabIndex = 1;
            custInfo1.Visible = false;
            custFollowUp1.BackColor = System.Drawing.Color.White;
            custFollowUp1.Location = new System.Drawing.Point(16, 46);
            custFollowUp1.Name = "custFollowUp1";
            custFollowUp1.Padding = new System.Windows.Forms.Padding(1);
            custFollowUp1.Size = new System.Drawing.Size(326, 223);
            custFollowUp1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(917, 650);
            base.Controls.Add(pelMain);
            base.Controls.Add(panel4);
            base.Controls.Add(panel2);
            base.Controls.Add(panel1);
            base.Name = "frmCustomerDetail";
            Text = "客户详情";
            base.Load += new System.EventHandler(frmCustomerDetail_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel4.ResumeLayout(false);
            pelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
