/*
 * Shows the frmCalculateCost form modally. Both execute overloads end in the same ShowDialog call,
 * and enabled always reports false.
 */
using ValteZo.Common;
using CytaNex.service.system.costing;
using ValteZo.Service.Base;

namespace CytaNex.service
{
    public class CalculateCostService : IServiceBase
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
            frmCalculateCost frmCalc = new frmCalculateCost();
            frmCalc.ShowDialog();
        }
    }
}
