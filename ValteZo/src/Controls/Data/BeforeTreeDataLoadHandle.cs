/*
 * Handler signature taking a sender and a BeforeTreeDataLoadEvent argument.
 */
namespace ValteZo.Controls.Data
{
    public delegate void BeforeTreeDataLoadHandle(object sender, BeforeTreeDataLoadEvent e);
}
