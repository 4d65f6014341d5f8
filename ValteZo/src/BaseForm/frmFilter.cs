/*
 * Builds a filter dialog for a list from its ListConfig: one editor per filter item in the filter
 * panel, plus a drop-down of saved quick filters (tags). The constructor calls buildControls,
 * initTags and setValues in that order, because setValues reads each editor's FilterItem from its
 * Tag and initTags hooks the selection handler only after choosing the starting tag, so the
 * passed-in values are not overwritten. Choosing a tag loads its filters into the editors. OK
 * reads the non-empty editors back into filterValue, tagId and filterLabel. Saving a tag posts it
 * to the server, then appends it to cfg.tagFilters and the drop-down.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Utils;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Filter dialog of a list: one editor per filter item of the list config, and the quick
    /// filters (tags), whose values a choice fills in. On OK it returns the values that are set,
    /// the chosen tag and a readable label of the conditions.
    /// </summary>
    public partial class frmFilter : Form
    {
        private ListConfig cfg;
        /// <summary>
        /// page and listType are used only as query parameters when a tag is saved.
        /// </summary>
        private PageComponentEnum page;
        private ListTypeEnum listType;
        private ControlLayoutHelper helper;

        /// <summary>
        /// Results for the caller. filterValue and filterLabel stay null until OK. tagId holds the
        /// passed id until OK overwrites it.
        /// </summary>
        public List<FilterItemValue> filterValue;
        public string tagId;
        public string filterLabel;

        public frmFilter(ListConfig cfg, string tagId, List<FilterItemValue> current, PageComponentEnum page, ListTypeEnum listType)
        {
            InitializeComponent();
            this.cfg = cfg;
            this.tagId = tagId;
            this.page = page;
            this.listType = listType;
            buildControls();
            initTags();
            setValues(current);
        }

        private void buildControls()
        {
            helper = new ControlLayoutHelper();
            // With no filter items the layout is still built, just with no editors.
            if (cfg.filterItems != null)
            {
                cfg.filterItems.ForEach(filterItem =>
                {
                    ControlItem item = helper.addField(filterItem.field, filterItem.title, filterItem.type, filterItem.selectType);
                    // The tag must be set before the control is created: radio and combo boxes
                    // take their options from it.
                    item.Tag = filterItem;
                    if (!string.IsNullOrEmpty(filterItem.relateId))
                    {
                        // relateId must be a PageComponentEnum name, or Enum.Parse throws.
                        PageComponentEnum pc = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), filterItem.relateId);
                        ListServiceBase service = SysGlobal.menuAction.getService(pc) as ListServiceBase;
                        ((IDataListSource)item.getControl()).setSelectDataList(service, true);
                    }
                });
            }
            helper.builderLayout(pelFilter, 10, 2);
            // Resizes the dialog so its client height is the sum of the three stacked panels, e.g.
            // the designer heights 40 + 120 + 45 = 205.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, pelTag.Height + pelFilter.Height + pelButtons.Height);
        }

        private void initTags()
        {
            // Index 0 is a plain string, not a FilterTag. The selection handler therefore ignores
            // it, and OK turns it into a null tagId.
            cmbTag.Items.Add("(无)");
            if (cfg.tagFilters != null)
            {
                cfg.tagFilters.ForEach(tag => cmbTag.Items.Add(tag));
            }
            cmbTag.DisplayMember = "title";
            cmbTag.SelectedIndex = 0;
            if (cfg.tagFilters != null && tagId != null)
            {
                // Tags are matched by tagId. If none matches, the placeholder stays selected.
                var tag = cfg.tagFilters.Find(v => tagId.Equals(v.tagId));
                if (tag != null)
                {
                    cmbTag.SelectedItem = tag;
                }
            }
            // Hooked last, so the SelectedIndex and SelectedItem assignments above do not run
            // setValues.
            cmbTag.SelectedIndexChanged += CmbTag_SelectedIndexChanged;
        }

        private void CmbTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the placeholder leaves the editors' values as they are.
            var tag = cmbTag.SelectedItem as FilterTag;
            if (tag != null)
            {
                setValues(tag.filters);
            }
        }

        /// <summary>
        /// Clears every editor, then sets the given values. A value may be kept under one of the
        /// item's alternative fields; the editor then switches to that field.
        /// </summary>
        private void setValues(List<FilterItemValue> values)
        {
            foreach (ControlItem item in helper.Items)
            {
                var filterItem = item.Tag as FilterItem;
                var control = item.getControl();
                // Resets the editor to the item's primary field and title, because an earlier call
                // may have switched it to an alternative field.
                control.FieldName = filterItem.field;
                control.Caption = filterItem.title;
                control.setValue(null);
                if (values == null) continue;
                // Example: item field "a" with alternatives "b" and "c", and values holding only
                // "c". The editor switches to field "c" with its title and takes that value. The
                // first alternative found, in items order, wins.
                var value = values.Find(v => v.field == filterItem.field);
                if (value == null && filterItem.items != null)
                {
                    foreach (FieldItem f in filterItem.items)
                    {
                        value = values.Find(v => v.field == f.field);
                        if (value != null)
                        {
                            control.FieldName = f.field;
                            control.Caption = f.title;
                            break;
                        }
                    }
                }
                if (value != null)
                {
                    control.setValue(value.value);
                }
            }
        }

        /// <summary>
        /// Only editors holding a value give a condition.
        /// </summary>
        private List<FilterItemValue> getValues()
        {
            var list = new List<FilterItemValue>();
            foreach (ControlItem item in helper.Items)
            {
                var control = item.getControl();
                var value = control.getValue();
                // Skips null values and values whose text is empty. A value of 0 is kept, since
                // its text is "0".
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    continue;
                }
                // Uses the editor's current field and caption, so an alternative field chosen in
                // setValues is returned. Every condition is an equality.
                list.Add(new FilterItemValue()
                {
                    field = control.FieldName,
                    text = control.Caption,
                    value = value,
                    conditionType = ConditionType.EQ
                });
            }
            return list;
        }

        private string getLabel()
        {
            var texts = new List<string>();
            foreach (ControlItem item in helper.Items)
            {
                var control = item.getControl();
                var value = control.getValue();
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    continue;
                }
                // Builds a label such as "Name：x  Code：y", using the editor's display text rather
                // than the raw value.
                texts.Add(control.Caption + "：" + control.getText());
            }
            return string.Join("  ", texts);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Validate commits a pending edit in the focused editor before the values are read.
            this.Validate();
            filterValue = getValues();
            var tag = cmbTag.SelectedItem as FilterTag;
            tagId = tag == null ? null : tag.tagId;
            filterLabel = getLabel();
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Selecting the placeholder fires the handler as a no-op. setValues(null) then clears
            // every editor.
            cmbTag.SelectedIndex = 0;
            setValues(null);
        }

        /// <summary>
        /// Saves the current conditions as a new quick filter of this list for the user.
        /// </summary>
        private void btSaveTag_Click(object sender, EventArgs e)
        {
            this.Validate();
            if (string.IsNullOrEmpty(txtTagTitle.Text.Trim()))
            {
                CommonUtils.alertMessage("请输入快捷过滤的名称");
                txtTagTitle.Focus();
                return;
            }
            var tag = new FilterTag()
            {
                tagId = Guid.NewGuid().ToString(),
                title = txtTagTitle.Text.Trim(),
                isDefault = false,
                filters = getValues()
            };
            try
            {
                var resp = HttpUtils.Url(Api.FormListSaveFilterTagProfile)
                    .SetQueryParam("type", page)
                    .SetQueryParam("listType", listType)
                    .post<object>(tag);
                // On a failed response or an exception, the tag is not added locally.
                if (!resp.isSuccess())
                {
                    CommonUtils.alertMessage(resp.message);
                    return;
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
                return;
            }
            if (cfg.tagFilters == null)
            {
                cfg.tagFilters = new List<FilterTag>();
            }
            cfg.tagFilters.Add(tag);
            // The handler is unhooked while the new tag is selected, so setValues does not reapply
            // its filters over the editors.
            cmbTag.SelectedIndexChanged -= CmbTag_SelectedIndexChanged;
            cmbTag.Items.Add(tag);
            cmbTag.SelectedItem = tag;
            cmbTag.SelectedIndexChanged += CmbTag_SelectedIndexChanged;
            // The name box is cleared only after a successful save. After a failure it keeps what
            // was typed.
            txtTagTitle.Text = "";
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves filterValue, tagId and filterLabel as they were.
            DialogResult = DialogResult.Cancel;
        }
    }
}
