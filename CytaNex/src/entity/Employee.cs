/*
 * Employee record deriving from EntityBase, with no constructor or methods.
 */
using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    public class Employee : EntityBase
    {
        public string employeeId { get; set; }

        public string employeeName { get; set; }

        public string employeeNum { get; set; }

        /// <summary>
        /// Typed object, unlike the string ids elsewhere, so any value can be assigned, and readers
        /// must cast or convert it.
        /// </summary>
        public object deptId { get; set; }

        public DateTime? jobDate { get; set; }

        public string sex { get; set; }

        public string description { get; set; }

        public DateTime? cDate { get; set; }

        public string mobile { get; set; }

        /// <summary>
        /// 是否离职
        /// </summary>
        public bool? isLeave { get; set; }
    }
}
