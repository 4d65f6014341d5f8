using ValteZo.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace CytaNex.service.goodsInit
{
    partial class frmGoodsInitList
    {
        private IContainer components;
        public DataGridViewEx dgv;
        public ListStatus listStatus1;
        public ToolStrip toolStrip1;
        public Label lblTitle;
        private Panel panel1;
        private Panel panel2;
        private SearchPanel searchPanel1;
        private Panel pelLeft;
        public TreeView tview;
        private Panel pelLeftTop;
        public Label lblLeftTitle;
        private Panel pelRight;
        private Panel panel6;
        public Label lblRight;
        private Splitter splitter1;
        public Panel pelCond;
        public Label lblCond;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dgv = new ValteZo.Controls.DataGridViewEx();
            listStatus1 = new ValteZo.Controls.ListStatus();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            lblTitle = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            searchPanel1 = new ValteZo.Controls.SearchPanel();
            pelLeft = new System.Windows.Forms.Panel();
            tview = new System.Windows.Forms.TreeView();
            pelLeftTop = new System.Windows.Forms.Panel();
            lblLeftTitle = new System.Windows.Forms.Label();
            pelRight = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            lblRight = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            pelCond = new System.Windows.Forms.Panel();
            lblCond = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            pelLeft.SuspendLayout();
            pelLeftTop.SuspendLayout();
            pelRight.SuspendLayout();
            panel6.SuspendLayout();
            pelCond.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(1, 32);
            dgv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dgv.Name = "dgv";
            dgv.RowHeadersWidth = 51;
            dgv.RowTemplate.Height = 23;
            dgv.Size = new System.Drawing.Size(1195, 550);
            dgv.TabIndex = 5;
            // 
            // listStatus1
            // 
            listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            listStatus1.Location = new System.Drawing.Point(0, 706);
            listStatus1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            listStatus1.Name = "listStatus1";
            listStatus1.Size = new System.Drawing.Size(1499, 38);
            listStatus1.TabIndex = 10;
            // 
            // toolStrip1
            // 
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1499, 31);
            toolStrip1.TabIndex = 11;
            toolStrip1.Text = "toolStrip1";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblTitle.Location = new System.Drawing.Point(16, 15);
            lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(84, 27);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "加载中..";
            // 
            // panel1
            // 
            panel1.Controls.Add(pelCond);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(lblTitle);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 31);
            panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1499, 91);
            panel1.TabIndex = 12;
            // 
            // panel2
            // 
            panel2.Controls.Add(searchPanel1);
            panel2.Dock = System.Windows.Forms.DockStyle.Right;
            panel2.Location = new System.Drawing.Point(1120, 0);
            panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(379, 91);
            panel2.TabIndex = 3;
            // 
            // searchPanel1
            // 
            searchPanel1.Location = new System.Drawing.Point(9, 11);
            searchPanel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            searchPanel1.Name = "searchPanel1";
            searchPanel1.Size = new System.Drawing.Size(349, 71);
            searchPanel1.TabIndex = 2;
            // 
            // pelLeft
            // 
            pelLeft.Controls.Add(tview);
            pelLeft.Controls.Add(pelLeftTop);
            pelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            pelLeft.Location = new System.Drawing.Point(0, 122);
            pelLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pelLeft.Name = "pelLeft";
            pelLeft.Padding = new System.Windows.Forms.Padding(3, 2, 1, 2);
            pelLeft.Size = new System.Drawing.Size(297, 584);
            pelLeft.TabIndex = 13;
            // 
            // tview
            // 
            tview.Dock = System.Windows.Forms.DockStyle.Fill;
            tview.Location = new System.Drawing.Point(3, 32);
            tview.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tview.Name = "tview";
            tview.Size = new System.Drawing.Size(293, 550);
            tview.TabIndex = 0;
            // 
            // pelLeftTop
            // 
            pelLeftTop.Controls.Add(lblLeftTitle);
            pelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            pelLeftTop.Location = new System.Drawing.Point(3, 2);
            pelLeftTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pelLeftTop.Name = "pelLeftTop";
            pelLeftTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            pelLeftTop.Size = new System.Drawing.Size(293, 30);
            pelLeftTop.TabIndex = 2;
            // 
            // lblLeftTitle
            // 
            lblLeftTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLeftTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLeftTitle.Location = new System.Drawing.Point(0, 0);
            lblLeftTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLeftTitle.Name = "lblLeftTitle";
            lblLeftTitle.Size = new System.Drawing.Size(293, 28);
            lblLeftTitle.TabIndex = 1;
            lblLeftTitle.Text = "仓库";
            lblLeftTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pelRight
            // 
            pelRight.Controls.Add(dgv);
            pelRight.Controls.Add(panel6);
            pelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            pelRight.Location = new System.Drawing.Point(300, 122);
            pelRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pelRight.Name = "pelRight";
            pelRight.Padding = new System.Windows.Forms.Padding(1, 2, 3, 2);
            pelRight.Size = new System.Drawing.Size(1199, 584);
            pelRight.TabIndex = 14;
            // 
            // panel6
            // 
            panel6.Controls.Add(lblRight);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(1, 2);
            panel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            panel6.Size = new System.Drawing.Size(1195, 30);
            panel6.TabIndex = 6;
            // 
            // lblRight
            // 
            lblRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblRight.Dock = System.Windows.Forms.DockStyle.Fill;
            lblRight.Location = new System.Drawing.Point(0, 0);
            lblRight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(1195, 28);
            lblRight.TabIndex = 1;
            lblRight.Text = "商品初始库存列表";
            lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(297, 122);
            splitter1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 584);
            splitter1.TabIndex = 15;
            splitter1.TabStop = false;
            // 
            // pelCond
            // 
            pelCond.Controls.Add(lblCond);
            pelCond.Dock = System.Windows.Forms.DockStyle.Bottom;
            pelCond.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            pelCond.Location = new System.Drawing.Point(0, 56);
            pelCond.Margin = new System.Windows.Forms.Padding(4);
            pelCond.Name = "pelCond";
            pelCond.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            pelCond.Size = new System.Drawing.Size(1120, 35);
            pelCond.TabIndex = 5;
            // 
            // lblCond
            // 
            lblCond.AutoSize = true;
            lblCond.Location = new System.Drawing.Point(17, 8);
            lblCond.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCond.Name = "lblCond";
            lblCond.Size = new System.Drawing.Size(53, 20);
            lblCond.TabIndex = 1;
            lblCond.Text = "label1";
            // 
            // frmCommonTreeList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1499, 744);
            Controls.Add(pelRight);
            Controls.Add(splitter1);
            Controls.Add(pelLeft);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Controls.Add(listStatus1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            Name = "frmGoodsInitList";
            Text = "初始库存";
            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            pelLeft.ResumeLayout(false);
            pelLeftTop.ResumeLayout(false);
            pelRight.ResumeLayout(false);
            panel6.ResumeLayout(false);
            pelCond.ResumeLayout(false);
            pelCond.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
