/*
 * Holds one stocktake header and its StocktakeDetail rows for the shared bill base, keyed by
 * transId through getKeyValue and setKeyValue. StocktakeDetail.setParentKey converts the id it
 * gets with ToString and stores it in the row's transId, the same name as this key. Beyond the key
 * pair the class only holds properties.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class Stocktake : BillMainBase<StocktakeDetail>
    {
        public override string getKeyValue()
        {
            return transId;
        }
        public override void setKeyValue(string value)
        {
            this.transId = value;
        }

        public string transId { get; set; }//盘点Id
        public string transNum { get; set; }//编号
        public DateTime? transDate { get; set; }//盘点日期
        /// <summary>
        /// This is a header-level warehouse; each StocktakeDetail row has its own warehouseId, and
        /// nothing here copies this value down to the rows.
        /// </summary>
        public string warehouseId { get; set; }//盘点仓库
        public string billTypeId { get; set; }//单据类型
        public string deptId { get; set; }//部门Id
        public string employeeId { get; set; }//员工Id
        /// <summary>
        /// Stored as given; this class does not total the rows' ykAmount into it.
        /// </summary>
        public decimal? amount { get; set; }//盈亏金额
        public string description { get; set; }//摘要
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgBillNum { get; set; }//原始单据编号
        public bool? confirmFlag { get; set; }//审核状态
        public string confirmUserId { get; set; }//审核人ID
        public string confirmUser { get; set; }//审核人姓名
        public DateTime? confirmDate { get; set; }//审核日期
        public DateTime? createTime { get; set; }//创建时间
        public string createBy { get; set; }//创建人ID
        public string createUser { get; set; }//创建人                                
        public DateTime? updateTime { get; set; }//修改时间
        public string updateBy { get; set; }//修改人ID
        public string updateUser { get; set; }//修改人                                
        public override DetailListBase<StocktakeDetail> details { get ; set ; }
        public List<ButtonStatus> actionList { get; set; }//操作权限      
        public string deptName { get; set; }//部门名称
        public string employeeName { get; set; }//员工姓名

    }
}
