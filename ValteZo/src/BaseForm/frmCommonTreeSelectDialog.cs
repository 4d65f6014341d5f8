/*
 * Gives frmListBase a selection dialog with a tree docked directly on the left and, on the right,
 * a search panel with a filter combo above the grid, plus a paging bar. Search edits and page
 * events are passed on to DoSearchChanged and DoPageChanged. The grid, toolbar and current page
 * are handed to the base through overrides, and page state comes back through setPageableStatus.
 */
using ValteZo.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    public class frmCommonTreeSelectDialog:frmListBase
    {
        private IContainer components;
        public ToolStrip toolStrip1;
        public TreeView tview;
        private Panel pelRight;
        public DataGridViewEx dgv;
        private Panel panel6;
        private Splitter splitter1;
        private Panel panel1;
        private ValteZo.Controls.SearchPanel searchPanel11;
        private ComboBox cmbFilter;
        private Label label1;
        public ListStatus listStatus1;

        public frmCommonTreeSelectDialog()
        {
            InitializeComponent();

            // Overrides the default start position, since the designer sets none for this form.
            StartPosition = FormStartPosition.CenterScreen;
            listStatus1.PageEvent += ListStatus1_PageEvent;
            searchPanel11.SearchChanged += SearchPanel11_SearchChanged;
            // The entry must be added before SelectedIndex is set, because index 0 on an empty
            // list throws ArgumentOutOfRangeException. DropDownList also limits the user to the
            // items added here.
            cmbFilter.Items.Add("所有");
            cmbFilter.SelectedIndex = 0;

        }

        

        private void SearchPanel11_SearchChanged(object sender, EventArgs e)
        {
            DoSearchChanged();
        }

        public override string getSearchText()
        {
            return searchPanel11.SearchText;
        }

        private void ListStatus1_PageEvent(object sender, EventArgs e)
        {
            DoPageChanged();
        }

        public override void setPageableStatus(Pageable pageable)
        {
            listStatus1.setPageStatus(pageable);
        }

        public override void showLoading()
        {
            base.showLoading();
            // Base loading state is switched first, then the status bar's indicator.
            listStatus1.showLoading();
        }

        public override void hideLoading()
        {
            base.hideLoading();
            listStatus1.hideLoading();
        }

        public override DataGridViewEx getGrid()
        {
            return dgv;
        }

        public override ToolStrip getToolStrip()
        {
            return toolStrip1;
        }

        public override PageVo getPage()
        {
            return listStatus1.getPage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// tview sits directly on the form, with no header panel, and splitter1 is added between it
        /// and pelRight, so dragging the splitter resizes the tree. listStatus1, added last, docks
        /// first across the full bottom width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tview = new System.Windows.Forms.TreeView();
            pelRight = new System.Windows.Forms.Panel();
            dgv = new ValteZo.Controls.DataGridViewEx();
            panel6 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            cmbFilter = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            searchPanel11 = new ValteZo.Controls.SearchPanel();
            splitter1 = new System.Windows.Forms.Splitter();
            listStatus1 = new ValteZo.Controls.ListStatus();
            pelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            panel6.SuspendLayout();
            panel1.SuspendLayout();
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
            tview.Size = new System.Drawing.Size(205, 477);
            tview.TabIndex = 12;
            // 
            // pelRight
            // 
            pelRight.Controls.Add(dgv);
            pelRight.Controls.Add(panel6);
            pelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            pelRight.Location = new System.Drawing.Point(208, 25);
            pelRight.Margin = new System.Windows.Forms.Padding(4);
            pelRight.Name = "pelRight";
            pelRight.Padding = new System.Windows.Forms.Padding(1, 2, 3, 2);
            pelRight.Size = new System.Drawing.Size(842, 477);
            pelRight.TabIndex = 15;
            // 
            // dgv
            // 
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(1, 98);
            dgv.Margin = new System.Windows.Forms.Padding(4);
            dgv.Name = "dgv";
            dgv.RowHeadersWidth = 51;
            dgv.RowTemplate.Height = 23;
            dgv.Size = new System.Drawing.Size(838, 377);
            dgv.TabIndex = 5;
            // 
            // panel6
            // 
            panel6.Controls.Add(panel1);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(1, 2);
            panel6.Margin = new System.Windows.Forms.Padding(4);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            panel6.Size = new System.Drawing.Size(838, 96);
            panel6.TabIndex = 6;
            // 
            // panel1
            // 
            panel1.Controls.Add(cmbFilter);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(searchPanel11);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(4);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(11, 10, 11, 10);
            panel1.Size = new System.Drawing.Size(838, 96);
            panel1.TabIndex = 12;
            // 
            // cmbFilter
            // 
            cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFilter.FormattingEnabled = true;
            cmbFilter.Location = new System.Drawing.Point(554, 42);
            cmbFilter.Name = "cmbFilter";
            cmbFilter.Size = new System.Drawing.Size(246, 23);
            cmbFilter.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(466, 47);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 15);
            label1.TabIndex = 1;
            label1.Text = "过滤筛选：";
            // 
            // searchPanel11
            // 
            searchPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            searchPanel11.Location = new System.Drawing.Point(11, 10);
            searchPanel11.Margin = new System.Windows.Forms.Padding(5);
            searchPanel11.Name = "searchPanel11";
            searchPanel11.Size = new System.Drawing.Size(816, 76);
            searchPanel11.TabIndex = 0;
            searchPanel11.TextBoxWidth = 300;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(205, 25);
            splitter1.Margin = new System.Windows.Forms.Padding(4);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 477);
            splitter1.TabIndex = 16;
            splitter1.TabStop = false;
            // 
            // listStatus1
            // 
            listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            listStatus1.Location = new System.Drawing.Point(0, 502);
            listStatus1.Margin = new System.Windows.Forms.Padding(5);
            listStatus1.Name = "listStatus1";
            listStatus1.Size = new System.Drawing.Size(1050, 38);
            listStatus1.TabIndex = 17;
            // 
            // frmCommonTreeSelectDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1050, 540);
            Controls.Add(pelRight);
            Controls.Add(splitter1);
            Controls.Add(tview);
            Controls.Add(toolStrip1);
            Controls.Add(listStatus1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Name = "frmCommonTreeSelectDialog";
            Text = "frmCommonTreeSelectDialog";
            pelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            panel6.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
