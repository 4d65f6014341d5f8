/*
 * Payload for role editing: the modules to show, plus operateItems, the code-to-title map that
 * FunctionControl.GetControl takes as operates.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.entity.System
{
    /// <summary>
    /// 角色编辑实体
    /// </summary>
    public class RolePermission
    {
       public List<RoleModule> modules { get; set; }

        public Dictionary<int, string> operateItems { get; set; }
    }

    /// <summary>
    /// 操作项
    /// </summary>
    public class OperateItem
    {
        /// <summary>
        /// Numeric operation code, paired with its display title.
        /// </summary>
        public int code { get; set; }
        public string title { get; set; }
    }

  

}
