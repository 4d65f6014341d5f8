/*
 * Collects field descriptions and lays them out as captioned controls in a grid inside a panel. It
 * scales their positions and widths with the panel's width when the panel is resized. It also
 * copies values between those controls and an object's same-named properties by reflection. Call
 * order matters: call addField and setControlStyle before builderLayout, and call builderLayout
 * before setRow or updateRow.
 */
using System; 
using System.Drawing;

using System.Collections.Generic;
 
using System.Windows.Forms;
using ValteZo.Layout;
using ValteZo.Common;
using System.ComponentModel;
using System.Reflection;
using ValteZo.Vo;

namespace ValteZo.Controls
{
    public class ControlLayoutHelper :IControlStyle
     {
        public bool ControlLineStyle { get; set; }

        /// <summary>
        /// This defaults to the helper itself, and builderLayout passes it to every control it
        /// creates.
        /// </summary>
        IControlStyle _controlStyle;
        public ControlLayoutHelper()
        {
            ControlLineStyle = true;
            _controlStyle = this;
        }
        /// <summary>
        /// 多列显示
        /// </summary>
        public int cols = 3;
        /// <summary>
        /// This is the vertical step between rows, and it equals the 26-pixel control height.
        /// </summary>
        public int topMargin = 26;
        public List<ControlItem> Items=new List<ControlItem>();

        /// <summary>
        /// Passes colspan 0 and fullSize false, so the field takes one column at the base item
        /// width.
        /// </summary>
        public ControlItem addField(String fieldName, String caption, ControlType type,String selectType)
        {
            return addField(fieldName, caption, type, 0, false, selectType);
        }
        public ControlItem addField(String fieldName, String caption, ControlType type, int colspan, bool fullSize,String selectType)
        {
            ControlItem item = new ControlItem();
            item.fieldName = fieldName;
            item.caption = caption;
            item.colSpan = colspan;
            item.fullSize = fullSize;
            item.type = type;
            this.Items.Add(item);
            item.selectType = selectType;
            return item;
        }


        /// <summary>
        /// Returns the first item with that field name, or null if none matches.
        /// </summary>
        public ControlItem getItem(String name)
        {
            return this.Items.Find(v => v.fieldName == name);
        }

        public void setControlStyle(IControlStyle style)
        {
            this._controlStyle = style;
        }
        /// <summary>
        /// These hold each control's original left and width, which act as the baseline for
        /// rescaling.
        /// </summary>
        Dictionary<Control, int> ControlLeft = new Dictionary<Control, int>();
        Dictionary<Control, int> ControlWidth = new Dictionary<Control, int>();

        /// <summary>
        /// Registering the same control twice throws, because Dictionary.Add rejects duplicate
        /// keys.
        /// </summary>
        public void addResizeControl(Control control)
        {
            ControlLeft.Add(control, control.Left);
            ControlWidth.Add(control, control.Width);
        }

        float org_width;
        Control container;
        /// <summary>
        /// The cols parameter hides the cols field, so the field plays no part here. pel.Width at
        /// call time sets the column widths and becomes the resize baseline.
        /// </summary>
        public void builderLayout(Panel pel, int topSpec,int cols=3){
            container = pel;
            org_width = pel.Width;
            pel.SizeChanged += Pel_SizeChanged;

            int leftMargin = 10;
            int colMargin = 50;
          
            // For example, width 800 with 3 columns gives (800 - 20 - 100) / 3 = 226.
            int itemWidth = (pel.Width - leftMargin * 2 - colMargin * (cols - 1)) / cols;
             

            int left = leftMargin;
            int col = 0;
            int top_marTop = topSpec;
            int nrow = 1;
            foreach (ControlItem item in Items)
            {
                int width = itemWidth;
                // colSpan is the number of extra columns taken, so span 1 gives 226 + 50 + 226 =
                // 502.
                if (item.colSpan == 1)
                {
                    width = width + colMargin + itemWidth;
                }
                else if (item.colSpan == 2)
                {
                    width = width + colMargin + itemWidth + colMargin + itemWidth;
                }
                else if (item.colSpan == 3)
                {
                    width = width + colMargin + itemWidth + colMargin + itemWidth;
                }
                var ctrl = item.getControl();
                ctrl.Location = new Point(left, top_marTop);
                // The spanned width is used only when fullSize is true. Otherwise the control
                // keeps the single width even though it still advances past its span.
                ctrl.Size = new Size(item.fullSize != null && item.fullSize.Value ? width : itemWidth, 26);
                ctrl.LabelWidth = 100;
                ctrl.Caption = item.caption;
                ctrl.FieldName = item.fieldName;
                ctrl.displayFormat = item.displayFormat;
                if (item.readOnly != null)
                {
                    ctrl.ReadOnly = item.readOnly.Value;
                }
                ctrl.setControlStyle(_controlStyle);
                pel.Controls.Add(ctrl);

                ControlLeft.Add(ctrl, ctrl.Left);
                ControlWidth.Add(ctrl, ctrl.Width);

                if(item.Tag!=null &&(item.Tag is FilterItem))
                {
                    MultiFieldLabelHelper.Handle(ctrl, item.Tag as FilterItem);
                }

                left += width + colMargin;
                // A span-0 item advances col by 1 and a span-1 item by 2. A row wraps once col
                // reaches cols.
                col = col + item.colSpan.Value+1;
                // The last-item check keeps top_marTop on the final row, so the height below fits
                // exactly.
                if (col >= cols  && Items.IndexOf(item)<Items.Count-1)
                {
                    col = 0;
                    left = leftMargin;
                    top_marTop = top_marTop + topMargin;
                    nrow++;
                }
            }
            // For example, topSpec 10 with two rows puts the last row at 36, so the height is 36 +
            // 10 + 26 = 72.
            pel.Height = top_marTop + topSpec + 26; 
        }

        private void Pel_SizeChanged(object sender, EventArgs e)
        {
            // container.Width is divided by a float, so the ratio keeps fractions. Going from 800
            // to 1000 gives 1.25, which moves left 300 to 375.
            float ratio = container.Width / org_width;
            foreach (var c in ControlLeft.Keys)
            {
                c.Left = (int)(ControlLeft[c] * ratio);
            }
            foreach (var c in ControlWidth.Keys)
            {
                c.Width = (int)(ControlWidth[c] * ratio);
            }
        }

        /// <summary>
        /// Each fieldName must name a public property of the runtime type. A null data yields null
        /// for every field.
        /// </summary>
        private Object getPropertyValue(object data, String propertyName)
        {
            if(data==null)
            {
                return null;
            }
            return data.GetType().GetProperty(propertyName).GetValue(data);
        }

        private void setPropertyValue(object data, String propertyName,object value)
        {
            Type type = data.GetType();
            // DBNull becomes null first, so the null checks below also treat database nulls as
            // empty.
            if (value == DBNull.Value)
            {
                value = null;
            }
            
            PropertyInfo proInfo = type.GetProperty(propertyName);
            if (proInfo.PropertyType.FullName == typeof(decimal).FullName)
            {
                proInfo.SetValue( data, Common.CommonUtils.cDecimal(value));
            }else if (proInfo.PropertyType.FullName == typeof(decimal?).FullName)
            {
                // An empty string clears a decimal? property rather than being converted.
                if (value == null || String.IsNullOrEmpty(value.ToString()))
                {
                    proInfo.SetValue(data, null);
                }
                else
                {
                    proInfo.SetValue(data, Common.CommonUtils.cDecimal(value));
                }
            }
            else if (proInfo.PropertyType.FullName == typeof(DateTime?).FullName)
            {
                proInfo.SetValue(data, Common.CommonUtils.cDateTime(value));
            }
            else
            {
                // Every other property type gets the value's string form, so it must accept a
                // string.
                if (value == null)
                {
                    proInfo.SetValue(data,  null);
                }
                else
                {
                    proInfo.SetValue(data, value.ToString());
                }
                
            }
        }

        /// <summary>
        /// Reads every control's current value back into data.
        /// </summary>
        public void updateRow(Object data)
        {
            foreach (ControlItem item in this.Items)
            {
                setPropertyValue(data, item.fieldName, item.getControl().getValue());
            }
        }

        /// <summary>
        /// Pushes each property of data into its matching control.
        /// </summary>
        public void setRow(Object data)
        {
            foreach (ControlItem item in this.Items)
            {
                item.getControl().setValue(getPropertyValue(data, item.fieldName));
            }
        }



    }
}
