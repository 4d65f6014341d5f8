/*
 * Binds the shared RpbillMaster edit behaviour to the CytaNex_service_rpbillPayment page component
 * in non-dialog mode, and loads the main record unchanged.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.service.rpbillmaster;
using CytaNex.entity;
using System.Windows.Forms;

namespace CytaNex.service.rpbillmaster.payment
{
    public class PaymentEditService : RpbillEditService
    {
        public PaymentEditService()
        {
            IsDialog = false;
        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.CytaNex_service_rpbillPayment;
        }

        public override RpbillMaster getLoadTransMain(RpbillMaster transMain, bool isCreate)
        {
            // Returns the record as given, whether or not it is being created.
            return transMain;
        }
    }
}
