/*
 * Opens the AboutBox1 window as a modal dialog when the service runs; both execute overloads lead
 * to it, and the isDialog flag is ignored.
 */
using CytaNex.system;
using ValteZo.Common;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class AboutService : IServiceBase
    {
        public bool enabled()
        {
            return false;
        }

        public void execute(bool isDialog)
        {
            this.execute();
        }

        public void execute()
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }
    }
}
