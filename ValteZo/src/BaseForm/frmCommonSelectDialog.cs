/*
 * Gives frmListBase a dialog layout made of a toolbar, a search panel, a grid and a paging status
 * bar, by overriding the base class's accessor and loading hooks. Search edits and page changes
 * are passed on to the inherited DoSearchChanged and DoPageChanged. The page the base reads comes
 * from listStatus1, and page state is pushed back through setPageableStatus. When the form loads,
 * adp.filter() runs only if adp was assigned beforehand.
 */
using ValteZo.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    public class frmCommonSelectDialog:frmListBase
    {
        private IContainer components;
        public DataGridViewEx dgv;
        public ListStatus listStatus1;
        private Panel panel1;
        public ToolStrip toolStrip1;
        private ValteZo.Controls.SearchPanel1 searchPanel11;

        public frmCommonSelectDialog()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because the controls exist only
            // from then on.
            listStatus1.PageEvent += ListStatus1_PageEvent;
            searchPanel11.SearchChanged += SearchPanel11_SearchChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // If adp is still null at load, no initial filter runs.
            if (adp != null)
            {
                adp.filter();
            }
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
            // The base loading state is set before the status bar's own indicator.
            base.showLoading();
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
            // The container is only disposed on explicit disposal; finalizer runs skip it and go
            // straight to the base.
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
            panel1 = new System.Windows.Forms.Panel();
            searchPanel11 = new ValteZo.Controls.SearchPanel1();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(dgv)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.Location = new System.Drawing.Point(0, 75);
            dgv.Name = "dgv";
            dgv.RowTemplate.Height = 23;
            dgv.Size = new System.Drawing.Size(566, 242);
            dgv.TabIndex = 9;
            // 
            // listStatus1
            // 
            listStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            listStatus1.Location = new System.Drawing.Point(0, 317);
            listStatus1.Name = "listStatus1";
            listStatus1.Size = new System.Drawing.Size(566, 30);
            listStatus1.TabIndex = 8;
            // 
            // panel1
            // 
            panel1.Controls.Add(searchPanel11);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 25);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(8);
            panel1.Size = new System.Drawing.Size(566, 50);
            panel1.TabIndex = 11;
            // 
            // searchPanel11
            // 
            searchPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            searchPanel11.Location = new System.Drawing.Point(8, 8);
            searchPanel11.Name = "searchPanel11";
            searchPanel11.Size = new System.Drawing.Size(550, 34);
            searchPanel11.TabIndex = 0;
            searchPanel11.TextBoxWidth = 410;
            // 
            // toolStrip1
            // 
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(566, 25);
            toolStrip1.TabIndex = 10;
            toolStrip1.Text = "toolStrip1";
            // 
            // frmCommonSelectDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(566, 347);
            Controls.Add(dgv);
            Controls.Add(listStatus1);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCommonSelectDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "选择列表";
            ((System.ComponentModel.ISupportInitialize)(dgv)).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
