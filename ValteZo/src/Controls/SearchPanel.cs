/*
 * Search box whose owner reads SearchText when SearchChanged fires. The event is raised by
 * pressing Enter in the box or clicking the button.
 */
using System;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    /// <summary>
    /// 列表查找框：回车或点击查询按钮发出SearchChanged
    /// </summary>
    public partial class SearchPanel : UserControl
    {
        public event EventHandler SearchChanged;

        public SearchPanel()
        {
            InitializeComponent();
        }

        public string SearchText
        {
            // Trimmed, so input of only spaces reads as empty; the setter stores text untrimmed.
            get { return txtSearch.Text.Trim(); }
            set { txtSearch.Text = value; }
        }

        public int TextBoxWidth
        {
            get { return txtSearch.Width; }
            set
            {
                txtSearch.Width = value;
                // Keeps the button 6 pixels right of the box whenever the box width changes.
                btSearch.Left = txtSearch.Right + 6;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Skips layout when the size changes before InitializeComponent has created the
            // controls.
            if (txtSearch == null)
            {
                return;
            }
            // 查找框与按钮在面板中垂直居中
            txtSearch.Top = (this.Height - txtSearch.Height) / 2;
            lblSearch.Top = (this.Height - lblSearch.Height) / 2;
            btSearch.Top = (this.Height - btSearch.Height) / 2;
        }

        private void doSearch()
        {
            if (SearchChanged != null)
            {
                SearchChanged(this, EventArgs.Empty);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress stops the Enter character reaching the text box, so a
                // single-line box does not beep.
                e.SuppressKeyPress = true;
                doSearch();
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            doSearch();
        }
    }
}
