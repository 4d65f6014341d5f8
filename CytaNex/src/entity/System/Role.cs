/*
 * Role record with a name, a description, the last update time and a nullable isAdmin flag.
 */
using System;

namespace CytaNex.entity.System
{
    public class Role
    {
        public string roleId { get; set; }
        public string roleName { get; set; }
        public string description { get; set; }
        public DateTime? updateTime { get; set; }
        /// <summary>
        /// 是否超级用户
        /// </summary>
        public bool? isAdmin { get; set; }
    }
}
