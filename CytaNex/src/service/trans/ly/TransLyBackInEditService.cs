/*
 * Edit service for ly back-in bills, bound to TRANSBACKIN_LIST; it returns new and loaded bills
 * unchanged.
 */
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.trans.ly
{
    public class TransLyBackInEditService : TransEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.TRANSBACKIN_LIST;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }

    }


  
}
