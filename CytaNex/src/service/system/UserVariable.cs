/*
 * Pairs a setting name with a string value; the four constants give name strings, each spelled the
 * same as its identifier.
 */
namespace CytaNex.service.system
{
    /// <summary>
    /// 用户变量（用户的默认部门、仓库、结算方式、结算账户）
    /// </summary>
    public class UserVariable
    {
        public const string dept_id = "dept_id";
        public const string warehouse_id = "warehouse_id";
        public const string clearing_type_id = "clearing_type_id";
        public const string clearing_account_id = "clearing_account_id";

        /// <summary>
        /// Neither property is checked, so either may be null.
        /// </summary>
        public string name { get; set; }
        public string value { get; set; }
    }
}
