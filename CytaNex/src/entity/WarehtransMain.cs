/*
 * Header of the bill whose lines are WarehtransDetail, with out and in warehouse ids, an amount,
 * confirmation fields, and create and update fields. getKeyValue and setKeyValue bind the
 * BillMainBase key to transId, so base-class code that reads or sets the key works on that
 * property. details is overridden so the lines are typed as WarehtransDetail.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Entity;
using Newtonsoft.Json;

namespace CytaNex.entity
{
    /*主单实体*/
    public class WarehtransMain : BillMainBase<WarehtransDetail>
    {
        public string transId { get; set; }
        public string transNum { get; set; }
        public DateTime? transDate { get; set; }
        public string outWarehouseId { get; set; }
        public string inWarehouseId { get; set; }
        public string billTypeId { get; set; }
        public string deptId { get; set; }
        public string employeeId { get; set; }
        public decimal? amount { get; set; }
        public string description { get; set; }
        public bool? confirmFlag { get; set; }
        public string confirmUserId { get; set; }
        public string confirmUser { get; set; }
        public DateTime? confirmDate { get; set; }
        public DateTime? createTime { get; set; }
        public string createBy { get; set; }
        public string createUser { get; set; }
        public DateTime? updateTime { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }
         public override DetailListBase<WarehtransDetail> details { get; set; }
        public List<ButtonStatus> actionList { get;set;}
       public string deptName { get; set; }
 
        public string employeeName { get; set; }

        public override string getKeyValue()
        {
            return this.transId;
        }

        public override void setKeyValue(string value)
        {
            this.transId = value;
        }
    }
}
