/*
 * Declares an empty layout class with only a parameterless constructor; it holds no state and
 * defines no behaviour.
 */
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Controls.GridView;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.enums;
using Newtonsoft.Json;
namespace CytaNex.service.common
{
    public class AccountTransLayout
    {
        public AccountTransLayout() { }
    }
}
