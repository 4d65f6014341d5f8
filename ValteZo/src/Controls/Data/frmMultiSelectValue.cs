/*
 * Runs a checked-list dialog over the rows of a list service. On first load it fetches the rows,
 * skips the filter's "all" row, and pre-checks rows whose value is in the preset list. OK replaces
 * selectValueList with the checked values and SelectText with their texts joined by commas, then
 * ends the dialog with OK. Cancel leaves both fields as they were. Callers read the two fields
 * after the dialog returns.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Service.Base;

namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 多选对话框：勾选列表服务的数据行，返回选中的值和用逗号连接的显示文本
    /// </summary>
    public partial class frmMultiSelectValue : Form
    {
        private ListServiceBase listService;
        /// <summary>
        /// Stops rows from being added a second time if OnLoad runs again.
        /// </summary>
        private bool loaded = false;

        /// <summary>
        /// 选中行的显示文本，以逗号分隔；为空表示所有
        /// </summary>
        public string SelectText = "";
        public List<string> selectValueList;

        public frmMultiSelectValue(ListServiceBase listService, List<string> selected)
        {
            InitializeComponent();
            this.listService = listService;
            // The preset is copied, so the dialog never changes the caller's list. Null means
            // nothing is preset.
            this.selectValueList = selected == null ? new List<string>() : new List<string>(selected);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (loaded)
            {
                return;
            }
            loaded = true;
            ISelectDataList data = listService.getSelectDataList();
            foreach (JObject row in data.loadData())
            {
                // Values are handled as strings, both for the "all" check and for the preset
                // match.
                string value = CommonUtils.getString(row.GetValue(data.valueField));
                // 过滤用的"(所有)"行不能勾选，不选任何行就是所有
                if (value == CommonUtils.FILTER_ALL_VALUE)
                {
                    continue;
                }
                ComboxItem item = ComboxItem.parse(CommonUtils.getString(row.GetValue(data.displayField)), value);
                // Preset values that match no loaded row are dropped on OK, because only checked
                // rows are collected.
                lstItems.Items.Add(item, selectValueList.Contains(value));
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            List<string> values = new List<string>();
            List<string> texts = new List<string>();
            foreach (ComboxItem item in lstItems.CheckedItems)
            {
                // Values follow list order, not the order in which boxes were checked. Checking
                // nothing gives an empty list and an empty SelectText, which means all.
                values.Add(item.value.ToString());
                texts.Add(item.text);
            }
            selectValueList = values;
            SelectText = string.Join(",", texts);
            this.DialogResult = DialogResult.OK;
        }
    }
}
