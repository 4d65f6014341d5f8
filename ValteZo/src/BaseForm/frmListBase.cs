using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Service.Base;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Shell of every paged list: it hands pager and search events to the adapter and lets the
    /// adapter build the toolbar once the form loads.
    /// </summary>
    public abstract class frmListBase : frmBase, IListView, IshowForm
    {
        protected IListAdpter adp;

        public event EventHandler PageChanged;

        public event EventHandler SearchChanged;

        public void setAdpter(IListAdpter adp)
        {
            this.adp = adp;
        }

        protected void DoPageChanged()
        {
            PageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void DoSearchChanged()
        {
            SearchChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The list config is loaded before the form is shown (filter or loadConfig), so the
        /// toolbar is built here, once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            var tools = getToolStrip();
            if (adp != null && tools != null && tools.Items.Count == 0)
            {
                adp.BuildToolStrip(tools);
            }
            base.OnLoad(e);
        }

        public abstract string getSearchText();

        public abstract void setPageableStatus(Pageable pageable);

        public abstract DataGridViewEx getGrid();

        /// <summary>
        /// The second grid of a two-grid pick dialog; lists with one grid have none.
        /// </summary>
        public virtual DataGridViewEx getGrid1()
        {
            return null;
        }

        public abstract ToolStrip getToolStrip();

        public abstract PageVo getPage();

        public virtual void setTitle(string title)
        {
            this.Text = title;
        }

        public frmBase getForm()
        {
            return this;
        }
    }
}
