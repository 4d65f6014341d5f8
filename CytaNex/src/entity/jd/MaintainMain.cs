/*
 * Holds the header of a maintenance bill: customer and contact, the goods being repaired with its
 * serial numbers and purchase details, the fault and the measure taken, amounts, delivery,
 * dispatching and confirmation fields. Its lines are MaintainService rows in details. Unlike the
 * delivery and install headers, the key is maintainMainId. MaintainService.setParentKey writes its
 * argument into the line's maintainId, so a line's link field is maintainId, not transId.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Entity;

namespace CytaNex.entity.jd
{

    public class MaintainMain : BillMainBase<MaintainService>
    {
        public string maintainMainId { get; set; }
        public string transNum { get; set; }
        public DateTime? transDate { get; set; }
        public string billTypeId { get; set; }
        public string description { get; set; }
        public string manualNum { get; set; }
        public string manufacturerNum { get; set; }
        public string customerId { get; set; }
        public string contactMan { get; set; }
        public string contactTel { get; set; }
        public string contactAddress { get; set; }
        public string maintainTypeId { get; set; }
        public DateTime? appointmentDate { get; set; }
        public string deptId { get; set; }
        public string goodsName { get; set; }
        public string spec { get; set; }
        public string appearance { get; set; }
        public string serialNumber1 { get; set; }
        public string serialNumber2 { get; set; }
        public string attachment { get; set; }
        public string malfunction { get; set; }
        public string buyMarket { get; set; }
        public DateTime? buyDate { get; set; }
        public string invoiceNum { get; set; }
        public string status { get; set; }
        public string malfunctionMeasure { get; set; }
        /// <summary>
        /// These four amounts are only stored here. This class computes none of them from the
        /// others or from the lines.
        /// </summary>
        public decimal? serviceAmount { get; set; }
        public decimal? goodsAmount { get; set; }
        public decimal? hasBalance { get; set; }
        public decimal? totalChargs { get; set; }
        public bool? deliveryFlag { get; set; }
        public DateTime? deliveryDate { get; set; }
        public string manufacturersId { get; set; }
        public string dispatchingState { get; set; }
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
        /// <summary>
        /// Overrides the base property with the typed MaintainService list.
        /// </summary>
        public override DetailListBase<MaintainService> details { get; set; }

        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }

        /// <summary>
        /// Returns maintainMainId, so any code keyed through getKeyValue uses this field, not
        /// transNum.
        /// </summary>
        public override string getKeyValue()
        {
            return this.maintainMainId;
        }

        /// <summary>
        /// Stores the value as given, with no check for null or empty.
        /// </summary>
        public override void setKeyValue(string value)
        {
            this.maintainMainId = value;
        }

    }
}
