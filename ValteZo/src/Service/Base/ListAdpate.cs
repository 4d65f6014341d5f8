/*
 * Pairs a list service with its list form; the constructor stores both references, and none of the
 * members acts on them.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace ValteZo.Service.Base
{
    public class ListAdpate
    {

        private frmListBase form;
        private ListServiceBase list;
        private DataGridView dgv;

        public ListAdpate(ListServiceBase list,  frmListBase form)
        {
            this.list = list;
            this.form = form;
        }

        private void BuildToolStrip(ToolStrip tools)
        {
        }
    }
}
