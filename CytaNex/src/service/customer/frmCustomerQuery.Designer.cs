using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.customer
{
    public partial class frmCustomerQuery : ValteZo.BaseForm.frmBase
    {
        private IContainer components = null;

        private DataGridView dgv;

        private Label label1;

        private TextBox txtSearch;

        private Button btQuery;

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
            dgv = new System.Windows.Forms.DataGridView();
            label1 = new System.Windows.Forms.Label();
            txtSearch = new System.Windows.Forms.TextBox();
            btQuery = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();
            dgv.BackgroundColor = System.Drawing.Color.White;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Location = new System.Drawing.Point(12, 51);
            dgv.Name = "dgv";
            dgv.RowTemplate.Height = 23;
            dgv.Size = new System.Drawing.Size(512, 242);
            dgv.TabIndex = 2;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 3;
            label1.Text = "搜索关键词";
            txtSearch.Location = new System.Drawing.Point(94, 19);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(302, 21);
            txtSearch.TabIndex = 4;
            btQuery.Location = new System.Drawing.Point(412, 19);
            btQuery.Name = "btQuery";
            btQuery.Size = new System.Drawing.Size(75, 23);
            btQuery.TabIndex = 5;
            btQuery.Text = "查找";
            btQuery.UseVisualStyleBackColor = true;
            btQuery.Click += new System.EventHandler(btQuery_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(536, 305);
            base.Controls.Add(btQuery);
            base.Controls.Add(txtSearch);
            base.Controls.Add(label1);
            base.Controls.Add(dgv);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmCustomerQuery";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "客户查询";
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
