/*
 * Bill layout for ArapDetail bills with IncexpDetail rows. After each detail change it adds up the
 * amounts of the live rows. It writes that total to the entity and to the header amount field. It
 * locks customerId while any live row exists. When a customer is picked from a popup, it copies
 * the customer's contact, phone, address, fax, department and employee into the matching header
 * fields. New detail rows start with a fresh id and an amount of 0.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Layout;
using CytaNex.entity;
using CytaNex.service.common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.trans.common
{
    public class ArapDetailBillLayout : BillLayout<IncexpDetail>
    {

        public ArapDetailBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
        }


        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);

            // Rows flagged Delete are left out of both the total and the customerId lock below.
            List<IncexpDetail> data = entityMain.details.list.FindAll(v => v._state != ValteZo.Enums.RowState.Delete);



            decimal total = 0;
            foreach (var item in data)
            {

                // A null amount counts as zero. For example, live rows of 10.5, null and 4 give a
                // total of 14.5.
                decimal amount = item.amount == null ? 0 : item.amount.Value;



                total += amount;
               
            }


            ((ArapDetail)entityMain).amount = total;


            //总价
            setBillMainValue("amount", total);

            // customerId can be edited only while there are no live rows. Adding the first row
            // locks it, and deleting every row unlocks it.
            setBillMainEnable("customerId", data.Count == 0);

        }

        public override object updateData()
        {
            // If the inherited result is non-null but not an ArapDetail, this cast throws.
            return (ArapDetail)base.updateData();
        }

        /**
         * 数据表格值改变事件
        */
        protected override void gridValueChanged(DataGridView grid, IncexpDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);

          

        }

        /// <summary>
        /// 字段改变的方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);


            //往来单位改变时，设置行中的，联系人、电话、地址、传真、业务部门、业务员

            if (control.FieldName.Equals("customerId"))
            {

                // Only a popup selection carries the customer row. Other event types, or a popup
                // with no selected row, leave the header as it is.
                ListPopupEventArgs ep = e as ListPopupEventArgs;
                if (ep != null && ep.SelectedRow != null)
                {
                    // A header field is set only if the layout has a control for it, so missing
                    // fields are skipped. Some source columns use other names: tel fills
                    // contactTel, address fills contactAddress and fax fills contactFax.
                    List<ControlItem> controlItems = getControlItems();
                    //联系人
                    ControlItem conitem = controlItems.Find(v => v.fieldName.Equals("contactMan"));
                    if (conitem != null)
                    {
                      
                        conitem.getControl().setValue(ep.SelectedRow["contactMan"]);

                    }

                    //联系电话
                    conitem = controlItems.Find(v => v.fieldName.Equals("contactTel"));
                    if (conitem != null)
                    {
                        conitem.getControl().setValue(ep.SelectedRow["tel"]);

                    }

                    //联系地址
                    conitem = controlItems.Find(v => v.fieldName.Equals("contactAddress"));
                    if (conitem != null)
                    {
                        conitem.getControl().setValue(ep.SelectedRow["address"]);

                    }

                    //联系传真
                    conitem = controlItems.Find(v => v.fieldName.Equals("contactFax"));
                    if (conitem != null)
                    {
                        conitem.getControl().setValue(ep.SelectedRow["fax"]);

                    }
                    //业务部门
                    conitem = controlItems.Find(v => v.fieldName.Equals("deptId"));
                    if (conitem != null)
                    {
                        conitem.getControl().setValue(ep.SelectedRow["deptId"]);

                    }
                    //业务员
                    conitem = controlItems.Find(v => v.fieldName.Equals("employeeId"));
                    if (conitem != null)
                    {
                        conitem.getControl().setValue(ep.SelectedRow["employeeId"]);

                    }
                }
            }

     
           

        }

        /// <summary>
        /// Each added row gets a new GUID as its id and copies incexpTypeId and incexpTypeName from
        /// the picked row. A non-string value in either column makes the string cast throw.
        /// </summary>
        protected override IncexpDetail getAddDetail(Dictionary<string,object> dr)
        {
            //重写该方法，新增明细的金额默认为0而不是null
            return new IncexpDetail()
            {
                incexpDetailId = Guid.NewGuid().ToString(),
                incexpTypeId = (string)dr["incexpTypeId"],
                incexpTypeName=(string)dr["incexpTypeName"],                
                amount =0
            };
        }



    }

}
