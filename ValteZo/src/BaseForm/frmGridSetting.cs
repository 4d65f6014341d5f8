/*
 * Loads a page's column profile from the server and shows one grid row for each column, with its
 * show flag, title, field and width. The user can reorder the rows with the up and down buttons.
 * Each row's Tag holds its Column object, so readGrid writes the edited flag and width back into
 * those objects in row order. OK posts that list to the save endpoint and, for list columns,
 * copies the widths into the local per-user profile before closing. Reset deletes the server
 * profile and the local widths, then reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Column chooser of a list or of a bill's detail grid: which columns show, their width and
    /// their order. The profile is saved per user on the server; on OK _data holds the columns in
    /// their new order and the caller rebuilds its grid.
    /// </summary>
    public partial class frmGridSetting : Form
    {
        private PageComponentEnum page;
        private ColumnProfileType profileType;
        private ListTypeEnum listType;

        /// <summary>
        /// Null until a load succeeds, and btOK_Click does nothing while it is null. After a
        /// successful save it becomes the list read back from the grid, which holds the same Column
        /// objects in grid order.
        /// </summary>
        public List<Column> _data;

        public frmGridSetting(PageComponentEnum page, ColumnProfileType profileType, ListTypeEnum listType)
        {
            InitializeComponent();
            this.page = page;
            this.profileType = profileType;
            this.listType = listType;
        }

        /// <summary>
        /// List columns and edit (detail) columns are kept under separate endpoints.
        /// </summary>
        private bool isListColumn()
        {
            return profileType == ColumnProfileType.ListColumn;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loadColumns();
        }

        private void loadColumns()
        {
            try
            {
                var resp = HttpUtils.Url(isListColumn() ? Api.FormListProfileColumns : Api.FormEditProfileColumns)
                    .SetQueryParam("type", page)
                    .SetQueryParam("listType", listType)
                    .getResp<List<Column>>();
                // On a failed response _data and the grid keep what they held, so a failed reload
                // after Reset leaves the earlier rows showing.
                if (resp.isSuccess())
                {
                    _data = resp.data;
                    fillGrid();
                }
                else
                {
                    CommonUtils.alertMessage(resp.message);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void fillGrid()
        {
            dgv.Rows.Clear();
            foreach (var col in _data)
            {
                // Values go into the grid's columns in order. A missing width shows as 80, the
                // same fallback readGrid uses. The Column is kept in Tag so readGrid can update it
                // in place.
                int i = dgv.Rows.Add(col.show.GetValueOrDefault(), col.title, col.field, col.width == null ? 80 : col.width.Value);
                dgv.Rows[i].Tag = col;
            }
        }

        /// <summary>
        /// Reads the rows back into the columns, in the order shown.
        /// </summary>
        private List<Column> readGrid()
        {
            // Commits a cell still being edited, so a checkbox or width the user just changed is
            // read.
            dgv.EndEdit();
            var list = new List<Column>();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                var col = row.Tag as Column;
                // These assignments change the Column objects shared with _data, so the change
                // happens before the save is attempted.
                col.show = CommonUtils.cBool(row.Cells[colShow.Index].Value);
                int width = CommonUtils.cInt(row.Cells[colWidth.Index].Value);
                // A width of 0 or less becomes 80, so every width sent to the server is positive;
                // 0 gives 80, 150 stays 150.
                col.width = width > 0 ? width : 80;
                list.Add(col);
            }
            return list;
        }

        private void moveRow(int step)
        {
            if (dgv.CurrentRow == null) return;
            int index = dgv.CurrentRow.Index;
            int to = index + step;
            // Moving the first row up or the last row down does nothing. With 5 rows, index 4 and
            // step 1 give 5, which equals Count, so the method returns.
            if (to < 0 || to >= dgv.Rows.Count) return;
            // Commits any pending edit before the row is detached and inserted again.
            dgv.EndEdit();
            var row = dgv.Rows[index];
            dgv.Rows.RemoveAt(index);
            dgv.Rows.Insert(to, row);
            // Selecting the moved row lets repeated clicks keep moving the same row.
            dgv.CurrentCell = dgv.Rows[to].Cells[colTitle.Index];
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            moveRow(-1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            moveRow(1);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (_data == null) return;
            var columns = readGrid();
            try
            {
                var resp = HttpUtils.Url(isListColumn() ? Api.FormListSaveColumnsProfile : Api.FormEditSaveColumnsProfile)
                    .SetQueryParam("type", page)
                    .SetQueryParam("listType", listType)
                    .post<object>(columns);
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
            // _data and the local widths are updated, and the dialog closed, only after the server
            // accepts the profile; on any failure the form stays open.
            _data = columns;
            if (isListColumn())
            {
                saveLocalWidth(columns);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The list applies the widths kept locally per user over the server's, so those are
        /// brought in line with the widths set here.
        /// </summary>
        private void saveLocalWidth(List<Column> columns)
        {
            // Any failure here is swallowed, so the dialog still closes with OK once the server
            // save has succeeded.
            try
            {
                var userProfile = GridUserProfile.own();
                // Joins the two enum names with a hyphen; btReset_Click removes the entry under
                // this same key.
                var key = page.ToString() + "-" + listType.ToString();
                if (!userProfile.users.ContainsKey(SysGlobal.User.userId))
                {
                    userProfile.users.Add(SysGlobal.User.userId, new FormGridProfile());
                }
                var formProfile = userProfile.users[SysGlobal.User.userId];
                if (!formProfile.ListColumn.ContainsKey(key))
                {
                    formProfile.ListColumn.Add(key, new GridColumn());
                }
                var gridColumn = formProfile.ListColumn[key];
                // Each field's width overwrites any stored value. Width is never null here,
                // because readGrid sets it for every column.
                columns.ForEach(col => gridColumn.columns[col.field] = col.width.Value);
                userProfile.save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops the user's profile, so the page's own columns come back.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {
            if (!CommonUtils.confirmMessage("确认恢复默认的列设置吗？")) return;
            try
            {
                var resp = HttpUtils.Url(isListColumn() ? Api.FormDeleteListColumnsProfile : Api.FormDeleteEditColumnsProfile)
                    .SetQueryParam("type", page)
                    .SetQueryParam("listType", listType)
                    .post<object>();
                if (!resp.isSuccess())
                {
                    CommonUtils.alertMessage(resp.message);
                    return;
                }
                // Only list profiles have local widths to drop. The local entry is removed only
                // after the server delete has succeeded.
                if (isListColumn())
                {
                    var userProfile = GridUserProfile.own();
                    if (userProfile.users.ContainsKey(SysGlobal.User.userId))
                    {
                        userProfile.users[SysGlobal.User.userId].ListColumn.Remove(page.ToString() + "-" + listType.ToString());
                        userProfile.save();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
                return;
            }
            // Reached only after a successful delete. It refetches the columns and refills the
            // grid without closing the dialog.
            loadColumns();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
