/*
 * Provides a labelled lookup field in which the user types text, picks a row from a filtered popup
 * list or a selection dialog, and ends up with a key value (Value), a display text (DispValue) and
 * a copy of the chosen row (_row). All lookups go through the ISelectDataList obtained in
 * setSelectDataList, so that method must be called before values are set or text is typed. Typing
 * raises TextChanged, which searches and shows the popup; Validated then matches the text against
 * a row, or clears it when nothing matches. The PopopEnable flag is cleared around every
 * programmatic write to the text box so those writes do not reopen the popup. initText holds the
 * last committed text, and hasChanged and getChangdDesc compare against it.
 */
using ValteZo.Controls.Popup;
using ValteZo.Service.Base;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Drawing;

namespace ValteZo.Controls.Data
{
    public partial class dSelectBox : dDataControlBase, IDataListSource
    {
        /// <summary>
        /// Button created in code rather than in the designer; it is visible only in SingleButton
        /// style, while picSelect is used for the TextBoxButton style.
        /// </summary>
        private Button btSelect;
        /// <summary>
        /// When false, typing never opens the popup, Validated takes the free-entry branch, and
        /// Enter validates in place instead of taking a popup item.
        /// </summary>
        private bool _PopupList=true;
        /// <summary>
        /// Key of the selected row (valueField). DBNull.Value marks an empty field or typed text
        /// that has not been chosen from the popup yet; null marks a value that failed validation.
        /// </summary>
        private object Value;
        private string DispValue = null;
        private ISelectDataList selectDataList;
        /// <summary>
        /// Cleared while code itself writes ctlData.Text, so ctlData_TextChanged returns early
        /// instead of searching and popping up the list.
        /// </summary>
        private bool PopopEnable = true;
        private ListServiceBase listServiceBase;
        private bool isFilter = false;
        /// <summary>
        /// Copy of the selected row. Every validation or selection path resets it to null first and
        /// fills it only on a match, so getRow returns null for unmatched text.
        /// </summary>
        protected Dictionary<string, object> _row;

        /// <summary>
        /// Raised when text or a value cannot be matched to a row. A handler that sets Cancel keeps
        /// the current text instead of having it cleared.
        /// </summary>
        public event ValueValidEventHandler ValueValid;
        public class ValueValidEvent {
            public string Value;
            public bool Cancel;

        }
        public dSelectBox()
        {
            InitializeComponent();
            //btSelect
            btSelect = new Button();
            btSelect.Image = Properties.Resources.search;
            btSelect.Location = new System.Drawing.Point(236, 0);
            btSelect.Name = "btSelect";
            btSelect.Size = new System.Drawing.Size(27, 23);
            btSelect.TabIndex = 5;
            btSelect.UseVisualStyleBackColor = true;
            // _ButtonStyle starts as TextBoxButton, so the button begins hidden unless the style
            // has already been changed.
            btSelect.Visible = _ButtonStyle.Equals(SelectButtonStyle.SingleButton);
            this.Controls.Add(btSelect);

            // Hands the inner text box and label to the base class fields, which the base class
            // uses for value and caption handling.
            ctlValueData = ctlData;
            lblDispLabel = lblLabel;
            this.picSelect.Image = Properties.Resources.search1;
            btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // A single click on the picture works like the button. The designer also wires a
            // double click on it to picSelect_DoubleClick.
            picSelect.Click+=new System.EventHandler(this.btSelect_Click);

            ctlData.KeyDown += new System.Windows.Forms.KeyEventHandler(ctlData_KeyDown);
            ctlData.TextChanged += new System.EventHandler(this.ctlData_TextChanged);
            ctlData.Validated += new System.EventHandler(this.ctlData_Validated);
            ctlData.Leave += new System.EventHandler(this.ctlData_Leave);
            ctlData.Enter += new System.EventHandler(this.ctlData_Enter);
            ctlData.Click += new System.EventHandler(this.ctlData_Click);
            ctlData.MouseEnter+=ctlData_MouseEnter;
         
        }
        /// <summary>
        /// Returns null when nothing is selected or the last lookup found no row.
        /// </summary>
        public override Dictionary<string, object> getRow()
        {
            return _row;
        }
        public override string getText()
        {
            return ctlData.Text;
        }
        //设置目录列表数据源
        public void setSelectDataList(ListServiceBase listService,bool isFilter) {
            // The filter flag is stored here and also pushed into the data list, which applies it
            // when searching.
            this.isFilter = isFilter;
            this.listServiceBase = listService;
            this.selectDataList = listService.getSelectDataList();
            this.selectDataList.isFilter = isFilter;
        }
        private void ctlData_MouseEnter(object sender, EventArgs e)
        {
            // Only shows the picture. OnSizeChanged is the place where it is hidden again, for the
            // SingleButton style or a disabled text box.
            if (_ButtonStyle.Equals(SelectButtonStyle.TextBoxButton)&&ctlData.Enabled) {
                this.picSelect.Visible = true;               
            }
        }
        private void ctlData_Click(object sender, EventArgs e)
        {
            // A click inside the text closes an open popup, so the user can edit the text without
            // the list in the way.
            if (!_PopupList)
            {
                return;
            }
            if (_pl != null)
            {
                _pl.Hide();
            }
        }
        private void ctlData_Validated(object sender, EventArgs e)
        {
            // Text equal to the last committed text means nothing was edited, so nothing is
            // validated or raised.
            if (ctlData.Text == this.initText) {
                return;
            }
            _row = null;
            // Popup mode after the popup has been created at least once.
            if (_PopupList && _pl != null)
            {
                pl.Hide();
                //只能选择 如果是空，则清空关联值，数据始终为空
                if (Value==System.DBNull.Value)
                {
                    // Typed text was never confirmed from the list. Unless a ValueValid handler
                    // cancels, the text is wiped so that only list choices survive.
                    PopopEnable = false;
                    ValueValidEvent e1 = new ValueValidEvent();
                    e1.Value = ctlData.Text;
                    if (ValueValid != null)
                    {
                        ValueValid(this, e1);
                    }
                    if (!e1.Cancel)
                    {
                        Value = System.DBNull.Value;
                        ctlData.Text = "";
                        OnDataValueChanged(this, e);
                    }
                    PopopEnable = true;
                    return;
                }
 
                //允许直接输入
                PopopEnable = false;
                // An emptied field clears the value and raises a change only if the text differs
                // from initText.
                if (string.IsNullOrEmpty(ctlData.Text))
                {
                    Value = System.DBNull.Value;
                    ctlData.Text = "";
                    if (hasChanged())
                    {
                        OnDataValueChanged(this, null);
                    }
                }
                else if (Value != System.DBNull.Value)
                {
                    // Re-checks the current key against the data source. With a row such as
                    // {display "Apple", value 7}, the text becomes "Apple", Value becomes 7 and
                    // _row gets a copy of the row.
                    Dictionary<string, Object> row = selectDataList.validData(Value.ToString(), false);
                    if (row != null)
                    {
                        DispValue = row[selectDataList.displayField].ToString();
                        ctlData.Text = DispValue;
                        Value = row[selectDataList.valueField];
                        _row = new Dictionary<string, object>(row);
                        if (hasChanged())
                            OnDataValueChanged(this, new ListPopupEventArgs(row, DispValue, Value));
                    }
                    else
                    {
                        // No row for the key: ValueValid may keep the text. Otherwise Value
                        // becomes null and the text is cleared.
                        ValueValidEvent e1 = new ValueValidEvent();
                        e1.Value = ctlData.Text;
                        if (ValueValid != null)
                        {
                            ValueValid(this, e1);
                        }
                        if (!e1.Cancel)
                        {
                            //选择错误
                            Value = null;
                            //DispValue的值需要使用更改为准
                            ctlData.Text = "";
                            if (hasChanged())
                                OnDataValueChanged(this, null);
                        }
                    }
                }
                PopopEnable = true;
            }
            else
            {
                // Free-entry branch, used when the popup is disabled or was never created.
                if (string.IsNullOrEmpty(ctlData.Text))
                {
                    Value = null;
                    DispValue = string.Empty;
                    if (hasChanged())
                        OnDataValueChanged(this, null);
                    return;
                }
                // Text that still equals the last display text needs no new lookup.
                if (!ctlData.Text.Equals(DispValue))
                {
                    //允许直接输入
                    Dictionary<string, Object> row = selectDataList.validData(ctlData.Text, false);
                    if (row != null)
                    {
                        DispValue = row[selectDataList.displayField].ToString();
                        ctlData.Text = DispValue;
                        Value = row[selectDataList.valueField];
                        _row = new Dictionary<string, object>(row);
                        if (hasChanged())
                            OnDataValueChanged(this, new ListPopupEventArgs(row, DispValue, Value));
                    }
                    else
                    {
                        // Unmatched free text is kept as typed. Value is marked DBNull and
                        // DispValue follows the text, so the next Validated skips the lookup.
                        Value = System.DBNull.Value;
                        DispValue = ctlData.Text;
                        if (hasChanged())
                            OnDataValueChanged(this, null);
                    }
                }
                // hasChanged still compares with the old initText here, because initText is only
                // updated after this block.
                if (!ctlData.Text.Equals(this.initText)) {
                    if (hasChanged()) { 
                        OnDataValueChanged(this, e);
                    }
                }
            }
            // Commits the text, so hasChanged is false until the user edits again.
            this.initText = ctlData.Text;

        }

        //文本更改,动态筛选数据
        private void ctlData_TextChanged(object sender, EventArgs e)
        {
            if (!_PopupList)
            {
                return;
            }
            if (!PopopEnable) {
                return;
            }
            // Runs a search on every edit while popups are enabled, and refills the list with the
            // matching rows.
            List<JObject> data = selectDataList.loadDataBySearch(this.ctlData.Text);
            pl.setDataSource(data, this.selectDataList.displayField, this.selectDataList.valueField);
            // Converts the text box's bottom-left corner to screen coordinates so the popup opens
            // just below it.
            Point point = this.PointToScreen(new Point(this.ctlData.Left, this.ctlData.Bottom));
            if (!pl.Visible)
            {
                pl.Size = new Size(285, 170);
                pl.Show(point.X, point.Y);
                // Opening the popup from typing marks the value as not chosen yet. Validated then
                // clears the text unless an item is picked.
                this.Value = System.DBNull.Value;
                // Showing the popup can take focus, so focus is returned to the text box so that
                // typing can continue.
                this.ctlData.Focus();
            }
        }
        private void ctlData_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 opens the list or the dialog in the same way as the button.
            if (e.KeyCode == Keys.F8) {
                btSelect_Click(this.picSelect, null);
                return;
            }
            // The keys below work on the popup, so they are ignored until it has been created.
            if (_pl == null) {
                return;
            }
            //回车转化为TAB
            if (e.KeyData.Equals(Keys.Return))
            {
                if (_PopupList)
                {
                    if (_pl != null)
                    {
                        // Takes the popup's current entry, then sends Tab so that focus moves on
                        // and the Leave and Validated handlers run.
                        pl.SetCurrentValue();
                        SendKeys.Send("{TAB}");
                    }
                }
                else
                {
                    // Without the popup, validation runs at once. An unmatched entry (Value
                    // DBNull) stays focused with its text selected for retyping.
                    ctlData_Validated(null, null);
                    if (Value == System.DBNull.Value)
                    {
                        ctlData.SelectAll();
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                e.Handled = true;
            }
            else if (e.KeyCode.Equals(Keys.Escape))
            {
                if (_PopupList)
                {
                    pl.Hide();
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (!_PopupList)
                {
                    return;
                }
                // When the popup is disabled, Up and Down are left unhandled so the text box keeps
                // its own caret behaviour.
                pl.MoveDown();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (!_PopupList)
                {
                    return;
                }
                pl.MoveUp();
                e.Handled = true;
            }

        }
        private void pl_ItemClick(object sender, ListPopupEventArgs e)
        {
            // Takes the clicked row, raises the change, and then commits initText, so the
            // Validated that follows returns early at its initText check.
            DispValue = e.SelectedRow[this.selectDataList.valueField].ToString();
            ctlData.Text = e.SelectText;
            Value = e.SelectValue;
            _row =new Dictionary<string, object>(e.SelectedRow);
            OnDataValueChanged(this, e);
            this.initText = ctlData.Text;
        }
        private PopupList _pl;
        /// <summary>
        /// Creates the popup on first use: at least as wide as the text box, hidden when it or its
        /// list loses focus, and hidden when the form is hidden. The form hook is skipped if the
        /// control has no parent form yet.
        /// </summary>
        private PopupList pl
        {
            get
            {
                if (_pl == null)
                {
                    _pl = new PopupList();
                    if (_pl.Width < ctlData.Width)
                    {
                        _pl.Width = ctlData.Width;
                        _pl.lstData.Width = ctlData.Width;
                    }
                    _pl.ItemClick += new ListPopupEventHandler(pl_ItemClick);
                    _pl.Leave += _pl_Leave;
                    _pl.lstData.Leave += _pl_Leave;
                    if (this.FindForm() != null)
                    {
                        this.FindForm().VisibleChanged += new System.EventHandler(xSelectBox_Enter);
                    }
                }
                return _pl;
            }
        }
        private void _pl_Leave(object sender, EventArgs e)
        {
            _pl.Hide();
        }
        //解决当窗体隐藏时，选择控件没有隐藏的问题。
        private void xSelectBox_Enter(object sender, EventArgs e)
        {
            // Runs on VisibleChanged of the form and acts only when the form has just become
            // hidden.
            if (this.FindForm() != null && !this.FindForm().Visible && _pl != null)
            {
                _pl.Hide();
            }
        }
        /// <summary>
        /// Raised at the start of btSelect_Click, before the enabled and read-only checks, so it
        /// also fires for a disabled box.
        /// </summary>
        public event EventHandler DropdownClickBeforeEvent;
        /// <summary>
        /// List shows the full data in the popup; any other value opens the selection dialog.
        /// </summary>
        private SelectButtonType _SelectButtonType;
        public SelectButtonType SelectButtonType
        {
            get { return _SelectButtonType; }
            set { _SelectButtonType = value; }
        }
        private void ctlData_Enter(object sender, EventArgs e)
        {
            picSelect.BackColor = ctlData.BackColor;
        }
        private void ctlData_Disposed(object sender, EventArgs e)
        {
            if (_pl != null)
            {
                _pl.Dispose();
            }
        }
        private void ctlData_Leave(object sender, EventArgs e)
        {
            // With line style on, the picture becomes transparent on leave; otherwise it keeps the
            // text box colour set in ctlData_Enter.
            if (this.ctlStyle != null)
            {
                if (this.ctlStyle.ControlLineStyle)
                {
                    picSelect.BackColor = Color.Transparent;
                }
                else
                {
                    picSelect.BackColor = ctlData.BackColor;
                }
            }
            if (!_PopupList)
            {
                return;
            }
            if (_pl != null)
            {
                _pl.Hide();
            }
        }
        private void ctlData_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                picSelect_DoubleClick(null, null);
            }
        }
        /// <summary>
        /// Always opens the dialog, whatever SelectButtonType is. The key is stored as a string.
        /// Popups stay off while the dialog is awaited. initText is not updated, so the next
        /// Validated runs its checks again on the chosen text.
        /// </summary>
        private async void picSelect_DoubleClick(object sender, EventArgs e)
        {
            if (!this.ctlData.Enabled||this.ctlData.ReadOnly)
            {
                return;
            }
            if (!_PopupList)
            {
                return;
            }
            if (_pl != null)
            {
                _pl.Hide();
            }
            PopopEnable = false;
            JObject jo = await listServiceBase.selectDialog();
            if (jo != null)
            {
                Value = jo.GetValue(selectDataList.valueField).ToString();
                DispValue = jo.GetValue(selectDataList.displayField).ToString();
                ctlData.Text = DispValue;
                OnDataValueChanged(this, new ListPopupEventArgs(jo.ToObject<Dictionary<string,Object>>(), DispValue, Value));
                _row = new Dictionary<string, object>(jo.ToObject<Dictionary<string, Object>>());
            }
            PopopEnable = true;

        }
        private async void btSelect_Click(object sender, EventArgs e)
        {
            // Clears the previous row before any check, so even a click that returns early leaves
            // getRow null.
            _row = null;
            if (DropdownClickBeforeEvent!=null) {
                DropdownClickBeforeEvent(this,null);
            }
            if (!this.ctlData.Enabled || this.ctlData.ReadOnly)
            {
                return;
            }
            if (_pl != null)
            {
                _pl.Hide();
            }

            if (_SelectButtonType.Equals(Data.SelectButtonType.List))
            {
                // Clears extra conditions so that loadData returns the unfiltered list.
                selectDataList.DefaultWhere.Clear();
                List<JObject> data = selectDataList.loadData();
                pl.setDataSource(data, this.selectDataList.displayField, this.selectDataList.valueField);
                Point point = this.PointToScreen(new Point(this.ctlData.Left, this.ctlData.Bottom));
                // Flips the popup above the box when its 170-pixel height would pass the bottom of
                // the primary screen. For example, with a screen height of 1080 and Y = 950, 950 +
                // 170 = 1120 > 1080, so Y becomes 950 - 170 - Bottom.
                if (point.Y + 170 > Screen.PrimaryScreen.Bounds.Height)
                {
                    point.Y = point.Y - 170 - this.ctlData.Bottom;
                }
                if (!pl.Visible)
                {
                    pl.Size = new Size(285, 170);
                    pl.Show(point.X, point.Y);
                    ctlData.Focus();
                }
                pl.lstData.Text = ctlData.Text;
            }
            else
            {
                // Dialog mode: a null result means nothing was chosen, and the current value is
                // kept.
                JObject jo = await listServiceBase.selectDialog();
                if (jo != null)
                {
                    PopopEnable = false;
                    Value = jo.GetValue(selectDataList.valueField).ToString();
                    DispValue = jo.GetValue(selectDataList.displayField).ToString();
                    ctlData.Text = DispValue;
                    OnDataValueChanged(this, new ListPopupEventArgs(jo.ToObject<Dictionary<string, Object>>(), DispValue, Value));
                    _row =new Dictionary<string, object>(jo.ToObject<Dictionary<string, Object>>());
                    PopopEnable = true;
                }
            }
            // Commits the text in both modes, so the following Validated returns early.
            this.initText = ctlData.Text;

        }
        /// <summary>
        /// Setting the style re-runs OnSizeChanged, which applies picture or button visibility and
        /// recomputes the layout.
        /// </summary>
        public SelectButtonStyle ButtonStyle
        {
            get { return _ButtonStyle; }
            set
            {
                _ButtonStyle = value;
                this.OnSizeChanged(null);
            }
        }
        private SelectButtonStyle _ButtonStyle = SelectButtonStyle.TextBoxButton;
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                // The designer sets Size before the constructor creates btSelect, so layout is
                // skipped until the button exists.
                if (btSelect == null)
                {
                    return;
                }
                picSelect.Visible = !_ButtonStyle.Equals(SelectButtonStyle.SingleButton)&&ctlData.Enabled;
                btSelect.Visible = _ButtonStyle.Equals(SelectButtonStyle.SingleButton);
                this.Height = 25;
                if (this.Height > 25)
                {
                    //上下对齐
                     this.Height = 42;
                    ctlData.Left = 3;
                    ctlData.Top = 21;
                    if (btSelect.Visible)
                    {
                        btSelect.Left = this.Width - 26;
                        ctlData.Width = this.Width - btSelect.Width - 2;
                    }
                    else
                    {
                        ctlData.Width = this.Width - 5;
                        picSelect.Left = ctlData.Left + ctlData.Width - picSelect.Width - 2;
                        picSelect.Top = ctlData.Top + 3;
                    }
                }
                else
                {
                    //左右对齐
                    ctlData.Left = _LabelWidth;
                    if (btSelect.Visible)
                    {
                        btSelect.Left = this.Width - 26;
                        ctlData.Width = this.Width - _LabelWidth - btSelect.Width - 2;
                    }
                    else
                    {
                        ctlData.Width = this.Width - _LabelWidth - 2;
                        picSelect.Left = ctlData.Left + ctlData.Width - picSelect.Width - 2;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads the value, then takes its display text as the baseline for change detection.
        /// </summary>
        protected override void InitData(object data)
        {
            setValue(data);
            this.initText = ctlData.Text;
        }
        /// <summary>
        /// Describes an edit as "Caption：old =&gt; new". It returns an empty string when the text
        /// matches the baseline; a null baseline counts as empty.
        /// </summary>
        public override string getChangdDesc() {
            string initText = "";
            if (this.initText != null)
            {
                initText = this.initText.ToString();
            }
            if (!ctlData.Text.Equals(initText))
            {
                return Caption + "：" + initText + " => " + ctlData.Text;
            }
            return string.Empty;
        }
        public override bool hasChanged() {
            //数据和初始化数据进行比较
            return !this.ctlData.Text.Equals(this.initText);
        }
        public override void setValue(object o)
        {
            setValue(o, true);          
        }
        /// <summary>
        /// Resolves a key to its row without raising DataValueChanged, and commits the resulting
        /// text. Design mode or a missing data list leaves the text untouched. A null or empty
        /// value clears the field.
        /// </summary>
        public override void setValue(object o,bool init)
        {
            _row = null;
            if (this.DesignMode)
            {
                return;
            }
            if (selectDataList == null)
            {
                return;
            }
            // Clears extra conditions so the lookup searches all rows.
            selectDataList.DefaultWhere.Clear();
            if (o == null || string.Empty.Equals(o))
            {
                PopopEnable = false;
                ctlData.Text = "";
                Value = DBNull.Value;
                PopopEnable = true;
            }
            else
            {
                PopopEnable = false;
                // The init flag is passed on to the data list so it can tell initial loading from
                // later changes.
                Dictionary<string, Object> row = selectDataList.validData(o, init);
                if (row != null)
                {
                    DispValue = row[selectDataList.displayField].ToString();
                    ctlData.Text = DispValue;
                    Value = row[selectDataList.valueField];
                    _row = new Dictionary<string, object>(row);
                }
                else
                {                    
                    // The event carries the text already in the box, not the value that failed to
                    // resolve.
                    ValueValidEvent e1 = new ValueValidEvent();
                    e1.Value = ctlData.Text;
                    if (ValueValid != null)
                    {
                        ValueValid(this, e1);
                    }
                    if (!e1.Cancel)
                    {
                        //选择错误
                        Value = null;
                        //DispValue的值需要使用更改为准
                        ctlData.Text = "";
                    }
                }
                PopopEnable = true;
            }
            this.initText = ctlData.Text;
        }
        /// <summary>
        /// Same lookup as setValue, except that it always validates with init false, keeps
        /// DefaultWhere, and raises DataValueChanged on a match or on an uncancelled failure.
        /// </summary>
        public void setValueChanged(object o) {
            _row = null;
            if (this.DesignMode)
            {
                return;
            }
            if (selectDataList == null)
            {
                return;
            }
            if (o == null || string.Empty.Equals(o))
            {
                PopopEnable = false;
                ctlData.Text = "";
                Value = DBNull.Value;
                PopopEnable = true;
            }
            else
            {
                PopopEnable = false;
                Dictionary<string, Object> row = selectDataList.validData(o, false);
                if (row != null)
                {
                    DispValue = row[selectDataList.displayField].ToString();
                    ctlData.Text = DispValue;
                    Value = row[selectDataList.valueField];
                    OnDataValueChanged(this, new ListPopupEventArgs(row, DispValue, Value));
                    _row = new Dictionary<string, object>(row);
                }
                else
                {
                    ValueValidEvent e1 = new ValueValidEvent();
                    e1.Value = ctlData.Text;
                    if (ValueValid != null)
                    {
                        ValueValid(this, e1);
                    }
                    if (!e1.Cancel)
                    {
                        //选择错误
                        Value = null;
                        //DispValue的值需要使用更改为准
                        ctlData.Text = "";
                        OnDataValueChanged(this, null);
                    }
                }
                PopopEnable = true;
            }
            this.initText = ctlData.Text;
        }
        public override void setText(string text)
        {
            PopopEnable = false;
            // Looks for an exact display-text match among the search results. If none matches, the
            // field is cleared. No event is raised, and neither initText nor _row changes.
            JObject row = selectDataList.loadDataBySearch(text).Find((JObject v) => {
                return v.GetValue(selectDataList.displayField).ToString().Equals(text);
            });
            if (row != null)
            {
                DispValue = row[selectDataList.displayField].ToString();
                ctlData.Text = DispValue;
                Value = row[selectDataList.valueField];
            }
            else
            {
                Value = null;
                ctlData.Text = "";
            }
            PopopEnable = true;
        }
        public override string Text
        {
            get { return ctlData.Text; }
            // Assigning Text goes through a display-text lookup instead of a plain assignment.
            set { setText(value); }
        }
        public Object value {
            get { return Value; }
            // Assigning goes through setValue with init true, which resets initText.
            set { setValue(value); }
        }
        public override object getValue() {
            return this.value;
        }
        /// <summary>
        /// A DBNull value turns into an empty string here, while null stays null.
        /// </summary>
        public string getValueString() {
            if (this.value == null) {
                return null;
            }
            return this.value.ToString();
        }
    }
}
