/*
 * Models a module's functions for role editing and renders each function as a row of permission
 * checkboxes. A RoleModule holds ModuleGroups, and each group holds Functions whose permissions
 * string lists the numeric operation codes the function supports. GetFunctionControl wraps a
 * Function in a FunctionControl. Its GetControl builds the row and fills checkboxList, which
 * setPermission, setPermissionAll and getPermissions all read, so GetControl must run first. The
 * checkbox keys are the code strings, the same tokens FunctionPermission.permissions stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CytaNex.entity.System
{
   public class RoleModule
    {
        public string moduleId { get; set; }
        public string title { get; set; }
        public string appId { get; set; }

        public override string ToString()
        {
            return this.title;
        }

        public List<ModuleGroup> groups { get; set; }

        /// <summary>
        /// 模块分组
        /// </summary>
        public class ModuleGroup
        {
            public string title { get; set; }
            public List<Function> items { get; set; }

            public override string ToString()
            {
                return this.title;
            }
        }

        /// <summary>
        /// 功能项
        /// </summary>
        public class Function
        {
            public string code { get; set; }
            public string moduleId { get; set; }
            public string title { get; set; }
            /// <summary>
            /// Comma-separated operation codes this function offers, e.g. "0,1,2"; each must be
            /// numeric and present in the operates map passed to GetControl.
            /// </summary>
            public string permissions { get; set; }

            public override string ToString()
            {
                return title + "-" + code;
            }

            /// <summary>
            /// 得到功能操作多选
            /// </summary>
            public FunctionControl GetFunctionControl()
            {
                FunctionControl fc = new FunctionControl(this);
                return fc;
            }
        }

        /// <summary>
        /// 功能操作多选项
        /// </summary>
        public class FunctionControl
        {
            public Function fun { get; set; }

            /// <summary>
            /// 构造方法
            /// </summary>
            public FunctionControl(Function fun)
            {
                this.fun = fun;
            }

            /// <summary>
            /// Maps each permission code string to its checkbox; it is null until GetControl runs
            /// and is replaced by each later GetControl call.
            /// </summary>
            public Dictionary<string, CheckBox> checkboxList { get; set; }

            /// <summary>
            /// 得到窗口控件
            /// </summary>
            public Control GetControl(Dictionary<int, string> operates,ToolTip tip)
            {
                UserControl uc = new UserControl();
                this.checkboxList = new Dictionary<string, CheckBox>();
                Label lbl = new Label();
                lbl.Text = fun.title;
                lbl.AutoSize = true;
                lbl.Top = 3;
                lbl.Left = 0;
                lbl.Height = 18;
                //双击标题全选
                lbl.DoubleClick += new EventHandler(Lbl_DoubleClick);
                tip.SetToolTip(lbl, "双击全选或取消选择");
                uc.Controls.Add(lbl);
                string[] ps = this.fun.permissions.Split(",".ToCharArray());
                int left = 160;
                foreach (var p in ps)
                {
                    // int.Parse throws FormatException for a non-numeric token, and the operates
                    // lookup throws KeyNotFoundException for a code missing from the map.
                    int code = int.Parse(p);
                    string title=operates[code];
                    CheckBox cb = new CheckBox();
                    cb.Text = title;
                    cb.Left = left;
                    cb.Top = 0;
                    cb.Width = 70;
                    cb.Height = 18;
                    cb.Tag = p;
                    cb.AutoSize = true;
                    
                    uc.Controls.Add(cb);
                    // A code repeated in permissions makes Add throw ArgumentException.
                    checkboxList.Add(p, cb);
                    // Moves right by the checkbox's current Width plus 10, so 70-wide boxes land
                    // at x 160, 240 and 320.
                    left += cb.Width+10;
                }
                uc.Height = 18;
                // Leaves 100 px past the last box; e.g. three 70-wide boxes end at left 400,
                // giving width 500.
                uc.Width = left+100;
                // Tag points back to this FunctionControl, so code that holds only the control can
                // reach its permissions.
                uc.Tag = this;
                return uc;
            }

            /// <summary>
            /// The label's Tag stores the toggle: null or false means the next double-click checks
            /// every checkbox in the label's parent, and true means it unchecks them. The state is
            /// not read from the boxes, so after manual changes the next double-click still follows
            /// the stored toggle.
            /// </summary>
            private void Lbl_DoubleClick(object sender, EventArgs e)
            {
               Label lbl= sender as Label;
                bool check = false;
                if (lbl.Tag != null)
                {
                    bool? b = lbl.Tag as bool?;
                    check = (bool)b;
                }

                foreach (var obj in lbl.Parent.Controls)
                {
                    CheckBox cb = obj as CheckBox;
                    if (cb != null)
                    {
                        cb.Checked = !check;
                    }
                }
                lbl.Tag = !check;
            }

            /// <summary>
            /// 得到所有选择的权限编码
            /// </summary>
            public string getPermissions()
            {
                StringBuilder strP = new StringBuilder();
                foreach (var key in this.checkboxList.Keys)
                {
                    CheckBox cb = this.checkboxList[key];

                    if (cb.Checked)
                    {
                        if (strP.Length > 0)
                        {
                            strP.Append(",");
                        }
                        strP.Append(key);
                    }
                }

                return strP.ToString();

            }

            /// <summary>
            /// 设置权限选项
            /// </summary>
            public void setPermission(FunctionPermission fp)
            {
                foreach (var key in this.checkboxList.Keys)
                {
                    CheckBox cb = this.checkboxList[key];

                    cb.Checked = false;
                }
                if (fp != null)
                {
                    var arr = fp.permissions.Split(",".ToCharArray());
                    foreach (var item in arr)
                    {
                        if (this.checkboxList.ContainsKey(item))
                        {
                            this.checkboxList[item].Checked = true;
                        }
                    }
                }

            }

            /// <summary>
            /// 设置全选
            /// </summary>
            public void setPermissionAll()
            {
                foreach (var key in this.checkboxList.Keys)
                {
                    CheckBox cb = this.checkboxList[key];

                    cb.Checked = true;
                }
                
            }
        }
    }
}
