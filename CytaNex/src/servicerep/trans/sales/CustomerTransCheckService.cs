/*
 * Customer transaction check report. It uses a by-bill adapter that, after the base report
 * variables are set, adds a customer-name variable and the current filter label to the printed
 * report.
 */
using ValteZo.Enums;
using ValteZo.Print.VelraRen;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
using Newtonsoft.Json.Linq;

namespace CytaNex.servicerep.trans.sales
{
    public class CustomerTransCheckService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.custTransCheck;
        }

        public override IListAdpter getListAdpter()
        {
            CustomerTransCheckListAdpter adpter = new CustomerTransCheckListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }
    }
    public class CustomerTransCheckListAdpter : RepByBillListAdpter
    {
        protected override void setReportVariable(BestReport rep)
        {
            base.setReportVariable(rep);
            rep.ReportVariableName["customer"] = "客户";
            // The value is the customerName of the first loaded row, or an empty string when no
            // rows are loaded.
            rep.ReportVariableValue["customer"] = dataList.Count > 0 ? ((JObject)dataList[0])["customerName"].ToString() : "";

            rep.ReportVariableName["filter"] = "筛选条件";
            // currentFilterLabel is passed through unchanged as the filter-conditions variable.
            rep.ReportVariableValue["filter"] = currentFilterLabel;

        }


    }
}
