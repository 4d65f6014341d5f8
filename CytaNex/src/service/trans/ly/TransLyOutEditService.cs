/*
 * Edit service for ly out bills, bound to TRANSOUT_LIST; it returns new and loaded bills
 * unchanged.
 */
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.trans.ly
{
    public class TransLyOutEditService : TransEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.TRANSOUT_LIST;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }

    }



}
