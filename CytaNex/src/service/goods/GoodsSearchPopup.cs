/*
 * Attaches a drop-down goods search grid to a text box. Each text change fetches one page of goods
 * matching the text, plus any extra filter, and shows it in a PopupGrid placed under the box. The
 * grid is built lazily by the pl property, which restores a saved size from the local profile,
 * builds columns from the server's popup list config and hooks the click and resize handlers.
 * Arrow, Enter and Escape keys in the box drive the grid, and picking a row stores it in selectRow
 * and raises DataValueChanged. Moving the host form or main window, leaving the box or hiding the
 * form hides the grid, and disposing the box disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Controls.Popup;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Drawing;
using ValteZo.Print.Common;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Enums;

namespace CytaNex.service.goods
{
    public class GoodsSearchPopup
    {
        /// <summary>
        /// Default popup size, also used as the floor when a smaller saved size is read back.
        /// Resizing and the column menu toggles update it.
        /// </summary>
        private int plWidth = 425;
        private int plHeight = 173;
        private TextBox searchBox;
        private PopupGrid _pl;
        /// <summary>
        /// Zero-size button added to the host form. It is used only as a focus target, so the
        /// search box loses focus and its Leave handler hides the popup.
        /// </summary>
        private Button tempButton;
        protected ListConfig listConfig;
        /// <summary>
        /// Page state sent with every request. It is reset when the columns reload, and its pageNo
        /// is taken from each successful response.
        /// </summary>
        protected ValteZo.Vo.PageVo page = ValteZo.Vo.PageVo.init();
        protected ListData data;
        /// <summary>
        /// Copied into each request after the search text, so a "search" key placed here overrides
        /// the typed text.
        /// </summary>
        public Dictionary<string, object> filter = new Dictionary<string, object>();
        public Dictionary<string, object> selectRow;
        protected List<JObject> dataList;
        private bool ShowBrand = true;
        private bool ShowQty = true;
        public GoodsSearchPopup(TextBox searchBox)
        {
            this.searchBox = searchBox;
            // Form-level hooks need the box to be on a form already. When FindForm returns null
            // here, only the box's own events are hooked and tempButton stays null.
            if (searchBox.FindForm() != null)
            {
                searchBox.FindForm().VisibleChanged += GoodsSearch_VisibleChanged;
                searchBox.FindForm().LocationChanged += GoodsSearch_LocationChanged;
                // Mouse movement over the shared dock pane, or moving the main window, hides the
                // popup.
                CommonUtils.MdiDockPane.MouseMove += MdiDockPane_MouseMove;
                CommonUtils.MdiForm.LocationChanged += GoodsSearch_LocationChanged;
                tempButton = new Button() { Width = 0, Height = 0 };
                searchBox.FindForm().Controls.Add(tempButton);
            }
            searchBox.TextChanged += searchBox_TextChanged;
            searchBox.KeyDown += searchBox_KeyDown;
            searchBox.Leave += searchBox_Leave;
            searchBox.Disposed += searchBox_Disposed;

        }

        private ResponseVO<ListConfig> getListConfigData()
        {
            return HttpUtils.Url(Api.FormListConfig).SetQueryParam("type", PageComponentEnum.Goods.ToString()).SetQueryParam("listType", ListTypeEnum.PopupList.ToString()).getResp<ListConfig>();
        }

        public event EventHandler DataValueChanged;
        public event EventHandler BeforeDataValueChanged;

        private void InitialColumns()
        {
            // Rebuilds the columns from the server config, keeping only those with show set to
            // true. If the request fails, the grid is left with no columns, but the width is still
            // reapplied from plWidth.
            pl.ClearColumns();
            var resp = getListConfigData();
            if (resp.isSuccess() == true)
            {
                listConfig = resp.data;
                page = ValteZo.Vo.PageVo.init();
                listConfig.columns.FindAll(v => v.show == true).ForEach(par =>
                {
                    DataGridViewColumn col = new DataGridViewTextBoxColumn();
                    if (ColumnType.CheckBox.Equals(par.type))
                    {
                       col = new DataGridViewCheckBoxColumn()
                        {
                           TrueValue=true,
                           FalseValue=false
                        };
                    }
                    col.HeaderText = par.title;
                    col.DataPropertyName = par.field;
                    col.Name = par.field;
                    // A missing readOnly makes the column read-only, and a missing width gives 80
                    // pixels.
                    col.ReadOnly = !par.readOnly.HasValue ? true : par.readOnly.Value;
                    col.Width = !par.width.HasValue ? 80 : par.width.Value;
                    //数字格式
                    if (!string.IsNullOrEmpty(par.format))//格式优先级较高
                    {
                        col.DefaultCellStyle.Format = par.format;
                    }
                    else if (!string.IsNullOrEmpty(par.displayFormat))//数据格式
                    {
                        col.DefaultCellStyle.Format = DataFormat.GetFormat(par.displayFormat);
                    }
                    //单元格对齐方式
                    if (par.align == ColumnAlignEnum.Center)
                    {
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (par.align == ColumnAlignEnum.Right)
                    {
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    pl.dgv.Columns.Add(col);
                });
            }
            pl.Width = plWidth;
        }

        /// <summary>
        /// Raises BeforeDataValueChanged, then posts a Goods PopupList request with the current
        /// page, the typed text (only when non-empty) and the extra filter, and feeds the returned
        /// rows to the grid. Failures are shown as an error message, and the loading indicator is
        /// hidden on every path.
        /// </summary>
        public virtual async void loadData()
        {
            if (BeforeDataValueChanged != null)
            {
                BeforeDataValueChanged(null, null);
            }
            _pl.showLoading();
            var param = new ListParam();
            param.type = PageComponentEnum.Goods;
            param.page = page;
            param.listType = ListTypeEnum.PopupList;
            var searchStr = searchBox.Text;
            if (!string.IsNullOrEmpty(searchStr))
            {
                param.filter["search"] = searchStr;
            }
            foreach (var key in filter.Keys)
            {
                param.filter[key] = filter[key];
            }
            var url = Api.FormList;
            try
            {
                var listResponseVO = HttpUtils.Url(url).post<ListData>(param);
                if (listResponseVO.isSuccess())
                {
                    data = listResponseVO.data;
                    // The result is read as a JSON array and converted into one JObject per row.
                    JArray jsonArray = (JArray)data.data.result;
                    dataList = jsonArray.ToObject<List<JObject>>();
                    var warehouseId= CytaNex.service.system.UserVariableUtils.GetInstance().warehouseId;
                    // When the user variables hold a warehouse id, every row gets toWarehouseId
                    // and toWarehouseName, so a picked row already carries that warehouse.
                    if(!string.IsNullOrEmpty(warehouseId))
                    {
                        foreach (var item in dataList)
                        {
                            item["toWarehouseId"] = warehouseId;
                            item["toWarehouseName"] = CytaNex.service.system.UserVariableUtils.GetInstance().warehouseName;
                        }

                    }
                    // Passes goodsName and goodsId as the grid's two field names.
                    _pl.setDataSource(dataList, "goodsName","goodsId");
                    // Keeps the local page number in step with the server's currentPage.
                    page.pageNo = data.data.currentPage;
                }
                _pl.hideLoading();
            }
            catch (Exception e)
            {
                _pl.hideLoading();
                ValteZo.Common.CommonUtils.errorMessage(e.Message);
            }
            finally { _pl.hideLoading(); }
        }

        public void hidePopup()
        {
            // Does nothing if the grid was never built.
            if (_pl != null)
                _pl.Hide();
        }

        /// <summary>
        /// 处理工具栏事件
        /// </summary>
        /// <param name="tsb"></param>
        public void handleToolsStrip(ToolStrip tsb)
        {
            // Clicking the toolbar moves focus to tempButton, which makes the search box lose
            // focus and hide the popup through searchBox_Leave.
            tsb.Click += Tsb_Click;
        }

        private void Tsb_Click(object sender, EventArgs e)
        {
            tempButton.Focus();
        }

        private void MdiDockPane_MouseMove(object sender, MouseEventArgs e)
        {
            if (_pl != null)
                _pl.Hide();
        }

        private void GoodsSearch_LocationChanged(object sender, EventArgs e)
        {
            if (_pl != null)
                _pl.Hide();
        }

        private void searchBox_Disposed(object sender, EventArgs e)
        {
            // Disposing the box also disposes the grid, but only if the grid was ever built.
            if (_pl != null)
                pl.Dispose();
        }

        private void searchBox_Leave(object sender, EventArgs e)
        {
            if (_pl != null)
                pl.Hide();
        }

        private void searchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed before the first text change pass through untouched because no grid
            // exists yet.
            if (_pl == null) return;
            // KeyData matches only a bare Enter, so Shift+Enter skips this branch, while Escape,
            // Up and Down use KeyCode and match with any modifier. Enter on a visible grid commits
            // its current row; on a hidden grid the key is marked handled.
            if (e.KeyData.Equals(Keys.Enter))
            {
                if (_pl != null && pl.Visible)
                {
                    pl.SetCurrentValue();
                    searchBox.Focus();
                }
                else
                {
                    e.Handled = true;
                    searchBox.Focus();
                }

            }
            else if (e.KeyCode.Equals(Keys.Escape))
            {
                pl.Hide();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                pl.MoveDown();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                pl.MoveUp();
                e.Handled = true;
            }
        }

        private void GoodsSearch_VisibleChanged(object sender, EventArgs e)
        {
            // When the host form becomes hidden and the grid exists, the current size is saved
            // under the two profile keys that the next grid reads back, and then the grid is
            // hidden.
            if (searchBox.FindForm() != null && searchBox.FindForm().Visible == false && _pl != null)
            {
                LocalProfileData.own().Profile["GoodsSearchForm_width"] = plWidth;
                LocalProfileData.own().Profile["GoodsSearchForm_height"] = plHeight;
                LocalProfileData.own().save();
                pl.Hide();
            }
        }

        private PopupGrid pl
        {
            get
            {
                if (_pl == null)
                {
                    _pl = new PopupGrid();
                    if (LocalProfileData.own().Profile.ContainsKey("GoodsSearchForm_width"))
                    {
                        // A saved width below 425 is raised to 425; for example, 300 becomes 425
                        // and 500 stays 500. The saved height is floored at 173 in the same way.
                        plWidth = int.Parse(LocalProfileData.own().Profile["GoodsSearchForm_width"].ToString());
                        if (plWidth < 425)
                        {
                            plWidth = 425;
                        }
                    }
                    if (LocalProfileData.own().Profile.ContainsKey("GoodsSearchForm_height"))
                    {
                        plHeight = int.Parse(LocalProfileData.own().Profile["GoodsSearchForm_height"].ToString());
                        if (plHeight < 173)
                        {
                            plHeight = 173;
                        }
                    }
                    // _pl is already assigned, so the pl reads inside InitialColumns return this
                    // instance instead of building another, and the restored width is applied.
                    InitialColumns();
                    var mnu = new ContextMenuStrip();
                    var showBrand = new ToolStripMenuItem("显示产地");
                    showBrand.Checked = ShowBrand;
                    showBrand.Click += mnuShowBrand_Click;
                    mnu.Items.Add(showBrand);

                    var showQty = new ToolStripMenuItem("显示当前库存");
                    showQty.Click += mnuShowQty_Click;
                    showQty.Checked = ShowQty;
                    mnu.Items.Add(showQty);

                    _pl.ItemClick += pl_ItemClick;
                    _pl.Resize += _pl_Resize;
                }

                return _pl;
            }
        }

        /// <summary>
        /// Flips ShowQty and rebuilds the columns, which resets the width to plWidth. The grid is
        /// then widened by 62 when the option turns on or narrowed by 62 when it turns off, so the
        /// default 425 becomes 363.
        /// </summary>
        private void mnuShowQty_Click(object sender, EventArgs e)
        {
            ShowQty = !ShowQty;
            (sender as ToolStripMenuItem).Checked = ShowQty;
            InitialColumns();
            if (ShowQty)
            {
                plWidth = plWidth + 62;
            }
            else
            {
                plWidth = plWidth - 62;
            }
            _pl.Width = plWidth;
        }

        /// <summary>
        /// Works like the quantity toggle, but with a step of 61, so the default 425 becomes 364
        /// when turned off.
        /// </summary>
        private void mnuShowBrand_Click(object sender, EventArgs e)
        {
            ShowBrand = !ShowBrand;
            (sender as ToolStripMenuItem).Checked = ShowBrand;
            InitialColumns();
            if (ShowBrand)
            {
                plWidth = plWidth + 61;
            }
            else
            {
                plWidth = plWidth - 61;
            }
            _pl.Width = plWidth;

        }

        private void _pl_Resize(object sender, EventArgs e)
        {
            // Keeps the stored size in step with user resizing, so the next show and the saved
            // profile use it.
            plWidth = _pl.Width;
            plHeight = _pl.Height;
        }


        private void pl_ItemClick(object sender, ListPopupEventArgs e)
        {

            // Clearing the text raises searchBox_TextChanged, which reloads the list with an empty
            // search and reopens the grid.
            selectRow = e.SelectedRow;         
            searchBox.Text = "";         
            if (DataValueChanged != null)
            {
                // Subscribers receive this popup as sender and read the chosen row from selectRow.
                DataValueChanged(this, null);
            }
            searchBox.Focus();
           
        }

        private void searchBox_TextChanged(object sender, EventArgs e)
        {
            if (_pl == null)//主动访问属性，创建对象
            {
                // Reading the property only forces the grid to be built; the local variable is
                // discarded.
                var p = pl;
            }
            loadData();
            // Converts the box's lower-left corner from its parent's coordinates to screen
            // coordinates, so the grid opens just below the box.
            Point p1 = searchBox.Parent.PointToScreen(
                new Point(searchBox.Left, searchBox.Bottom));
            // Only a hidden grid is shown and sized; one that is already visible keeps its place
            // and size.
            if (pl.Visible == false)
            {
                pl.Show(p1.X, p1.Y);

                pl.Width = plWidth;
                // A stored height of 0 leaves the grid at its own height.
                if (plHeight != 0)
                    pl.Height = plHeight;
                pl.Focus();
            }
            pl.DataChanged();
            //将正确的值放在属性选择位置
            searchBox.SelectionStart = searchBox.TextLength;
            searchBox.Focus();
        }
    }
}
