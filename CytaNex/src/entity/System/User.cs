/*
 * User account record with a role, a department, a dataAcl and an employee link, plus display
 * fields such as roleName, deptName and dataAclName and per-catalog assignments. Each UserCatalog
 * row repeats roleId, dataAcl and employeeId for one catalog, linked to the user by userId and to
 * the catalog by catalogId, with catalogName and roleName for display.
 */
using System;
using System.Collections.Generic;

namespace CytaNex.entity.System
{
    public class User
    {
        public string userId { get; set; }
        public string companyId { get; set; }
        public string name { get; set; }
        public string userName { get; set; }
        public string password { get; set; }
        public string roleId { get; set; }
        public string dataAcl { get; set; }
        public string employeeId { get; set; }
        public DateTime? lastLoginTime { get; set; }
        public DateTime? createTime { get; set; }
        public DateTime? updateTime { get; set; }
        public string deptId { get; set; }
        public string roleName { get; set; }
        public string dataAclName { get; set; }

        public string deptName { get; set; }
        public string search { get; set; }

        public bool? catalogAcl { get; set; }
        public string colCatalog { get; set; }
        public List<UserCatalog> catalogList { get; set; }
    }

    public class UserCatalog
    {
        /// <summary>
        /// Numeric row id, unlike the string ids used elsewhere.
        /// </summary>
        public long id { get; set; }
        public string userId { get; set; }
        public string catalogId { get; set; }
        public string roleId { get; set; }
        public string dataAcl { get; set; }
        public string employeeId { get; set; }

        public string catalogName { get; set; }
        public string roleName { get; set; }
    }
}
