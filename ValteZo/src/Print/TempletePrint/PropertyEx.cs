/*
 * ObjectTag pairs a label with an object array, and its ToString returns the label so a list
 * control shows that label. PropertyCustomUIList is a drop-down property editor that fills a
 * ListBox from the static ListArray and preselects the current value. A click on the list closes
 * the drop-down, and the editor returns the chosen text or item. PaintValue stores the painted
 * cell width, which the list takes on its next drop-down. ListArray is shared by every editor
 * instance, so it has to be filled before the drop-down opens.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// 数据标签文本及绑定对象
    /// </summary>
    public class ObjectTag
    {
        private string _Text;
        private object[] _Object;
        public ObjectTag(object[] o, string Text)
        {
            _Text = Text;
            _Object = o;
        }
        /// <summary>
        /// 数据标签文本
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        /// <summary>
        /// 绑定的数据对象
        /// </summary>
        public object[] Object
        {
            get { return _Object; }
            set { _Object = value; }
        }
        /// <summary>
        /// 返回数据标签文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The ListBox shows items through ToString, so each row shows this label, or an empty
            // row when it is null.
            return _Text;
        }
    }
    /// <summary>
    /// 属性设计类 
    /// </summary>
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class PropertyCustomUIList : UITypeEditor
    {
        public ListBox oList = new ListBox();

        /// <summary>
        /// When this is null the drop-down opens with an empty list.
        /// </summary>
        public static object[] ListArray;

        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// The width starts at 40 and is replaced by the bounds width each time PaintValue runs.
        /// </summary>
        private int width = 40;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        [RefreshPropertiesAttribute(RefreshProperties.All)]

        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            // Without a context, a provider or an edited instance, the base editor handles the
            // value.
            if (context == null || provider == null || context.Instance == null)
            {
                return base.EditValue(provider, value);
            }

            edSvc = (IWindowsFormsEditorService)provider.GetService(
                typeof(IWindowsFormsEditorService));

            // The service is null when the host cannot show drop-downs, and then the base result
            // is returned.
            if (edSvc != null)
            {
                // Items are cleared so that entries from an earlier edit do not pile up.
                oList.Items.Clear();
                if (ListArray != null)
                {
                    oList.Items.AddRange(ListArray);
                }

                //枚举项选择编辑列表风格
                oList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                oList.IntegralHeight = true;
                // With IntegralHeight on, PreferredHeight sizes the list to show whole rows for
                // its items.
                oList.Height = oList.PreferredHeight;
                oList.Width = width;
                oList.Click += new EventHandler(oList_Click);

                if (value != null)
                {
                    // String values are matched through the list's Text, and other values are
                    // matched through Equals against each item.
                    if (value.GetType().Name == "String")
                    {
                        oList.Text = (string)value;
                    }
                    else
                    {
                        foreach (object o in oList.Items)
                        {
                            if (o.Equals(value))
                            {
                                oList.SelectedItem = o;
                                break;
                            }
                        }
                    }
                }

                // This call blocks until CloseDropDown runs or the user dismisses the drop-down.
                edSvc.DropDownControl(oList);
                if (value != null && value.GetType().Name == "String")
                {
                    return oList.Text;
                }
                else
                {
                    // If no item is selected, this returns null.
                    return oList.SelectedItem;
                }
            }
            return base.EditValue(context, provider, value);
        }

        private void oList_Click(object sender, EventArgs e)
        {
            // Closing the drop-down ends the blocking DropDownControl call in EditValue.
            edSvc.CloseDropDown();
        }


        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
        {
            //对象输入值显示样式处理
            base.PaintValue(e);
            // The width is recorded after the base paint and is used by later drop-downs.
            width = e.Bounds.Width;
        }
    }
}
