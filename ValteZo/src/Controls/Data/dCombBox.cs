/*
 * Wraps a label and a flat combo box as a data field whose items come either from a list service's
 * ISelectDataList as JObject rows, optionally headed by an "all" filter row, or from a
 * caller-supplied list through setList. With IsSelectValue on, the default, the box is a drop-down
 * list: setValue finds the item whose value field matches, and getValue returns the selected value
 * as a string. With it off, both methods work on the raw text. InitData records the displayed text
 * so hasChanged and getChangdDesc can compare against it later, and each selection change is
 * forwarded to the base class through OnDataValueChanged.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Controls.Flat;
using System.Windows.Forms;
using System;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ValteZo.Controls.Data
{
    public partial class dCombBox : dDataControlBase, IDataListSource
    {
        public dCombBox()
        {
            InitializeComponent();
            // Hands the inner combo and label to the base class fields before any data is bound,
            // then forwards each selection change as a data-value change.
            ctlValueData = this.ctlData;
            lblDispLabel = this.lblLabel;
            ctlData.SelectedIndexChanged += CtlData_SelectedIndexChanged;

        }

        public override void setControlStyle(IControlStyle style)
        {
            // Styles the base control first, then the inner combo box itself.
            base.setControlStyle(style);
            ctlData.setControlStyle(style);
            
        }

        public override string getText()
        {
            // Returns the displayed text, not the selected value; getValue gives the value field.
            return this.ctlValueData.Text;
        }

        /// <summary>
        /// Set only through setSelectDataList; while it is null, setValue searches the ValueMember
        /// of a list bound by setList instead.
        /// </summary>
        private ValteZo.Service.Base.ISelectDataList selectDataList;
        private ListServiceBase listServiceBase;
        /// <summary>
        /// When true, an extra "all" row sits at index 0 and an empty value selects it.
        /// </summary>
        private bool isFilter;
        public void setSelectDataList(ListServiceBase listService, bool isFilter)
        {
            // isFilter is stored here and on the data list before loading, so setDataSource sees
            // it when deciding whether to insert the filter row.
            this.isFilter = isFilter;
            this.listServiceBase = listService;
            this.selectDataList = listService.getSelectDataList();
            this.selectDataList.isFilter = isFilter;
            setDataSource();
        }
        private void setDataSource()
        {
            if (this.selectDataList!=null)
            {
                if (this.IsSelectValue)
                {
                    // DropDownList lets the user pick only existing items; outside select mode the
                    // style is left as it is.
                    this.ctlData.DropDownStyle = ComboBoxStyle.DropDownList;
                }

                List<JObject> list = this.selectDataList.loadData();
                

                // Display and value members are set before DataSource so the binding uses them
                // from the start.
                this.ctlData.DisplayMember = this.selectDataList.displayField;
                this.ctlData.ValueMember = this.selectDataList.valueField;
                if (isFilter)
                {
                    // Example: with displayField "name" and valueField "id", the new row carries
                    // FILTER_ALL_TEXT under "name" and FILTER_ALL_VALUE under "id", goes ahead of
                    // the loaded rows, and is selected.
                    JObject jo = new JObject();
                    jo.Add(this.selectDataList.displayField, CommonUtils.FILTER_ALL_TEXT);
                    jo.Add(this.selectDataList.valueField, CommonUtils.FILTER_ALL_VALUE);
                    list.Insert(0, jo);
                    this.ctlData.DataSource = list;
                    this.ctlData.SelectedIndex = 0;
                }
                else
                {
                    this.ctlData.DataSource = list;
                    // Index -1 leaves nothing selected, so getValue returns null until the user or
                    // setValue picks an item.
                    this.ctlData.SelectedIndex = -1;
                }
                
            }
        }


        /// <summary>
        /// Leaves selectDataList and isFilter as they were, so setValue searches this list by
        /// ValueMember only while selectDataList is still null.
        /// </summary>
        public void setList(List<object> list,String dispField,String valueField)
        {
            if (this.IsSelectValue)
            {
                this.ctlData.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.ctlData.DisplayMember = dispField;
            this.ctlData.ValueMember = valueField;
            this.ctlData.DataSource = list;
            this.ctlData.SelectedIndex = -1;
           
        }

        protected override void InitData(Object data)
        {
            this.setValue(data);
            // initText is read after setValue runs, so it holds the display text of the matched
            // item rather than the raw value.
            this.initText = this.ctlData.Text;
        }

        private void CtlData_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnDataValueChanged(this, e);
        }

        public override string Text
        {
            get
            {
                return this.ctlData.Text;
            }
            set
            {
                // Bypasses setValue, so the text is set directly rather than matched against the
                // value field.
                this.ctlData.Text = value;
            }
        }

        /// <summary>
        /// Defaults to true; the DropDownList style is applied only when items are bound, so a
        /// change must come before that.
        /// </summary>
        private bool _IsSelectValue = true;

        public bool IsSelectValue
        {
            get
            {
                return _IsSelectValue;
            }
            set
            {
                _IsSelectValue = value;
            }
        }

        public override string getChangdDesc()
        {
            // A null initText is compared as an empty string. Example: Caption "Status", initText
            // "Open" and current text "Closed" give "Status：Open => Closed"; equal texts give an
            // empty string.
            string o = "";
            if (this.initText != null)
            {
                o = this.initText.ToString();
            }
            if (!this.ctlData.Text.Equals(o))
            {
                return this.Caption + "：" + o + " => " + this.ctlData.Text;
            }
            return string.Empty;
        }

        public override bool hasChanged()
        {
            // Unlike getChangdDesc, a null initText is not treated as empty, so this reports a
            // change even when the text is empty.
            return !this.ctlData.Text.Equals(this.initText);
        }
        public override void setValue(Object o,bool init)
        {
            // The init flag is ignored; both overloads behave the same.
            setValue(o);
        }
        public override void setValue(Object o)
        {
            
            if (o == null||o==DBNull.Value)
            {
                // An empty value selects the filter "all" row when filtering, otherwise it clears
                // the selection.
                if (this.isFilter)
                {
                    this.ctlData.SelectedIndex = 0;
                }
                else
                {
                    this.ctlData.SelectedIndex = -1;
                }
                
            }
            else
            {
                if (this.IsSelectValue)
                {
                    if (this.selectDataList != null)
                    {
                        if (selectDataList.displayField == selectDataList.valueField)
                        {
                            // When display and value are the same field, setting Text is enough to
                            // reach the matching item.
                            this.ctlData.Text = o.ToString();
                        }
                        else
                        {
                            // The loop does not stop on a match, so if several rows share the
                            // value the last one stays selected; with no match the current
                            // selection is kept.
                            foreach (var v in this.ctlData.Items)
                            {
                                JObject xo = v as JObject;

                                if (xo.GetValue(selectDataList.valueField).ToString().Equals(o.ToString()))
                                {
                                    this.ctlData.SelectedItem = v;
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        // Lists bound through setList are searched by ValueMember; items that are
                        // not JObjects are read through their property descriptors.
                        foreach (var v in this.ctlData.Items)
                        {
                            JObject xo = v as JObject;
                            object val = xo != null ? xo.GetValue(this.ctlData.ValueMember)
                                : System.ComponentModel.TypeDescriptor.GetProperties(v).Find(this.ctlData.ValueMember, true)?.GetValue(v);
                            // Values are compared as strings, so 5 and "5" match.
                            if (val != null && val.ToString().Equals(o.ToString()))
                            {
                                this.ctlData.SelectedItem = v;
                            }
                        }
                    }
                   
                }
                else
                {
                    // Outside select mode the value is shown as free text.
                    this.ctlData.Text = o.ToString();
                }
               
            }
        }

        public override void setText(string text)
        {
            // Text goes through setValue, so in select mode it is matched against the value field,
            // not the displayed text.
            setValue(text);
        }

        public override object getValue()
        {
            if (this.IsSelectValue)
            {
                // Nothing selected gives null; otherwise SelectedValue is returned as a string, so
                // numeric ids come back as text.
                if (this.ctlData.SelectedIndex == -1)
                {
                    return null;
                }
                else
                {
                    return this.ctlData.SelectedValue.ToString(); ;
                }

            }
            else
            {
                return this.ctlData.Text;
            }

        }
        public string getValueString()
        {
            Object o = this.getValue();
            if (o == null)
            {
                // null stays null rather than becoming an empty string.
                return null;
            }
            return o.ToString();
        }

        public int getSelectIndex()
        {
            return this.ctlData.SelectedIndex;
        }

        public void setSelectIndex(int index)
        {
            // A new index raises SelectedIndexChanged, so it is forwarded like a user pick.
            this.ctlData.SelectedIndex = index;
        }
    }
}
