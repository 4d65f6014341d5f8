using ValteZo.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    partial class frmGoodsSelectListDialog
    {
        private IContainer components;
        public ToolStrip toolStrip1;
        public TreeView tview;
        private Panel pelRight;
        public DataGridViewEx dgv;
        public DataGridViewEx dgv1;
        private Panel panel6;
        private Splitter splitter1;
        private Splitter splitter2;
        private Panel panel1;
        private Panel pelSelected;
        private Label lblSelected;
        private ValteZo.Controls.SearchPanel searchPanel11;
        public ComboBox cmbFilter;
        public ComboBox cmbWarehouse;
        private Label label1;
        private Label label2;
        public Button btAdd;
        public Button btModify;
        public Button btDelete;
        public ListStatus listStatus1;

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
            components = new System.ComponentModel.Container();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tview = new System.Windows.Forms.TreeView();
            pelRight = new System.Windows.Forms.Panel();
            dgv = new ValteZo.Controls.DataGridViewEx();
            dgv1 = new ValteZo.Controls.DataGridViewEx();
            panel6 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            pelSelected = new System.Windows.Forms.Panel();
            lblSelected = new System.Windows.Forms.Label();
            cmbFilter = new System.Windows.Forms.ComboBox();
            cmbWarehouse = new ValteZo.Controls.Flat.FlatComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btAdd = new System.Windows.Forms.Button();
            btModify = new System.Windows.Forms.Button();
            btDelete = new System.Windows.Forms.Button();
            searchPanel11 = new ValteZo.Controls.SearchPanel();
            splitter1 = new System.Windows.Forms.Splitter();
            splitter2 = new System.Windows.Forms.Splitter();
            listStatus1 = new ValteZo.Controls.ListStatus();
            pelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).BeginInit();
            panel6.SuspendLayout();
            panel1.SuspendLayout();
            pelSelected.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(16, 16);
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1050, 25);
            toolStrip1.TabIndex = 11;
            toolStrip1.Text = "toolStrip1";
            // 
            // tview
            // 
            tview.Dock = System.Windows.Forms.DockStyle.Left;
            tview.Location = new System.Drawing.Point(0, 25);
            tview.Margin = new System.Windows.Forms.Padding(4);
            tview.Name = "tview";
            tview.Size = new System.Drawing.Size(205, 537);
            tview.TabIndex = 12;
            // 
            // pelRight
            // 
            pelRight.Controls.Add(dgv);
            pelRight.Controls.Add(splitter2);
            pelRight.Controls.Add(pelSelected);
            pelRight.Controls.Add(panel6);
            pelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            pelRight.Location = new System.Drawing.Point(208, 25);
            pelRight.Margin = new System.Windows.Forms.Padding(4);
            pelRight.Name = "pelRight";
            pelRight.Padding = new System.Windows.Forms.Padding(1, 2, 3, 2);
            pelRight.Size = new System.Drawing.Size(842, 537);
            pelRight.TabIndex = 15;
            // 
            // dgv
            // 
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(1, 78);
            dgv.Margin = new System.Windows.Forms.Padding(4);
            dgv.Name = "dgv";
            // 选择 is ticked by the adapter's CellClick alone; read-only grids keep Mono's check box cells from toggling it too
            dgv.ReadOnly = true;
            dgv.RowHeadersWidth = 51;
            dgv.RowTemplate.Height = 23;
            dgv.Size = new System.Drawing.Size(838, 264);
            dgv.TabIndex = 5;
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter2.Location = new System.Drawing.Point(1, 342);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(838, 3);
            splitter2.TabIndex = 7;
            splitter2.TabStop = false;
            // 
            // pelSelected
            // 
            pelSelected.Controls.Add(dgv1);
            pelSelected.Controls.Add(lblSelected);
            pelSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
            pelSelected.Location = new System.Drawing.Point(1, 345);
            pelSelected.Name = "pelSelected";
            pelSelected.Size = new System.Drawing.Size(838, 190);
            pelSelected.TabIndex = 8;
            // 
            // lblSelected
            // 
            lblSelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSelected.Dock = System.Windows.Forms.DockStyle.Top;
            lblSelected.Location = new System.Drawing.Point(0, 0);
            lblSelected.Name = "lblSelected";
            lblSelected.Size = new System.Drawing.Size(838, 24);
            lblSelected.TabIndex = 0;
            lblSelected.Text = "已选择的商品（点击选择列可移除）";
            lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgv1
            // 
            dgv1.BackgroundColor = System.Drawing.Color.White;
            dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv1.Location = new System.Drawing.Point(0, 24);
            dgv1.Margin = new System.Windows.Forms.Padding(4);
            dgv1.Name = "dgv1";
            dgv1.ReadOnly = true;
            dgv1.RowHeadersWidth = 51;
            dgv1.RowTemplate.Height = 23;
            dgv1.Size = new System.Drawing.Size(838, 166);
            dgv1.TabIndex = 1;
            // 
            // panel6
            // 
            panel6.Controls.Add(panel1);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(1, 2);
            panel6.Margin = new System.Windows.Forms.Padding(4);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            panel6.Size = new System.Drawing.Size(838, 76);
            panel6.TabIndex = 6;
            // 
            // panel1
            // 
            panel1.Controls.Add(btDelete);
            panel1.Controls.Add(btModify);
            panel1.Controls.Add(btAdd);
            panel1.Controls.Add(cmbWarehouse);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(cmbFilter);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(searchPanel11);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(4);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(11, 6, 11, 6);
            panel1.Size = new System.Drawing.Size(838, 74);
            panel1.TabIndex = 12;
            // 
            // searchPanel11
            // 
            searchPanel11.Location = new System.Drawing.Point(11, 6);
            searchPanel11.Margin = new System.Windows.Forms.Padding(5);
            searchPanel11.Name = "searchPanel11";
            searchPanel11.Size = new System.Drawing.Size(330, 62);
            searchPanel11.TabIndex = 0;
            searchPanel11.TextBoxWidth = 220;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(350, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 1;
            label1.Text = "过滤筛选：";
            // 
            // cmbFilter
            // 
            cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFilter.FormattingEnabled = true;
            cmbFilter.Location = new System.Drawing.Point(420, 10);
            cmbFilter.Name = "cmbFilter";
            cmbFilter.Size = new System.Drawing.Size(140, 20);
            cmbFilter.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(350, 44);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 3;
            label2.Text = "仓    库：";
            // 
            // cmbWarehouse
            // 
            cmbWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbWarehouse.FormattingEnabled = true;
            cmbWarehouse.Location = new System.Drawing.Point(420, 40);
            cmbWarehouse.Name = "cmbWarehouse";
            cmbWarehouse.Size = new System.Drawing.Size(140, 20);
            cmbWarehouse.TabIndex = 4;
            // 
            // btAdd
            // 
            btAdd.Location = new System.Drawing.Point(590, 38);
            btAdd.Name = "btAdd";
            btAdd.Size = new System.Drawing.Size(70, 23);
            btAdd.TabIndex = 5;
            btAdd.Text = "新增商品";
            btAdd.UseVisualStyleBackColor = true;
            // 
            // btModify
            // 
            btModify.Location = new System.Drawing.Point(664, 38);
            btModify.Name = "btModify";
            btModify.Size = new System.Drawing.Size(70, 23);
            btModify.TabIndex = 6;
            btModify.Text = "修改";
            btModify.UseVisualStyleBackColor = true;
            // 
            // btDelete
            // 
            btDelete.Location = new System.Drawing.Point(738, 38);
            btDelete.Name = "btDelete";
            btDelete.Size = new System.Drawing.Size(70, 23);
            btDelete.TabIndex = 7;
            btDelete.Text = "删除";
            btDelete.UseVisualStyleBackColor = true;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(205, 25);
            splitter1.Margin = new System.Windows.Forms.Padding(4);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 537);
            splitter1.TabIndex = 16;
            splitter1.TabStop = false;
            // 
            // listStatus1
            // 
            listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            listStatus1.Location = new System.Drawing.Point(0, 562);
            listStatus1.Margin = new System.Windows.Forms.Padding(5);
            listStatus1.Name = "listStatus1";
            listStatus1.Size = new System.Drawing.Size(1050, 38);
            listStatus1.TabIndex = 17;
            // 
            // frmGoodsSelectListDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1050, 600);
            Controls.Add(pelRight);
            Controls.Add(splitter1);
            Controls.Add(tview);
            Controls.Add(toolStrip1);
            Controls.Add(listStatus1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Name = "frmGoodsSelectListDialog";
            Text = "选择商品";
            pelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).EndInit();
            panel6.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pelSelected.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
