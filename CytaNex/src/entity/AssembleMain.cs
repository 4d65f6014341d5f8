/*
 * Assembly bill header holding one goods item with unit, quantity, price and cost fields, plus a
 * list of AssembleDetail rows. It joins BillMainBase by overriding details and by mapping the key
 * accessors onto transId. Each detail row uses the same name, transId, for its parent link, and
 * its setParentKey fills that link. No totals are derived here: qty, baseQty, amount and cost are
 * stored as given, and null means not set rather than zero.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    /// <summary>
    /// 组装单
    /// </summary>
    public class AssembleMain : BillMainBase<AssembleDetail>
    {
        public AssembleMain()
        {
        }

        public string transId { get; set; }

        public string transNum { get; set; }

        public DateTime? transDate { get; set; }

        public string billTypeId { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

        public string warehouseId { get; set; }

        /// <summary>
        /// These header-level goods fields are separate from the goods on each detail row, and
        /// nothing here ties the two together.
        /// </summary>
        public string goodsId { get; set; }

        public string goodsUnitId { get; set; }

        public decimal? qty { get; set; }

        public decimal? baseQty { get; set; }

        public decimal? costPrice { get; set; }

        public decimal? unitPrice { get; set; }

        public decimal? amount { get; set; }

        public decimal? cost { get; set; }

        public string description { get; set; }

        public string orgBillType { get; set; }

        public string orgBillId { get; set; }

        public string orgBillNum { get; set; }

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

        public override DetailListBase<AssembleDetail> details { get; set; }

        /// <summary>
        /// getKeyValue and setKeyValue read and write transId directly, with no check on null or
        /// empty values.
        /// </summary>
        public override string getKeyValue()
        {
            return this.transId;
        }

        public override void setKeyValue(string value)
        {
            this.transId = value;
        }
        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }

        public string goodsName { get; set; }

        public string spec { get; set; }

        public string unit { get; set; }
    }
}
