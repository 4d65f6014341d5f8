/*
 * Base for labelled input controls. A subclass puts its editor in ctlValueData and its caption in
 * lblDispLabel, and this class places the editor right of LabelWidth, applies the read-only and
 * enabled rules and draws the underline style. It also tracks changes against the text captured at
 * load. The usual order is setValue(o, true), so InitData records initText, then hasChanged or
 * getChangdDesc compare the current text with it. Value handling here works on the editor's Text;
 * subclasses override getValue, setValue or getText for other data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    /// <summary>
    /// 数据输入控件基类：左边标签(宽LabelWidth)，右边编辑控件。
    /// 子类在构造时把编辑控件交给ctlValueData，把标签交给lblDispLabel。
    /// </summary>
    public class dDataControlBase : UserControl
    {
        protected Control ctlValueData;
        public Control lblDispLabel;
        /// <summary>
        /// 初始显示文本，hasChanged/getChangdDesc与它比较
        /// </summary>
        protected string initText;
        /// <summary>
        /// Left edge of the editor in pixels; the editor takes the remaining width minus 2.
        /// </summary>
        protected int _LabelWidth = 90;
        protected IControlStyle ctlStyle;

        private string _FieldName;
        private string _displayFormat;
        private bool _ReadOnly;
        private bool _DataEnable = true;
        private bool _AclLimit;

        public event EventHandler DataValueChanged;

        public int LabelWidth
        {
            get { return _LabelWidth; }
            set
            {
                _LabelWidth = value;
                // Calls OnSizeChanged directly so the layout is redone at once with the new label
                // width.
                this.OnSizeChanged(EventArgs.Empty);
            }
        }

        public virtual string Caption
        {
            get { return lblDispLabel == null ? "" : lblDispLabel.Text; }
            set
            {
                if (lblDispLabel != null)
                {
                    lblDispLabel.Text = value;
                }
            }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public string displayFormat
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }

        /// <summary>
        /// 只读：文本框只读，其它编辑控件禁用。受权限限制的字段始终只读。
        /// </summary>
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                // OR-ing with the ACL flag means setting ReadOnly to false cannot undo
                // setAclLimit.
                _ReadOnly = value || _AclLimit;
                if (ctlValueData == null)
                {
                    return;
                }
                // Text boxes stay enabled and only become read-only; any other editor is disabled
                // instead.
                if (ctlValueData is TextBoxBase)
                {
                    ((TextBoxBase)ctlValueData).ReadOnly = _ReadOnly;
                }
                else
                {
                    ctlValueData.Enabled = !_ReadOnly;
                }
            }
        }

        public virtual bool DataEnable
        {
            get { return _DataEnable; }
            set
            {
                _DataEnable = value;
                // Enabled is only changed while the control is editable, so DataEnable = true
                // cannot re-enable a read-only non-text editor, though the value is still stored.
                if (!this.ReadOnly && ctlValueData != null)
                {
                    ctlValueData.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 字段受权限限制：不可编辑
        /// </summary>
        public void setAclLimit()
        {
            _AclLimit = true;
            this.ReadOnly = true;
        }

        /// <summary>
        /// 发出数据改变通知，发送者总是本控件
        /// </summary>
        protected void OnDataValueChanged(object sender, EventArgs e)
        {
            if (DataValueChanged != null)
            {
                // The signature matches EventHandler, so this can be hooked straight onto an
                // editor event; the incoming sender is ignored.
                DataValueChanged(this, e);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (ctlValueData == null)
            {
                return;
            }
            ctlValueData.Left = _LabelWidth;
            // E.g. width 300 with LabelWidth 90 puts the editor at x 90, 208 pixels wide.
            ctlValueData.Width = this.Width - _LabelWidth - 2;
        }

        /// <summary>
        /// 下划线样式时编辑框无边框，在其下方画一条线
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ctlStyle != null && ctlStyle.ControlLineStyle && ctlValueData is TextBoxBase)
            {
                // The line runs along the editor's bottom edge in this control's coordinates,
                // across the editor's full width.
                int y = ctlValueData.Bottom;
                e.Graphics.DrawLine(SystemPens.ControlDark, ctlValueData.Left, y, ctlValueData.Right, y);
            }
        }

        public virtual void setControlStyle(IControlStyle style)
        {
            this.ctlStyle = style;
            TextBoxBase txt = ctlValueData as TextBoxBase;
            if (txt != null && style != null)
            {
                // The underline style drops the border because OnPaint draws the line instead;
                // Invalidate repaints so the line appears or disappears.
                txt.BorderStyle = style.ControlLineStyle ? BorderStyle.None : BorderStyle.FixedSingle;
            }
            this.Invalidate();
        }

        public virtual object getValue()
        {
            return ctlValueData == null ? null : ctlValueData.Text;
        }

        public virtual void setValue(object o)
        {
            if (ctlValueData != null)
            {
                // Both null and DBNull load as an empty string.
                ctlValueData.Text = (o == null || o == DBNull.Value) ? "" : o.ToString();
            }
        }

        /// <summary>
        /// init为true时作为初始数据装入
        /// </summary>
        public virtual void setValue(object o, bool init)
        {
            if (init)
            {
                // Initial loads go through InitData so the loaded text becomes the baseline for
                // change checks.
                InitData(o);
            }
            else
            {
                setValue(o);
            }
        }

        public virtual void setText(string text)
        {
            setValue(text);
        }

        public virtual string getText()
        {
            return ctlValueData == null ? "" : ctlValueData.Text;
        }

        protected virtual void InitData(object data)
        {
            setValue(data);
            // Reads the text back after setValue, so any formatting done by a subclass's setValue
            // is part of the baseline.
            this.initText = getText();
        }

        public virtual bool hasChanged()
        {
            // Before any InitData, initText is null, so this returns true even for an empty
            // editor.
            return !getText().Equals(this.initText);
        }

        public virtual string getChangdDesc()
        {
            // Unlike hasChanged, a null baseline counts as empty. E.g. caption Dept changing from
            // A to B gives "Dept：A => B".
            string o = this.initText == null ? "" : this.initText;
            if (!getText().Equals(o))
            {
                return Caption + "：" + o + " => " + getText();
            }
            return string.Empty;
        }

        public virtual bool Valid()
        {
            return true;
        }

        /// <summary>
        /// 选择类控件返回选中的行，其它控件没有行
        /// </summary>
        public virtual Dictionary<string, object> getRow()
        {
            return null;
        }

        /// <summary>
        /// 过滤条件描述，如 "部门：销售部 "
        /// </summary>
        public virtual string getFilterDesc()
        {
            string text = getText();
            // Empty text adds nothing; the trailing space lets descriptions from several controls
            // be joined one after another.
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return Caption + "：" + text + " ";
        }
    }
}
