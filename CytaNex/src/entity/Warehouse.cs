/*
 * Warehouse master record with a department, an employee, a disabled flag, and create and update
 * fields.
 */
using System;
using ValteZo.Entity;

namespace CytaNex.entity
{
    public class Warehouse:EntityBase
    {
        public string warehouseId { get;set;}
        public string warehouseName { get;set;}
        public string code { get;set;}
        public string description { get;set;}
        public string deptId { get;set;}
        public string likeCode { get;set;}
        public string employeeId { get;set;}
        public bool? disabled { get;set;}
        public DateTime? createTime { get;set;}
        public string createBy { get;set;}
        public DateTime? updateTime { get;set;}
        public string updateBy { get;set;}

        /// <summary>
        /// Returns warehouseName, so text display of a Warehouse shows the name; the result is null
        /// when no name is set.
        /// </summary>
        public override string ToString()
        {
            return this.warehouseName;
        }
    }
}
