/*
 * Implements a report layout designer and its printer in one class. The layout is a list of Rows,
 * each holding one Cell per ColumnStyle. It is drawn into a PictureBox with index and row-type
 * header strips, and mouse handlers there drive selection, header resizing and in-place text
 * editing. The layout is saved to and loaded from XML through IXmlAction, and Load also attaches
 * the IBestReportAction host that supplies the detail data. Printing builds a PrintDocument.
 * QueryPageSettings rebuilds Pages (inclusive data-row ranges) from FullPrint, DetailRows and
 * AutoDetailRowHeight, and each PrintPage call draws the page at currentPage through PrintData and
 * then advances it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using ValteZo.Common;
using Microsoft.Win32;
using System.Globalization;

namespace ValteZo.Print.VelraRen
{
	/// <summary>
	/// Cell Bounds are grid-relative, with 0,0 at the top-left of the first cell. The PictureBox
	/// shows them shifted by HeadWidth and HeadHeight, and mouse coordinates arrive in PictureBox
	/// space, so hit tests add the header sizes back in.
	/// </summary>
	public class Grid : IXmlAction
	{
		#region 事件
		/// <summary>
		/// 绘制单元格值事件
		/// </summary>
		public event System.EventHandler SelectCellsChanged;
		/// <summary>
		/// Raised from container_MouseUp only when the release point lies on a header cell and the
		/// press did not start a resize. In every other left release SelectCellsChanged is raised
		/// instead.
		/// </summary>
		public event System.EventHandler SelectHeadsChanged;
		/// <summary>
		/// Raised while printing, before each non-merged cell that has a non-empty ID is drawn. A
		/// non-wrapping cell gets it twice per pass, once before Print and once before
		/// PrintNoWrapText. A handler that sets Cancel skips only that one draw call.
		/// </summary>
		public event GridDrawCellValueHandle DrawCellValue;
		#endregion

		#region 成员变量
		/// <summary>
		/// The design surface, exposed as Designner. Its size follows the Width and Height setters,
		/// which add the header sizes plus one pixel.
		/// </summary>
		private PictureBox container;
		/// <summary>
		/// The single in-place editor shared by all cells. Its Tag holds the cell being edited, or
		/// null when typing must not be written anywhere.
		/// </summary>
		private TextBox EditBox;
		/// <summary>
		/// Created once from the PictureBox and reused to measure FieldCell content when rows get
		/// an automatic height.
		/// </summary>
		private Graphics tmpGraphics;
		/// <summary>
		/// Null until Load is called. Printing, paging and getTotal all read the detail data
		/// through it, so Load must come first.
		/// </summary>
		private IBestReportAction ibr;
		
		/// <summary>
		/// Press state shared by the three mouse handlers. x and y start as the press point, and
		/// during a resize they move to the last mouse position.
		/// </summary>
		private bool isMouseDown;
		private int x;
		private int y;
		/// <summary>
		/// Header under the press point, kept only when the press started a resize. Otherwise it is
		/// null, which sends MouseMove to the selection branches.
		/// </summary>
		private HeadCell moveHead;
		/// <summary>
		/// Header under the last left release. It stays null after a resize, so the cell-selection
		/// event fires then.
		/// </summary>
		private HeadCell currentHead;
		private HeadCell[] _SelectHeads;
		/// <summary>
		/// True from a press on a resize spot until the next left release. While it is set, the
		/// pushed drawing of selected headers is suppressed.
		/// </summary>
		private bool isResize;
		private Image _Image;
		#endregion

		#region 公开成员变量
        /// <summary>
        /// Set on every left release from the release point. It is null when the release falls
        /// outside the cells.
        /// </summary>
        public Cell currentCell;
		/// <summary>
		/// Row order is the vertical order. AddRow and AddColumn keep each row's Cells list at one
		/// cell per ColumnStyle, indexed by column.
		/// </summary>
		public System.Collections.Generic.List<Row> Rows = new System.Collections.Generic.List<Row>();
		public System.Collections.Generic.List<ColumnStyle> ColumnStyles = new System.Collections.Generic.List<ColumnStyle>();
		/// <summary>
		/// Horizontal offset of the cell area. The outer 20 pixels hold the row index strip, and
		/// PainReportType writes row-type labels in the space from 20 to HeadWidth.
		/// </summary>
		public int HeadWidth = 60;
		/// <summary>
		/// Vertical offset of the cell area. The top 20 pixels hold the column index strip.
		/// </summary>
		public int HeadHeight = 60;
		/// <summary>
		/// Each PageInfo is an inclusive range of detail data-row indexes. Every CalculatePages
		/// variant replaces the list, and currentPage indexes it from 1.
		/// </summary>
		public System.Collections.Generic.List<PageInfo> Pages = new System.Collections.Generic.List<PageInfo>();
		#endregion

		#region 私有的成员变量
		/// <summary>
		/// Corner cells of the last setPoint call, which callers pass as minimum and maximum
		/// coordinates. Combin and CancelCombin act on them.
		/// </summary>
		private Cell cell1;
		private Cell cell2;
		/// <summary>
		/// The cells chosen by the last setPoint or setCurrentCell call, exposed as SelectCells.
		/// </summary>
		private Cell[] _SelectCells;
		private int _Width;
		private int _Height;
		private bool _GridLines = true;
		private bool _FullPrint;
		private string _ReportID;
		/// <summary>
		/// Controls how the detail rows are printed. -1 means height-based paging, 1 means one data
		/// record per page through PrintData1, and any other value means that many detail slots per
		/// page, padded with blank rows.
		/// </summary>
		private int _DetailRows = -1;
		/// <summary>
		/// Margins are kept in millimetres. They are converted to display units only when a
		/// PrintDocument is built.
		/// </summary>
		private int _LeftMargin = 31;
		private int _TopMargin = 25;
		private int _BottomMargin = 30;
		private bool _Landscape;
		/// <summary>
		/// Number of equal slices a physical page is split into. Each slice prints the same page
		/// content again, one below the other.
		/// </summary>
		private int _PageParts = 1;
		private PaperType _PaperType = PaperType.A4;
		/// <summary>
		/// Paper size in millimetres, portrait orientation. Landscape swaps the two only where the
		/// outline is drawn and where pages are calculated.
		/// </summary>
		private int _PaperHeight = 297;
		private int _PaperWidth = 210;
		private int _MinDetailRowHeight = 20;
		private bool _AutoDetailRowHeight;
		/// <summary>
		/// A 1-based page counter. BeginPrint resets it, PrintPage advances it, and getTotal and
		/// the PrintData methods read it to pick the current PageInfo.
		/// </summary>
		private int currentPage = 1;
        [System.ComponentModel.Browsable(false)]
        public int CurrentPage
        {
        	get
        	{
				return currentPage;
			}
        }
        
        /// <summary>
        /// Set in QueryPageSettings from the paper size in display units, already swapped for
        /// landscape. The height is divided by PageParts, so it holds the height of one slice.
        /// </summary>
        private int tmp_page_height;
		private int tmp_page_width;
		/// <summary>
		/// Text printed vertically to the right of the table. When it is empty, no label is drawn.
		/// </summary>
		private string _right_bill_info = "";
		/// <summary>
		/// -1 centres the label within one slice. Any other value is used as its Y coordinate.
		/// </summary>
		private int _right_bill_info_y = -1;
		private string _right_bill_FontName = "宋体";
		private FontStyle _right_bill_FontStyle = FontStyle.Regular;
		private float _right_bill_FontSize = 9;
		#endregion

		public Grid()
		{
			// The editor box is placed inside the PictureBox, so its Bounds use PictureBox
			// coordinates.
			this.container = new PictureBox();
			this.EditBox = new TextBox();
			this.EditBox.Multiline = true;
			this.EditBox.Visible = false;
			this.EditBox.BorderStyle = BorderStyle.None;
			// Exceptions from setting the IME mode are ignored, so construction continues.
			try
			{
				this.EditBox.ImeMode = ImeMode.OnHalf;
			}
			catch
			{
			}
			this.container.Controls.Add(this.EditBox);
			this.container.MouseDown += new MouseEventHandler(container_MouseDown);
			this.container.MouseMove += new MouseEventHandler(container_MouseMove);
			this.container.MouseUp += new MouseEventHandler(container_MouseUp);
			this.container.Paint += new PaintEventHandler(container_Paint);
			this.container.DoubleClick += new EventHandler(container_DoubleClick);
			this.container.Click += new EventHandler(container_Click);
			this.EditBox.TextChanged += new EventHandler(EditBox_TextChanged);
			this.EditBox.KeyPress += new KeyPressEventHandler(EditBox_KeyPress);
			// This off-screen graphics object is used to measure content for automatic row
			// heights.
			this.tmpGraphics = this.container.CreateGraphics();
			// Refresh only invalidates the surface. Painting happens later, after the first row
			// and column exist.
			this.Refresh();
			// Adding the column before any row creates no cells. The row then adds one cell per
			// column, giving a 1x1 grid.
			this.AddColumn();
			this.AddRow();
		}

		#region 属性
		[System.ComponentModel.Browsable(false)]
		public IBestReportAction BestReportAction
		{
			get{ return ibr;}
		}
		public void Load(IBestReportAction ibr)
		{
			// The host is stored before the layout is replaced. A null or childless ReportNode
			// leaves the grid with no rows or columns, unlike CreateNew.
			this.ibr = ibr;
			this.SetByXmlNode(ibr.ReportNode);
		}
		public void CreateNew()
		{
			// Any existing layout, spans and cell contents are discarded.
			this.Rows.Clear();
			this.ColumnStyles.Clear();
			
			// The order here is reversed from the constructor, but the result is still one row by
			// one column.
			this.AddRow();
			
			
			this.AddColumn();
			// The only cell becomes current and selected, so selection-based commands have a
			// target straight away.
			this.currentCell = this.Rows[0].Cells[0];
			this.currentCell.Selected = true;
			this.Refresh();
		}
		#endregion
		#region 绘图区
		[System.ComponentModel.Browsable(false)]
		public System.Windows.Forms.PictureBox Designner {
			get { return container; }
		}

		/// <summary>
		/// Enter only hides the editor. Marking the key handled keeps the multiline box from
		/// inserting a line break, and the text typed so far is already in the cell.
		/// </summary>
		private void EditBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			//回车结束编辑
			if(e.KeyChar == '\r'){
				this.EditBox.Visible = false;
				e.Handled = true;
			}
		}
		/// <summary>
		/// Any single click on the surface ends editing. Clearing Tag first stops further text
		/// changes from reaching the cell.
		/// </summary>
		private void container_Click(object sender, EventArgs e)
		{
			this.EditBox.Tag = null;
			this.EditBox.Visible = false;
		}
		/// <summary>
		/// Text is copied to the cell on every change, so there is no separate commit or cancel
		/// step.
		/// </summary>
		private void EditBox_TextChanged(object sender, EventArgs e)
		{
			if(this.EditBox.Tag != null){
				(this.EditBox.Tag as Cell).Text = this.EditBox.Text;
			}
		}
		/// <summary>
		/// DoubleClick carries no coordinates, so the press point stored by MouseDown is used.
		/// getCell returns the merging cell for a covered cell, so editing a merged area edits its
		/// top-left cell.
		/// </summary>
		private void container_DoubleClick(object sender, EventArgs e)
		{
			Cell cell = this.getCell(this.x , this.y);
			if(cell != null){
				if(cell.ReadOnly){
					return;
				}
				Rectangle rect = cell.Bounds;
				rect.Inflate(-1 , -1);
				// Tag is cleared before Text is set. Otherwise TextChanged would write this cell's
				// text into the cell that was edited before.
				this.EditBox.Tag = null;
				this.EditBox.Text = cell.Text;
				// The editor is always centre-aligned, whatever alignment the cell itself uses.
				this.EditBox.TextAlign = HorizontalAlignment.Center;
				// Cell bounds are grid-relative, so the header sizes are added. Inflate(-1) and +1
				// keep the box inside the cell border.
				this.EditBox.Bounds = new Rectangle(rect.X + this.HeadWidth + 1 , rect.Y + this.HeadHeight + 1 , rect.Width , rect.Height);
				this.EditBox.Visible = true;
				// Tag is set only after the text is loaded, so later typing is written back to
				// this cell.
				this.EditBox.Tag = cell;
				if(!string.IsNullOrEmpty(cell.Text)){
					// The caret is placed after the existing text, so typing appends to it.
					this.EditBox.SelectionStart = cell.Text.Length;
				}
				this.EditBox.Focus();
				return;
			}
			// A double click outside any cell closes an open editor and detaches it.
			this.EditBox.Tag = null;
			this.EditBox.Visible = false;
		}
		private void container_Paint(object sender, PaintEventArgs e)
		{
			this.Pain(e.Graphics);
		}
		/// <summary>
		/// Invalidate only marks the surface dirty, so several calls in a row lead to one repaint.
		/// </summary>
		public void Refresh()
		{
			this.container.Invalidate();
		}
		/// <summary>
		/// Coordinates are PictureBox coordinates. The selection and press state are left unchanged
		/// by a right click.
		/// </summary>
		private void HandRightMouseClick(int x , int y)
		{
			Cell cell = this.getCell(x , y);
			if(cell != null){
				cell.OnMouseRightClick(x , y);
			}
		}
		#endregion

		#region 选择区
		[System.ComponentModel.Browsable(false)]
		public HeadCell[] SelectHeads {
			get { return _SelectHeads; }
		}
		private void container_MouseDown(object sender, MouseEventArgs e)
		{
			// A right press returns before the press state is set, so a following MouseMove does
			// not start a drag.
			if(e.Button == MouseButtons.Right){
				this.HandRightMouseClick(e.X , e.Y);
				return;
			}
			this.x = e.X;
			this.y = e.Y;
			this.isMouseDown = true;
			this.isResize = false;
			// The first 20 pixels on each side are the header strips. A press there either starts
			// a resize or a header selection.
			if(e.X <= 20 || e.Y <= 20){
				//在表头上按下，判断是否调整大小
				if(this.getCursor(e.X , e.Y) != Cursors.Default){
					this.moveHead = this.getHeadCell(e.X , e.Y);
					this.isResize = true;
					return;
				}
				this.moveHead = null;
				return;
			}
			// A press over the cells clears moveHead, so MouseMove takes the cell-selection
			// branch.
			this.moveHead = null;
		}
		private void container_MouseMove(object sender, MouseEventArgs e)
		{
			// With no button held, only the cursor is updated. The resize branch later depends on
			// that cursor, because it checks container.Cursor to choose between column width and
			// row height.
			if(this.isMouseDown){
				if(this.moveHead != null){
					//调整行高或列宽
					if(this.container.Cursor == Cursors.VSplit){
						// The delta since the last move event is applied, then the anchor is
						// moved. This makes resizing incremental instead of cumulative.
						this.moveHead.setSize(e.X - this.x , 0);
						this.x = e.X;
						this.y = e.Y;
						this.Refresh();
						return;
					}
					if(this.container.Cursor == Cursors.HSplit){
						this.moveHead.setSize(0 , e.Y - this.y);
						this.x = e.X;
						this.y = e.Y;
						this.Refresh();
						return;
					}
				}else if(this.x <= 20 || this.y <= 20){
					//选择表头
					HeadCell head = this.getHeadCell(this.x , this.y);
					if(head != null){
						if(head.Type.Equals(HeadCell.HeadType.Column)){
							this._SelectHeads = this.getColumnHeads(Math.Min(this.x , e.X) , Math.Max(this.x , e.X)).ToArray();
						}else{
							this._SelectHeads = this.getRowHeaders(Math.Min(this.y , e.Y) , Math.Max(this.y , e.Y)).ToArray();
						}
						this.Refresh();
						return;
					}
				}else{
					//选择单元格
					this.ClearSelection();
					this.setPoint(Math.Min(this.x , e.X) , Math.Min(this.y , e.Y) ,
					              Math.Max(this.x , e.X) , Math.Max(this.y , e.Y));
					this.Refresh();
					return;
				}
			}else{
				this.container.Cursor = this.getCursor(e.X , e.Y);
			}
		}
		private void container_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right){
				return;
			}
			// Header selection is cleared on every left release. It is rebuilt only for a header
			// drag that was not a resize.
			this._SelectHeads = null;
			if(this.isMouseDown){
				// The head is looked up at the press point, matching MouseMove. This repeats the
				// last drag selection with the exact release coordinates.
				HeadCell head = this.getHeadCell(this.x , this.y);
				if(head != null && !this.isResize){
					if(head.Type.Equals(HeadCell.HeadType.Column)){
						this._SelectHeads = this.getColumnHeads(Math.Min(this.x , e.X) , Math.Max(this.x , e.X)).ToArray();
					}else{
						this._SelectHeads = this.getRowHeaders(Math.Min(this.y , e.Y) , Math.Max(this.y , e.Y)).ToArray();
					}
				}else{
					// A plain click without a drag still goes through setPoint, which selects the
					// single cell under the point.
					this.ClearSelection();
					this.setPoint(Math.Min(this.x , e.X) , Math.Min(this.y , e.Y) ,
					              Math.Max(this.x , e.X) , Math.Max(this.y , e.Y));
					this.Refresh();
				}
			}
			this.isMouseDown = false;
			// The current cell is taken from the release point, not the press point.
			this.currentCell = this.getCell(e.X , e.Y);
			// After a resize the header is not treated as selected. That makes the cell-selection
			// event fire on release.
			if(this.isResize){
				this.currentHead = null;
			}else{
				this.currentHead = this.getHeadCell(e.X , e.Y);
			}
			this.isResize = false;
			// Only one of the two change events is raised: heads when the release was on a header,
			// cells otherwise.
			if(this.currentHead != null){
				if(this.SelectHeadsChanged != null){
					this.SelectHeadsChanged(this , null);
				}
			}else if(this.SelectCellsChanged != null){
				this.SelectCellsChanged(this , null);
			}
			this.Refresh();
		}
		#endregion
		#region 区域选择图片
		/// <summary>
		/// Saved and loaded with the report through the NodeAttrib mapping. It is used only as a
		/// background when painting the designer.
		/// </summary>
		[NodeAttrib("Image" , null)]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Image Image {
			get { return _Image; }
			set { _Image = value; }
		}
		#endregion

		#region 绘制与选择
		/// <summary>
		/// Paints the full designer. The order is background, image, headers, row-type labels and
		/// cells, and each row's non-wrapping text is drawn after all of that row's cells so a
		/// neighbour's background does not cover text that overflows its cell.
		/// </summary>
		public void Pain(Graphics g)
		{
			g.Clear(Color.White);
			if(this._GridLines){
				// The grey fill covers the headers and cells together. The cells then paint over
				// it, so the grey shows only in gaps.
				g.FillRectangle(SystemBrushes.Control , new Rectangle(0 , 0 , this.HeadWidth + this.Width + 1 , this.HeadHeight + this.Height + 1));
			}
			if(this._Image != null){
				// The background image is drawn at paper size, offset by 40 pixels.
				g.DrawImage(this._Image , new Rectangle(40 , 40 , MillimeterToPixel(this._PaperWidth) , MillimeterToPixel(this._PaperHeight)));
			}
			this.PainHeadBorder(g);
			this.PainReportType(g);
			foreach (Row row in this.Rows) {
				foreach (Cell cell in row.Cells) {
					// Merged-away cells are skipped. Their area is drawn by the merging cell.
					if(!cell.IsMerge){
						cell.Pain(g);
					}
				}
				//再绘制非换行的格子上的文字
				foreach (Cell cell in row.Cells) {
					if(!cell.IsMerge && !cell.Wrap){
						cell.PainNoWrapText(g);
					}
				}
			}
			//绘制纸张边界
			int paperRight = MillimeterToPixel(this._PaperWidth);
			int paperBottom = MillimeterToPixel(this._PaperHeight);
			// In landscape the paper outline swaps width and height.
			if(this._Landscape){
				paperRight = MillimeterToPixel(this._PaperHeight);
				paperBottom = MillimeterToPixel(this._PaperWidth);
			}
			g.DrawLine(Pens.Red , paperRight , 20 , paperRight , paperBottom);
			g.DrawLine(Pens.Red , 20 , paperBottom , paperRight , paperBottom);
		}
		/// <summary>
		/// Header cells are rebuilt from the current widths and heights on every paint. Any
		/// exception while drawing them is swallowed, so a failed header draw does not stop the
		/// cells from being painted.
		/// </summary>
		private void PainHeadBorder(Graphics g)
		{
			try
			{
				g.FillRectangle(Brushes.White , new Rectangle(0 , 0 , this.Width + this.HeadWidth , this.HeadHeight));
				g.FillRectangle(Brushes.White , new Rectangle(0 , 0 , this.HeadWidth , this.Height + this.HeadHeight));
				foreach (HeadCell head in this.HeadCells) {
					g.FillRectangle(Brushes.White , head.Bounds);
					ControlPaint.DrawButton(g , head.Bounds , ButtonState.Normal);
					using(Font fnt = new Font("宋体" , 9f , FontStyle.Regular))
					{
						using(StringFormat sf = new StringFormat())
						{
							sf.Alignment = StringAlignment.Center;
							sf.LineAlignment = StringAlignment.Center;
							g.DrawString(head.Text , fnt , Brushes.Black , head.Bounds , sf);
						}
					}
				}
				//选中的表头
				if(this._SelectHeads != null && this._SelectHeads.Length != 0 && !this.isResize){
					foreach (HeadCell head in this._SelectHeads) {
						ControlPaint.DrawButton(g , head.Bounds , ButtonState.Pushed);
						using(Font fnt = new Font("宋体" , 9f , FontStyle.Regular))
						{
							using(StringFormat sf = new StringFormat())
							{
								sf.Alignment = StringAlignment.Center;
								sf.LineAlignment = StringAlignment.Center;
								g.DrawString(head.Text , fnt , Brushes.Black , head.Bounds , sf);
							}
						}
					}
				}
				// The top-left corner is drawn last, so it covers the ends of both header strips.
				g.FillRectangle(Brushes.White , new Rectangle(0 , 0 , this.HeadWidth , this.HeadHeight));
				ControlPaint.DrawButton(g , new Rectangle(0 , 20 , 20 , this.HeadHeight - 20) , ButtonState.Normal);
				ControlPaint.DrawButton(g , new Rectangle(20 , 0 , this.HeadWidth - 20 , 20) , ButtonState.Normal);
				ControlPaint.DrawButton(g , new Rectangle(0 , 0 , 20 , 20) , ButtonState.Normal);
				g.DrawLine(SystemPens.Control , 25 , this.HeadHeight , this.HeadWidth - 5 , this.HeadHeight);
				g.DrawLine(SystemPens.Control , this.HeadWidth , 25 , this.HeadWidth , this.HeadHeight - 5);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Draws a label for each run of rows that share a RowType in the band between the index
		/// strip and the cells. The label text comes from the first row head of that run.
		/// </summary>
		private void PainReportType(Graphics g)
		{
			System.Collections.Generic.List<Point> rowBounds = new System.Collections.Generic.List<Point>();
			RowType lastRowType = RowType.Unknow;
			int fromRow = 0;
			// This collects runs of consecutive rows with the same RowType as (first, last) index
			// pairs. Example: types A,A,B give (0,-1), (0,1), (2,2). The first pair is a
			// placeholder and is filtered out by the -1 check below.
			for (int i = 0; i < this.Rows.Count; i++) {
				if(!this.Rows[i].RowType.Equals(lastRowType)){
					rowBounds.Add(new Point(fromRow ,i-1));
					lastRowType = this.Rows[i].RowType;
					fromRow = i;
				}
			}
			rowBounds.Add(new Point(fromRow,this.Rows.Count - 1));
			// Heads are listed in row order, so run indexes map straight to heads.
			System.Collections.Generic.List<HeadCell> heads = this.getRowHeaders();
			foreach (Point p in rowBounds) {
				if(p.X != -1 && p.Y != -1){
					HeadCell firstHead = heads[p.X];
					HeadCell lastHead = heads[p.Y];
					int top = firstHead.Bounds.Y;
					int bottom = lastHead.Bounds.Y + lastHead.Bounds.Height;
					if(this._GridLines){
						// The vertical guide at x 40 is drawn only when grid lines are shown.
						g.DrawLine(Pens.WhiteSmoke , 40 , firstHead.Bounds.Y , 40 , lastHead.Bounds.Y + lastHead.Bounds.Height);
					}
					Rectangle rect = new Rectangle(20 , top , this.HeadWidth - 20 , bottom - top);
					// An 18-pixel white band is cleared at the vertical centre of the run, so the
					// label is readable over the guide line.
					g.FillRectangle(Brushes.White , rect.X , rect.Y + rect.Height / 2 - 8 , rect.Width , 18);
					using(Font fnt = new Font("宋体" , 9f , FontStyle.Regular))
					{
						using(StringFormat sf = new StringFormat())
						{
							sf.LineAlignment = StringAlignment.Center;
							sf.Alignment = StringAlignment.Center;
							g.DrawString(firstHead.ToString() , fnt , SystemBrushes.ControlDark , rect , sf);
						}
					}
					// A line under each run marks where the next run starts.
					g.DrawLine(Pens.WhiteSmoke , 20 , bottom , this.HeadWidth , bottom);
				}
			}
		}
		/// <summary>
		/// Builds one head per row in a 20-pixel strip, stacked from HeadHeight downwards with each
		/// row's height.
		/// </summary>
		private System.Collections.Generic.List<HeadCell> getRowHeaders()
		{
			System.Collections.Generic.List<HeadCell> heads = new System.Collections.Generic.List<HeadCell>();
			int top = this.HeadHeight;
			foreach (Row row in this.Rows) {
				HeadCell head = new HeadCell(this);
				head.Text = row.RowIndex.ToString();
				head.Bounds = new Rectangle(0 , top , 20 , row.Height);
				head.Type = HeadCell.HeadType.Row;
				head.Index = row.RowIndex;
				heads.Add(head);
				top += row.Height;
			}
			return heads;
		}
		/// <summary>
		/// Replaces the selection with one cell and raises SelectCellsChanged. The cell's Selected
		/// flag and currentCell are not changed.
		/// </summary>
		public void setCurrentCell(Cell cell)
		{
			this._SelectCells = new Cell[]{ cell };
			if(this.SelectCellsChanged != null){
				this.SelectCellsChanged(this , null);
			}
		}
		/// <summary>
		/// The sum of the widths of the columns before index i, which is the cell's left X.
		/// Example: widths 50,60 give 110 for i = 2.
		/// </summary>
		private int getLeftColumnWidth(int i)
		{
			if(i == 0){
				return 0;
			}
			int width = 0;
			for (int j = 0; j < i; j++) {
				width += this.ColumnStyles[j].Width;
			}
			return width;
		}
		/// <summary>
		/// The sum of the heights of the rows above index i, which is the cell's top Y. Example:
		/// heights 20,30 give 50 for i = 2.
		/// </summary>
		private int getTopRowHeight(int i)
		{
			if(i == 0){
				return 0;
			}
			int height = 0;
			for (int j = 0; j < i; j++) {
				height += this.Rows[j].Height;
			}
			return height;
		}
		/// <summary>
		/// Appends a column on the right and gives every existing row one empty cell for it. Width
		/// is then recomputed, which also resizes the PictureBox.
		/// </summary>
		public void AddColumn()
		{
			ColumnStyle col = new ColumnStyle(this);
			// The style is added before its left edge is computed, so Count - 1 is the new
			// column's index.
			this.ColumnStyles.Add(col);
			// The new column's X is the total width of the existing columns.
			int left = this.getLeftColumnWidth(this.ColumnStyles.Count - 1);
			foreach (Row row in this.Rows) {
				Cell cell = new Cell(row);
				cell.Text = "";
				int top = this.getTopRowHeight(this.Rows.IndexOf(row));
				cell.Bounds = new Rectangle(left , top , col.Width , row.Height);
				row.Cells.Add(cell);
			}
			int w = 0;
			foreach (ColumnStyle c in this.ColumnStyles) {
				w += c.Width;
			}
			this.Width = w;
		}
		/// <summary>
		/// Appends a row at the bottom with one cell for every existing column. Height is then
		/// recomputed, which also resizes the PictureBox.
		/// </summary>
		public void AddRow()
		{
			Row row = new Row(this);
			this.Rows.Add(row);
			// The new row's Y is the total height of the rows above it.
			int top = this.getTopRowHeight(this.Rows.Count - 1);
			foreach (ColumnStyle col in this.ColumnStyles) {
				Cell cell = new Cell(row);
				cell.Text = null;
				int left = this.getLeftColumnWidth(this.ColumnStyles.IndexOf(col));
				cell.Bounds = new Rectangle(left , top , col.Width , row.Height);
				row.Cells.Add(cell);
			}
			int h = 0;
			foreach (Row r in this.Rows) {
				h += r.Height;
			}
			this.Height = h;
		}
		/// <summary>
		/// Maps a PictureBox point to a cell by walking cumulative column widths and row heights
		/// from the header offsets. Example: HeadWidth 60 and widths 50,60 give x 115 → 110 is not
		/// past 115, then 170 is, so column 1. Points past the last column or row return null.
		/// </summary>
		public Cell getCell(int x , int y)
		{
			if(this.Rows.Count == 0 || this.ColumnStyles.Count == 0){
				return null;
			}
			// Points inside the header strips never map to a cell.
			if(x < 20 || y < 20){
				return null;
			}
			int pos = this.HeadWidth;
			int colIndex = -1;
			int rowIndex = -1;
			for (int j = 0; j < this.ColumnStyles.Count; j++) {
				pos += this.ColumnStyles[j].Width;
				if(pos > x){
					colIndex = j;
					break;
				}
			}
			pos = this.HeadHeight;
			for (int i = 0; i < this.Rows.Count; i++) {
				pos += this.Rows[i].Height;
				if(pos > y){
					rowIndex = i;
					break;
				}
			}
			if(colIndex != -1 && rowIndex != -1){
				Cell cell = this.Rows[rowIndex].Cells[colIndex];
				//被合并的格子返回合并它的格子
				if(cell.ParentCell != null){
					cell = cell.ParentCell;
				}
				return cell;
			}
			return null;
		}
		/// <summary>
		/// Only the Selected flags are cleared. SelectCells keeps its old array until setPoint
		/// replaces it.
		/// </summary>
		public void ClearSelection()
		{
			foreach (Row row in this.Rows) {
				foreach (Cell cell in row.Cells) {
					cell.Selected = false;
				}
			}
		}
		/// <summary>
		/// Acts on the corners from the last setPoint, using the top-left corner as the cell that
		/// receives the span.
		/// </summary>
		public void Combin()
		{
			// Merging needs both corner cells. The span is reset to 1x1 before the new span is
			// applied.
			if(this.cell1 != null && this.cell2 != null){
				int rowFrom = this.cell1.RowIndex;
				int rowTo = this.cell2.RowIndex;
				int colFrom = this.cell1.ColumnIndex;
				int colTo = this.cell2.ColumnIndex;
				Cell firstCell = this.Rows[rowFrom].Cells[colFrom];
				firstCell.cancelSpan();
				firstCell.ColSpan = 1;
				firstCell.RowSpan = 1;
				firstCell.setSpan(rowTo - rowFrom , colTo - colFrom + 1);
				this.Refresh();
			}
		}
		/// <summary>
		/// Only the span of the top-left selected cell is cancelled. Spans that start elsewhere in
		/// the selection stay.
		/// </summary>
		public void CancelCombin()
		{
			if(this.cell1 != null && this.cell2 != null){
				this.Rows[this.cell1.RowIndex].Cells[this.cell1.ColumnIndex].cancelSpan();
				this.Refresh();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Cell[] SelectCells {
			get { return _SelectCells; }
		}
		/// <summary>
		/// Selects every cell in the inclusive index rectangle between the two corner cells.
		/// Callers pass normalised coordinates, so x1,y1 is the top-left. If only one corner hits a
		/// cell, that cell alone is selected. If neither hits, SelectCells becomes empty.
		/// </summary>
		public void setPoint(int x1 , int y1 , int x2 , int y2)
		{
			// getCell resolves a covered cell to its merging cell, so a corner inside a merged
			// area uses the merging cell's indexes.
			this.cell1 = this.getCell(x1 , y1);
			this.cell2 = this.getCell(x2 , y2);
			System.Collections.Generic.List<Cell> cells = new System.Collections.Generic.List<Cell>();
			if(this.cell1 != null && this.cell2 != null){
				for (int i = this.cell1.RowIndex; i <= this.cell2.RowIndex; i++) {
					for (int j = this.cell1.ColumnIndex; j <= this.cell2.ColumnIndex; j++) {
						this.Rows[i].Cells[j].Selected = true;
						cells.Add(this.Rows[i].Cells[j]);
					}
				}
			}else{
				if(this.cell1 != null){
					this.cell1.Selected = true;
					cells.Add(this.cell1);
				}
				if(this.cell2 != null){
					this.cell2.Selected = true;
					cells.Add(this.cell2);
				}
			}
			this._SelectCells = cells.ToArray();
			this.Refresh();
		}
		#endregion

		#region 表格区域
		[System.ComponentModel.Browsable(false)]
		public int Width {
			// Width of the cell area only. Setting it resizes the PictureBox to header width plus
			// width plus one pixel and repaints.
			get {
				return _Width;
			}
			set {
				_Width = value;
				container.Width = HeadWidth + value + 1;
				this.Refresh();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Height {
			get {
				return _Height;
			}
			set {
				_Height = value;
				container.Height = HeadHeight + value + 1;
				this.Refresh();
			}
		}
		/// <summary>
		/// Inside the 20-pixel strips only resize spots change the cursor. The label band up to
		/// HeadWidth or HeadHeight keeps the default cursor, and the cell area shows the grid hand
		/// cursor.
		/// </summary>
		public Cursor getCursor(int x , int y)
		{
			if(x <= 20 || y <= 20){
				HeadCell head = this.getHeadCell(x , y);
				if(head != null){
					// The last 4 pixels of a column head resize the column. The bottom 4 pixels of
					// a row head resize the row.
					if(head.Type.Equals(HeadCell.HeadType.Column) && x >= head.Bounds.X + head.Bounds.Width - 4){
						return Cursors.VSplit;
					}
					// This test is not limited to row heads, so the bottom 4 pixels of the
					// 20-pixel column strip also report a row resize.
					if(y > head.Bounds.Y + head.Bounds.Height - 4){
						return Cursors.HSplit;
					}
				}
				return Cursors.Default;
			}
			if(x <= this.HeadWidth || y <= this.HeadHeight){
				return Cursors.Default;
			}
			return CommonUtils.getGridHandCursor();
		}
		/// <summary>
		/// Scans freshly built header cells, and the first hit wins. Each call returns new HeadCell
		/// objects, so heads from different calls never compare equal by reference.
		/// </summary>
		private HeadCell getHeadCell(int x , int y)
		{
			foreach (HeadCell head in this.HeadCells) {
				if(head.Bounds.Contains(x , y)){
					return head;
				}
			}
			return null;
		}
		/// <summary>
		/// Both ends are snapped to the left edge of the column head under them at y 0. Every
		/// column whose left edge lies in that range is included. Example: HeadWidth 60 and widths
		/// 50,50, dragged from 70 to 120, snap to 60 and 110, so columns 0 and 1 are included.
		/// </summary>
		private System.Collections.Generic.List<HeadCell> getColumnHeads(int x1 , int x2)
		{
			HeadCell firstHead = this.getHeadCell(x1 , 0);
			HeadCell lastHead = this.getHeadCell(x2 , 0);
			x1 = firstHead != null ? firstHead.Bounds.X : x1;
			x2 = lastHead != null ? lastHead.Bounds.X : x2;
			System.Collections.Generic.List<HeadCell> heads = new System.Collections.Generic.List<HeadCell>();
			int left = this.HeadWidth;
			foreach (ColumnStyle col in this.ColumnStyles) {
				if(left >= x1 && left <= x2){
					ColumnHeaderCell head = new ColumnHeaderCell(this);
					head.Text = col.ColumnIndex.ToString();
					head.Bounds = new Rectangle(left , 0 , col.Width , 20);
					head.Type = HeadCell.HeadType.Column;
					head.Index = col.ColumnIndex;
					heads.Add(head);
				}
				left += col.Width;
			}
			return heads;
		}
		/// <summary>
		/// Same as getColumnHeads but along Y. Both ends are snapped to the top of the row head
		/// under them at x 0, and rows whose top lies in the range are included.
		/// </summary>
		private System.Collections.Generic.List<HeadCell> getRowHeaders(int y1 , int y2)
		{
			HeadCell firstHead = this.getHeadCell(0 , y1);
			HeadCell lastHead = this.getHeadCell(0 , y2);
			y1 = firstHead != null ? firstHead.Bounds.Y : y1;
			y2 = lastHead != null ? lastHead.Bounds.Y : y2;
			System.Collections.Generic.List<HeadCell> heads = new System.Collections.Generic.List<HeadCell>();
			int top = this.HeadHeight;
			foreach (Row row in this.Rows) {
				if(top >= y1 && top <= y2){
					HeadCell head = new HeadCell(this);
					head.Text = row.RowIndex.ToString();
					head.Bounds = new Rectangle(0 , top , 20 , row.Height);
					head.Type = HeadCell.HeadType.Row;
					head.Index = row.RowIndex;
					heads.Add(head);
				}
				top += row.Height;
			}
			return heads;
		}
		/// <summary>
		/// Built anew on every get, with all column heads first and then all row heads, so
		/// getHeadCell checks columns before rows.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Collections.Generic.List<HeadCell> HeadCells
		{
			get {
				System.Collections.Generic.List<HeadCell> heads = new System.Collections.Generic.List<HeadCell>();
				int left = this.HeadWidth;
				foreach (ColumnStyle col in this.ColumnStyles) {
					HeadCell head = new HeadCell(this);
					head.Text = col.ColumnIndex.ToString();
					head.Bounds = new Rectangle(left , 0 , col.Width , 20);
					head.Type = HeadCell.HeadType.Column;
					head.Index = col.ColumnIndex;
					heads.Add(head);
					left += col.Width;
				}
				int top = this.HeadHeight;
				foreach (Row row in this.Rows) {
					HeadCell head = new HeadCell(this);
					head.Text = row.RowIndex.ToString();
					head.Bounds = new Rectangle(0 , top , 20 , row.Height);
					head.Type = HeadCell.HeadType.Row;
					head.Index = row.RowIndex;
					heads.Add(head);
					top += row.Height;
				}
				return heads;
			}
		}
		#endregion

		#region 方法
		
		[NodeAttrib("GridLines" , true)]
		[System.ComponentModel.DisplayName("显示网格线")]
		public bool GridLines {
			get {
				return _GridLines;
			}
			// Grid lines affect the grey background and the label guide, so the surface is
			// repainted at once.
			set {
				_GridLines = value;
				Refresh();
			}
		}
		[NodeAttrib("FullPrint" , false)]
		[System.ComponentModel.DisplayName("是否连打")]
		public bool FullPrint {
			get {
				return _FullPrint;
			}
			set {
				_FullPrint = value;
			}
		}
		[NodeAttrib("DetailRows" , true)]
		[System.ComponentModel.DisplayName("每页明细行总数")]
		[System.ComponentModel.Description("设置每页中固定打印的明细行数，如果不够则打印空白行,当值为-1时，表示不打印空白行")]
		public int DetailRows {
			get {
				return _DetailRows;
			}
			set {
				_DetailRows = value;
			}
		}
		/// <summary>
		/// 返回指定行的指定列的和
		/// </summary>
		/// <param name="rowType"></param>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		internal decimal getTotal(RowType rowType, string fieldName,FunType type,string strFormat)
		{
			// No pages have been calculated, or the current page is past the end: the total is 0.
			if (this.Pages.Count == 0) {
				return 0;
			}
			else if (this.currentPage - 1 > this.Pages.Count - 1) {
				return 0;
			}

			// RowFrom and RowTo are inclusive data-row indexes. With a fixed DetailRows count,
			// RowTo can pass the data count, and the check below skips those indexes.
			int fromRow = this.Pages[this.currentPage - 1].RowFrom;
			int toRow = this.Pages[this.currentPage - 1].RowTo;
			// Report header and footer cells total over all data rows, not just the current page.
			if (rowType.Equals(RowType.PaportFooter) || rowType.Equals(RowType.ReportHader)) {
				//对于在报头报尾中做计算的，重置fromRow与toRow为全部的值
				fromRow = 0;
				toRow = ibr.getDetailSource().dataView.Count - 1;
			}
			decimal value1 = 0.0000000000m;
			decimal value2 = 0.00000000000m;
			for (int j = fromRow; j <= toRow; j++) {
				// The detail source is fetched again for each row, and rows whose table lacks
				// fieldName are skipped without affecting the result.
				if (j < ibr.getDetailSource().dataView.Count) {
					DataRow row = ibr.getDetailSource().dataView[j].Row;
					
					if(row.Table.Columns.Contains(fieldName))
					{
						
						// The value is formatted with strFormat and parsed back, so sums use the
						// displayed precision. Example: 1.005 with "0.00" is rounded before it is
						// added.
						value2 =  CommonUtils.cDecimal(CommonUtils.cDecimal(row[fieldName]).ToString(strFormat));
						if(type.Equals(FunType.求和)){
						value1 += value2;
					  }
					}
				}
			}
			// For any function other than sum, the value of the last matching row is returned.
			if(type.Equals(FunType.求和)){
			return value1;
		  }else{
		  	return value2;
		  }
		}
		#endregion

		#region 报表属性
		[NodeAttrib("ReportID" , "")]
		[System.ComponentModel.Browsable(false)]
		public string ReportID {
			get {
				return _ReportID;
			}
			set {
				_ReportID = value;
			}
		}
		[System.ComponentModel.Category("页面设置")]
		[System.ComponentModel.DisplayName("左边距(毫米)")]
		[NodeAttrib("LeftMargin" , 31)]
		public int LeftMargin
		{
			get{ return _LeftMargin;}
			set{ _LeftMargin = value;}
		}
		[System.ComponentModel.Category("页面设置")]
		[System.ComponentModel.DisplayName("上边距(毫米)")]
		[NodeAttrib("TopMargin" , 25)]
		public int TopMargin
		{
			get{ return _TopMargin;}
			set{ _TopMargin = value;}
		}
		[System.ComponentModel.Category("页面设置")]
		[System.ComponentModel.DisplayName("底边距(毫米)")]
		[NodeAttrib("BottomMargin" , 30)]
		public int BottomMargin
		{
			get{ return _BottomMargin;}
			set{ _BottomMargin = value;}
		}
		[NodeAttrib("Landscape" , false)]
		[System.ComponentModel.DisplayName("是否横向打印")]
		public bool Landscape
		{
			get{ return _Landscape;}
			set{ _Landscape = value;}
		}
		[System.ComponentModel.Category("页面设置")]
		[NodeAttrib("PageParts" , 1)]
		[System.ComponentModel.DisplayName("打印份数")]
		public int PageParts
		{
			get{ return _PageParts;}
			// A rejected value shows a message and leaves the property unchanged instead of
			// throwing.
			set{
                // Values below 1 are rejected and the old value stays. PageParts divides the page
                // height, so 0 must not get in.
                if (value < 1)
                {
                    CommonUtils.alertMessage("请输入一个大于或等于1的整数！");
                    return;
                }
                _PageParts = value;
            }
		}
		[System.ComponentModel.Category("页面设置")]
		[NodeAttrib("PaperType" , PaperType.A4)]
		[System.ComponentModel.DisplayName("纸张类型")]
		public PaperType PaperType
		{
			get{ return _PaperType;}
			// For any named paper, the setter looks up the default printer's paper list and copies
			// the size of the matching entry. If no printer paper name matches, the old width and
			// height stay. Custom paper keeps whatever size was set directly.
			set{
				_PaperType = value;
				//计算纸张大小
				if(value != PaperType.自定义纸张)
				{
					PrinterSettings printdoc = new PrinterSettings();
					foreach (System.Drawing.Printing.PaperSize ps in printdoc.PaperSizes)
					{
						// The enum name is matched case-insensitively against the printer's paper
						// names, and the last match wins. PaperSize is in hundredths of an inch,
						// hence the conversion to millimetres.
						if(ps.PaperName.ToLower() == this._PaperType.ToString().ToLower())
						{
							this.PaperWidth = PixelToMillimeter(ps.Width);
							this.PaperHeight = PixelToMillimeter(ps.Height);
						}
					}
				}
				
			}
		}
		[System.ComponentModel.Category("页面设置")]
		[System.ComponentModel.DisplayName("纸张高度(毫米)")]
		[NodeAttrib("PaperHeight" , 297)]
		public int PaperHeight
		{
			get{ return _PaperHeight;}
			set{ _PaperHeight = value;}
		}
		[System.ComponentModel.Category("页面设置")]
		[System.ComponentModel.DisplayName("纸张宽度(毫米)")]
		[NodeAttrib("PaperWidth" , 210)]
		public int PaperWidth
		{
			get{ return _PaperWidth;}
			set{ _PaperWidth = value;}
		}
		[NodeAttrib("MinDetailRowHeight" , 20)]
		[System.ComponentModel.DisplayName("最小行高")]
		public int MinDetailRowHeight
		{
			get{ return _MinDetailRowHeight;}
			set{ _MinDetailRowHeight = value;}
		}
		[NodeAttrib("AutoDetailRowHeight" , false)]
		[System.ComponentModel.DisplayName("自动调整行高")]
		public bool AutoDetailRowHeight
		{
			get{ return _AutoDetailRowHeight;}
			set{ _AutoDetailRowHeight = value;}
		}
		/// <summary>
		/// 获取第一页上的报头报尾部分的高度
		/// </summary>
		/// <returns></returns>
		private int  getFirstHeadFooterHeight()
		{
			int cm = 0;
			foreach (Row row in this.Rows) {
				if(!row.RowType.Equals( RowType.PageHead) &&
				   !row.RowType.Equals(RowType.PageFooter) &&
				   !row.RowType.Equals(RowType.ReportHader)){
					continue;
				}
				cm += row.Height;
			}
			return cm;
		}
		/// <summary>
		/// 返回内容页上的页头页脚部分的高度
		/// </summary>
		/// <returns></returns>
		private int  getContentHeadFooterHeight()
		{
			int cm = 0;
			foreach (Row row in this.Rows) {
				if(!row.RowType.Equals( RowType.PageHead) &&
				   !row.RowType.Equals(RowType.PageFooter)){
					continue;
				}
				cm += row.Height;
			}
			return cm;
		}
		/// <summary>
		/// 返回最后一页上的报头报尾部分的高度
		/// </summary>
		/// <returns></returns>
		private int getLastHeadFooterHeight()
		{
			int cm=0;
			foreach (Row row in this.Rows) {
				if(!row.RowType.Equals( RowType.PageHead) &&
				   !row.RowType.Equals(RowType.PageFooter) &&
				   !row.RowType.Equals(RowType.PaportFooter)){
					continue;
				}
				cm += row.Height;
			}
			return cm;
		}
		/// <summary>
		/// Sums the design heights of the detail rows. When several separate runs of PageDetail
		/// rows exist, the last run found is used. When there are none, detailFrom and detailTo
		/// stay 0, so row 0's height is returned.
		/// </summary>
		private int getDetailHeight()
		{
			System.Collections.Generic.List<Point> rowBounds = new System.Collections.Generic.List<Point>();
			RowType lastRowType = RowType.Unknow;
			int fromRow = 0;
			for (int i = 0; i < this.Rows.Count; i++) {
				if(!this.Rows[i].RowType.Equals(lastRowType)){
					rowBounds.Add(new Point(fromRow ,i-1));
					lastRowType = this.Rows[i].RowType;
					fromRow = i;
				}
			}
			rowBounds.Add(new Point(fromRow,this.Rows.Count - 1));
			//获取明细行所在的行号
			int detailFrom = 0;
			int detailTo = 0;
			foreach (Point p in rowBounds) {
				// Each run is written to the console as a side effect of the calculation.
				System.Console.WriteLine(this.Rows[p.X].RowType.ToString()+" "+p.X+","+p.Y);
				if(this.Rows[p.X].RowType.Equals(RowType.PageDetail)){
					detailFrom =  p.X;
					detailTo = p.Y;
				}
			}
			
			
			int height = 0;
			for (int i = detailFrom; i <= detailTo; i++) {
				Row row = this.Rows[i];
				height += row.Height;
			}
			return height;
		}
		/// <summary>
		/// 返回明细行的高度
		/// </summary>
		/// <param name="ownRow">当前报表数据行</param>
		/// <returns></returns>
		private int getDetailHeight(DataRow ownRow)
		{
			System.Collections.Generic.List<Point> rowBounds = new System.Collections.Generic.List<Point>();
			RowType lastRowType = RowType.Unknow;
			int fromRow = 0;
			for (int i = 0; i < this.Rows.Count; i++) {
				if(!this.Rows[i].RowType.Equals(lastRowType)){
					rowBounds.Add(new Point(fromRow ,i-1));
					lastRowType = this.Rows[i].RowType;
					fromRow = i;
				}
			}
			rowBounds.Add(new Point(fromRow,this.Rows.Count - 1));
			//获取明细行所在的行号
			int detailFrom = 0;
			int detailTo = 0;
			foreach (Point p in rowBounds) {
				System.Console.WriteLine(this.Rows[p.X].RowType.ToString()+" "+p.X+","+p.Y);
				if(this.Rows[p.X].RowType.Equals(RowType.PageDetail)){
					detailFrom =  p.X;
					detailTo = p.Y;
				}
			}
			
			// With a fixed row count, every data row uses the height of the first detail row only.
			// Auto height and the minimum height are ignored.
			if(this._DetailRows != -1){
				return this.Rows[detailFrom].Height;
			}
			int height = 0;
			for (int i = detailFrom; i <= detailTo; i++) {
				Row row = this.Rows[i];
				int rheight = row.Height;
				if(this._AutoDetailRowHeight)
				{
					foreach (Cell cell in row.Cells) {
						// Auto height takes the tallest field content in the row, measured at the
						// cell's width.
						if(cell is FieldCell){
							FieldCell fCell = cell as FieldCell;
							int cwidth = fCell.getBounds().Width;
							int h = fCell.getContentHeith(ownRow , cwidth,this.tmpGraphics);
							if(h > rheight){
								rheight = h;
							}
						}
					}
				}
				// No detail row is printed shorter than MinDetailRowHeight.
				if(rheight < this._MinDetailRowHeight){
					rheight = this._MinDetailRowHeight;
				}
				
				height += rheight;
			}
			return height;
		}
		/// <summary>
		/// Per-row version of getDetailHeight(DataRow), used by PrintData so each layout row gets
		/// its own printed height. It follows the same fixed-count, auto-height and minimum rules.
		/// </summary>
		private int getDetailRowHeight(Row row , DataRow ownRow)
		{
			if(this._DetailRows != -1){
				return row.Height;
			}
			int rheight = row.Height;
			if(this._AutoDetailRowHeight)
			{
				foreach (Cell cell in row.Cells) {
					if(cell is FieldCell){
						FieldCell fCell = cell as FieldCell;
						int h = fCell.getContentHeith(ownRow , fCell.getBounds().Width , this.tmpGraphics);
						if(h > rheight){
							rheight = h;
						}
					}
				}
			}
			if(rheight < this._MinDetailRowHeight){
				rheight = this._MinDetailRowHeight;
			}
			return rheight;
		}
		/// <summary>
		/// 计算页面上有多少行数据显示在页面上,比较旧版本,AutoDetailRowHeight为false时可用
		/// </summary>
		/// <param name="PageHeight"></param>
		public void CalculatePages1(int PageHeight,int topMarigin,int bottomMargin)
		{
		
			this.Pages = new System.Collections.Generic.List<PageInfo>();
			BestReportSource  rs = this.ibr.getDetailSource();
			if(rs == null){
				return ;
			}
			DataView rows = rs.dataView;
			int rowHeight = this.getDetailHeight();
			int pageRowFrom = 0;
			int pageCurrentHeight = this.getFirstHeadFooterHeight()+topMarigin;
			// Every data row is counted, whether or not a page break happens before it.
			for (int i = 0; i < rows.Count; i++) {
				pageCurrentHeight +=  rowHeight;
				
				// A row that would overflow closes the page before it. That row starts the next
				// page.
				if(pageCurrentHeight>PageHeight-bottomMargin){
					//加入一页
					PageInfo pageInfo = new PageInfo();
					pageInfo.RowFrom = pageRowFrom;
					pageInfo.RowTo = i-1;
					this.Pages.Add(pageInfo);
					pageRowFrom = i;
					pageCurrentHeight = this.getContentHeadFooterHeight()+topMarigin;
				}
			}
			//加入最后一页
			if(pageCurrentHeight>0){
				PageInfo pageInfo = new PageInfo();
				pageInfo.RowFrom = pageRowFrom;
				pageInfo.RowTo = rows.Count -1;
				this.Pages.Add(pageInfo);
			}
		}
		/// <summary>
		/// 计算页面上有多少行数据显示在页面上,当AutoDetailRowHeight为false时可用
		/// </summary>
		/// <param name="PageHeight"></param>
		public void CalculatePagesNoAuto(int PageHeight,int topMarigin,int bottomMargin)
		{
		
			this.Pages = new System.Collections.Generic.List<PageInfo>();
			BestReportSource  rs = this.ibr.getDetailSource();
			if(rs == null){
				return ;
			}
			//判断如果报表合并项中没有报表明细行，则不分页
			bool hadDetailRow = false;
			foreach (Row row in this.Rows) {
				if(row.RowType.Equals(RowType.PageDetail)){
					hadDetailRow = true;
					break;
				}
			}
			// Without detail rows there is nothing to split, so one page is made.
			if(!hadDetailRow){
				//加入一页
				PageInfo pageInfo = new PageInfo();
				pageInfo.RowFrom = 0;
				pageInfo.RowTo = 0;
				this.Pages.Add(pageInfo);
				return;
			}
			
			//获取报表所有行的数据集
			DataView rows = rs.dataView;
			int rowHeight = this.getDetailHeight();
			// Margins here are in the same units as PageHeight, since both come from the print
			// page settings.
			int tmpHeight = this.getFirstHeadFooterHeight()+topMarigin+bottomMargin;
			//获取第一页上能容纳的数据行数
			int firstPageCount = (PageHeight - tmpHeight) / rowHeight -1;
			// Fewer data rows than the page can hold: the first page ends at the last row.
			if (firstPageCount > rows.Count-1)
			{
				firstPageCount = rows.Count-1;
			}
			//获取最后一页上能容纳的数据行数目
			tmpHeight = this.getLastHeadFooterHeight()+topMarigin+bottomMargin;
			// Unlike firstPageCount, this is a count, not a last index.
			int lastPageCount = (PageHeight - tmpHeight) / rowHeight;
			//获取内容页可容纳的数据行
			tmpHeight = this.getContentHeadFooterHeight() + topMarigin + bottomMargin;
			int contentPageCount =  (PageHeight - tmpHeight) / this.getDetailHeight();			
			
			// Rows left for the middle pages after the first and last pages take their share.
			int contentRowNumber = rows.Count - firstPageCount - lastPageCount;
			//多计算出两页，以防漏了数据
			int pageNumber = 2;
			if(contentPageCount != 0)
				pageNumber = contentRowNumber/contentPageCount+2 ;
			int tmpRowFrom = 0;//标识当前页的记录起始值
			// Each middle page starts right after the previous one and holds contentPageCount
			// rows.
			for (int j = 0; j<= pageNumber; j++) {
				if(j==0){
					//第一页
					PageInfo pageInfo = new PageInfo();
					pageInfo.RowFrom = tmpRowFrom;
					pageInfo.RowTo = firstPageCount;
					this.Pages.Add(pageInfo);
					tmpRowFrom = firstPageCount+1;
				}else{
					PageInfo pageInfo = new PageInfo();
					pageInfo.RowFrom = tmpRowFrom;
					// RowTo is clipped to the last data row, so a page never reaches past the
					// data.
					if(tmpRowFrom+contentPageCount>rows.Count){
						pageInfo.RowTo = rows.Count-1;
					}else{
						pageInfo.RowTo = tmpRowFrom+contentPageCount-1;
					}
					if(tmpRowFrom>=rows.Count-1){
						break;
					}
					this.Pages.Add(pageInfo);
					tmpRowFrom = pageInfo.RowTo+1;
				}
			}
			//判断前面是否有漏掉的
			PageInfo rpageInfo = this.Pages[this.Pages.Count-1];
			if(rpageInfo.RowTo<rows.Count-1){
				PageInfo r_pageInfo = new PageInfo();
				r_pageInfo.RowFrom = this.Pages[this.Pages.Count-1].RowTo+1;
				r_pageInfo.RowTo = rows.Count-1;
				this.Pages.Add(r_pageInfo);
			}
		}
		/// <summary>
		/// 当AutoDetailRowHeight为true时可以正常设置右边距与右边要打印的竖单容器单据
		/// </summary>
		/// <param name="PageHeight"></param>
		public void CalculatePages(int PageHeight,int topMarigin,int bottomMargin)
		{
			if(!this._AutoDetailRowHeight)
			{
				this.CalculatePagesNoAuto(PageHeight,topMarigin,bottomMargin);
				return;
			}
			this.Pages = new System.Collections.Generic.List<PageInfo>();
			BestReportSource  rs = this.ibr.getDetailSource();
			if(rs == null){
				return ;
			}
			//判断如果报表合并项中没有报表明细行，则不分页
			bool hadDetailRow = false;
			foreach (Row row in this.Rows) {
				if(row.RowType.Equals(RowType.PageDetail)){
					hadDetailRow = true;
					break;
				}
			}
			if(!hadDetailRow){
				//加入一页
				PageInfo pageInfo = new PageInfo();
				pageInfo.RowFrom = 0;
				pageInfo.RowTo = 0;
				this.Pages.Add(pageInfo);
				return;
			}
			
			//获取报表所有行的数据集
			DataView rows = rs.dataView;
			int rowHeight = this.getDetailHeight();
			int tmpHeight = this.getFirstHeadFooterHeight()+topMarigin+bottomMargin;
			//获取第一页上能容纳的数据行数
			int tmpPageHeight = PageHeight - tmpHeight;
			int firstPageCount = tmpPageHeight / rowHeight -1;
			if (firstPageCount > rows.Count-1)
			{
				firstPageCount = rows.Count-1;
			}
			//获取最后一页上能容纳的数据行数目
			tmpHeight = this.getLastHeadFooterHeight()+topMarigin+bottomMargin;
			tmpPageHeight = PageHeight - tmpHeight;
			int lastPageCount = tmpPageHeight / rowHeight;
			//获取内容页可容纳的数据行
			tmpHeight = this.getContentHeadFooterHeight() + topMarigin + bottomMargin;
			tmpPageHeight = PageHeight - tmpHeight;
			//获取报表的数据集
			DataView dv = this.ibr.ReportSource[0].dataView;
			
			int cheight = 0;//记录当前页的累加高度
			int tmpRowFrom = 0;//标识当前页的记录起始值
			for (int i = 0; i < dv.Count; i++) {
				DataRow drow = dv[i].Row;
				// Each data row's height is the sum of all detail layout rows as sized for that
				// row's content.
				int height = this.getDetailHeight(drow);
				// Auto height: rows accumulate until the next one would overflow. The new page
				// starts with that row's height already counted.
				if(cheight+height>tmpPageHeight)
				{
					//加页
					cheight = height;
					PageInfo pageInfo = new PageInfo();
					pageInfo.RowFrom = tmpRowFrom;
					pageInfo.RowTo = i-1;
					this.Pages.Add(pageInfo);
					tmpRowFrom = i;
				}else{
					cheight += height;
				}
			}	
			//加入最后一页
			PageInfo pageInfo1 = new PageInfo();
			pageInfo1.RowFrom = tmpRowFrom;
			pageInfo1.RowTo = dv.Count -1;
			this.Pages.Add(pageInfo1);
		}
		/// <summary>
		/// 计算页面上有多少行数据显示在页面上, 按1条明细行一页打印
		/// </summary>
		public void CalculatePagesByOneDetail(){
			this.Pages = new System.Collections.Generic.List<PageInfo>();
			BestReportSource  rs = this.ibr.getDetailSource();
			if(rs == null){
				return ;
			}
			DataView rows = rs.dataView;
			int firstpage = 0;
			foreach (DataRowView dr in rows) {
				PageInfo pageInfo = new PageInfo();
				pageInfo.RowFrom = firstpage;
				// Each data row gets its own page, so the page count equals the data row count.
				pageInfo.RowTo = firstpage;
				this.Pages.Add(pageInfo);
				firstpage++;
			}
		}
        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintView()
        {
            int lm = MillimeterToPixel(_LeftMargin) ;
            int tm = MillimeterToPixel(_TopMargin) ;
            int bm = MillimeterToPixel(_BottomMargin);
            int paperWidth = MillimeterToPixel(_PaperWidth);
            int paperHeight = MillimeterToPixel(_PaperHeight);

            System.Drawing.Printing.PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            pdoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            pdoc.QueryPageSettings += new QueryPageSettingsEventHandler(pDoc_QueryPageSettings);
            pdoc.DefaultPageSettings.Margins.Left = lm;
            pdoc.DefaultPageSettings.Margins.Top = tm;
            pdoc.DefaultPageSettings.Margins.Bottom = bm;
            pdoc.DefaultPageSettings.Landscape = _Landscape;
            // The paper size is given in portrait display units. Landscape is passed separately
            // through DefaultPageSettings.
            int pw = paperWidth ;
            int ph = paperHeight ;
            if (this._PaperType == PaperType.自定义纸张)
            {
                pdoc.DefaultPageSettings.PaperSize = new PaperSize("custom", pw, ph);

            }
            else
            {
                pdoc.DefaultPageSettings.PaperSize = new PaperSize(this._PaperType.ToString(), pw, ph);
            }
            var printPreView = new frmBestReportPreview(this, pdoc);
            printPreView.WindowState = FormWindowState.Maximized;
            printPreView.ShowDialog();
        }
        /// <summary>
        /// 用printerDialog打印
        /// </summary>
        /// <param name="printerName"></param>
        public void Print(string printerName = null)
		{
			if(!this.BestReportAction.AllowPrint){
				CommonUtils.alertMessage("当前状态不允许打印！");
				return ;
			}
			//计算打印边距
			int lm = MillimeterToPixel(this._LeftMargin);
			int tm = MillimeterToPixel(this._TopMargin);
			int bm = MillimeterToPixel(this._BottomMargin);
			int paperWidth = MillimeterToPixel(this._PaperWidth);
			int paperHeight = MillimeterToPixel(this._PaperHeight);

			
			PrintDocument pdoc = new PrintDocument();
			pdoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
			pdoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
			pdoc.QueryPageSettings+=new QueryPageSettingsEventHandler(pDoc_QueryPageSettings);
			pdoc.DefaultPageSettings.Margins.Left = lm;
			pdoc.DefaultPageSettings.Margins.Top = tm;
			pdoc.DefaultPageSettings.Margins.Bottom = bm;
			// The right margin is fixed at 2 display units, because the width is set by the layout
			// itself.
			pdoc.DefaultPageSettings.Margins.Right = 2;
			pdoc.DefaultPageSettings.Landscape = this._Landscape;
			if(this._PaperType == PaperType.自定义纸张)
			{
				pdoc.DefaultPageSettings.PaperSize = new PaperSize("custom",paperWidth,paperHeight);
				
			}else{
				pdoc.DefaultPageSettings.PaperSize = new PaperSize(this._PaperType.ToString() ,paperWidth ,paperHeight);
			}
			// With no printer name the print dialog is shown. Otherwise the job goes straight to
			// the named printer.
			if (string.IsNullOrEmpty(printerName))
			{
				PrintDialog dialog = new PrintDialog();
				try
				{
					// The printer chosen last is stored per report ID in the user registry.
					// Registry errors are ignored so printing still goes on.
					if(Registry.CurrentUser.GetValue("REP_PRINTER_"+this.ReportID) != null)
					{
						dialog.PrinterSettings.PrinterName = Registry.CurrentUser.GetValue("REP_PRINTER_"+this.ReportID).ToString();
					}
				}
				catch
				{
					
				}
				
				// Nothing prints when the dialog is cancelled, and the stored printer is left
				// unchanged.
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					try{
						
						// The user's choice is saved as the default for the next print of this
						// report.
						Registry.CurrentUser.SetValue("REP_PRINTER_"+this.ReportID,dialog.PrinterSettings.PrinterName);
					}
					catch
					{
						
					}
					//用户指定了打印机
					pdoc.PrinterSettings.PrinterName = dialog.PrinterSettings.PrinterName;
					pdoc.Print();
				}
			}else{
				pdoc.PrinterSettings.PrinterName = printerName;
				pdoc.Print();
			}
		}
		/// <summary>
		/// Raised before each page is printed. It rebuilds Pages and MaximumPage every time, so the
		/// result must be the same for every page of one job.
		/// </summary>
		private void pDoc_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
		{
			if(this._FullPrint)
			{
				//应特殊处理，将其设为一页，纵向拉长
				this.Pages = new System.Collections.Generic.List<PageInfo>();
				BestReportSource  rs = this.ibr.getDetailSource();
				PageInfo pageInfo = new PageInfo();
				pageInfo.RowFrom = 0;
				// A single page spans every data row. Its height is the fixed rows plus each data
				// row's detail height plus the top and bottom margins in display units.
				pageInfo.RowTo = rs.dataView.Count-1;
				this.Pages.Add(pageInfo);
				// This limits the page range the print system asks for to the calculated pages.
				e.PageSettings.PrinterSettings.MaximumPage = this.Pages.Count;
				
				//计算整个页的高度
				int cm = 0;
				// All four header and footer types are counted, because one long page carries the
				// report header, the report footer and the page head and footer together.
				foreach (Row row in this.Rows) {
					if(!row.RowType.Equals( RowType.PageHead) &&
					   !row.RowType.Equals(RowType.PageFooter) &&
					   !row.RowType.Equals(RowType.ReportHader)  && 
					   !row.RowType.Equals(RowType.PaportFooter)){
						continue;
					}
					cm += row.Height;
				}
				foreach (DataRowView dr in rs.dataView) {
					cm+=this.getDetailHeight(dr.Row);
				}
				
				int dtMargin = MillimeterToPixel(this._TopMargin);
				int dbMargin = MillimeterToPixel(this._BottomMargin);
				cm += dtMargin;
				cm += dbMargin;
				// Only the paper height is changed. The width keeps the document's paper width.
				e.PageSettings.PaperSize.Height = cm;
				return ;
			}
			// No detail source: one page is built so single-record forms still print.
			if (this.ibr.getDetailSource() == null || this.ibr.getDetailSource().dataView == null)
			{
				//用于表达单一界面的
				this.Pages = new System.Collections.Generic.List<PageInfo>();
				//加入一页
				PageInfo pageInfo1 = new PageInfo();
				pageInfo1.RowFrom = 0;
				pageInfo1.RowTo = 1;
				this.Pages.Add(pageInfo1);
			}
			else
			{
				// Height-based paging. The page height passed down is one slice of the page, and
				// the margins come from the page settings in display units.
				if (this._DetailRows == -1)
				{	
					// In landscape the paper width and height are swapped, so pagination uses the
					// visible page height.
					if (!e.PageSettings.Landscape)
					{
						this.tmp_page_width = e.PageSettings.PaperSize.Width;
						this.tmp_page_height = e.PageSettings.PaperSize.Height;
					}
					else
					{
						this.tmp_page_height = e.PageSettings.PaperSize.Width;
						this.tmp_page_width = e.PageSettings.PaperSize.Height;
					}
					
					// The page is split into PageParts equal slices, and pagination works on the
					// height of one slice. Example: 1169 / 2 gives 584. PageParts can never be
					// below 1, because the setter rejects such values.
					this.tmp_page_height = this.tmp_page_height/this._PageParts;
					//获取页面有多少行信息
					this.CalculatePages(this.tmp_page_height , e.PageSettings.Margins.Top ,  e.PageSettings.Margins.Bottom);
				}
				else if (this._DetailRows == 1)
				{
					this.CalculatePagesByOneDetail();
				}
				else
				{
					// Fixed detail count per page. The sizes are still stored because PrintData
					// uses them for slice offsets, the separator line and the bill label.
					if (!e.PageSettings.Landscape)
					{
						this.tmp_page_width = e.PageSettings.PaperSize.Width;
						this.tmp_page_height = e.PageSettings.PaperSize.Height;
					}
					else
					{
						this.tmp_page_height = e.PageSettings.PaperSize.Width;
						this.tmp_page_width = e.PageSettings.PaperSize.Height;
					}
					
					this.tmp_page_height = this.tmp_page_height/this._PageParts;
					this.CalculatePages();
				}
			}
			e.PageSettings.PrinterSettings.MaximumPage = this.Pages.Count;
		}
		/// <summary>  
        /// 计算页面上有多少行数据显示在页面上  
        /// </summary>  
        private void CalculatePages()  
        {  
            //计算页码和每页数据的区间  
            this.Pages = new System.Collections.Generic.List<PageInfo>();  
            BestReportSource rs = this.ibr.getDetailSource();  
            if (rs == null)  
            {  
                return;  
            }  
  
            // This is a ceiling division. Example: 25 data rows with DetailRows 10 give 3 pages
            // covering rows 0-9, 10-19 and 20-29. Indexes past the data are printed as blank
            // detail rows in PrintData.
            int pageCount = rs.dataView.Count / _DetailRows;  
            if (rs.dataView.Count % _DetailRows > 0)  
            {  
                pageCount++;  
            }  
            int pageRowFrom = 0;  
            // With no data rows, one page still holds DetailRows blank rows, so the form layout
            // prints.
            if (pageCount == 0)  
            {  
                //加入一页  
                PageInfo rpageInfo = new PageInfo();  
                rpageInfo.RowFrom = pageRowFrom;  
                rpageInfo.RowTo = _DetailRows - 1;  
                this.Pages.Add(rpageInfo);  
            }  
            else  
            {  
                for (int j = 0; j < pageCount; j++)  
                {  
                    //加入一页  
                    PageInfo rpageInfo = new PageInfo();  
                    rpageInfo.RowFrom = pageRowFrom;  
                    rpageInfo.RowTo = pageRowFrom + _DetailRows - 1;  
                    this.Pages.Add(rpageInfo);  
                    pageRowFrom += DetailRows;  
                }  
            }  
        }
		/// <summary>
		/// The page counter is the only thing reset. Pages are rebuilt later by QueryPageSettings.
		/// </summary>
		private void pDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			// Reset to the first page at the start of every job, so preview and then print both
			// begin at page 1.
			this.currentPage = 1;
		}
		public void PrintView(PrintDocument pdoc)
		{
		}
		
		
		
		#region 公共物料，一般为工具类
		// 为了精确地进行打印操作和用户设置，支持用毫米定义边距和进行相应的单位转换。   
        public static int MillimeterToPixel(int Source)
        {
            int Result = 0;        
            // Millimetres become tenths of a millimetre, then display units (hundredths of an
            // inch). Example: 210 mm gives 2100, which gives about 827.
            Result = System.Convert.ToInt32(System.Drawing.Printing.PrinterUnitConvert.Convert(Source * 10 ,
            System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter , System.Drawing.Printing.PrinterUnit.Display));
            return Result;
        }
		/// <summary>
		/// Inverse of MillimeterToPixel. Example: 827 display units convert to about 2101 tenths of
		/// a millimetre, and the integer division by 10 gives 210.
		/// </summary>
		public static int PixelToMillimeter(int Source)
        {
            int Result = 0;        
            Result = System.Convert.ToInt32(System.Drawing.Printing.PrinterUnitConvert.Convert(Source , 
            System.Drawing.Printing.PrinterUnit.Display , System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter) / 10);
            return Result;
        }
		#endregion
		#region 私有方法
        #region 打印控制
        /// <summary>
        /// Draws exactly one page per call. HasMorePages stays false on the last page, which ends
        /// the job.
        /// </summary>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The guard stops drawing if the page counter has run past the calculated pages. More
            // pages are requested only until the last page is reached.
            if (this.currentPage <= this.Pages.Count)
            {
                this.PrintData(e.Graphics);

                if (this.currentPage < this.Pages.Count)
                {
                    //还有其它要打印的的内容
                    e.HasMorePages = true;
                }
                this.currentPage++;
            }
		}
		#region
		/// <summary>
		/// Draws every layout row once at its design Bounds, with no pagination or detail
		/// repetition. Cells go first, then non-wrapping text, with the same DrawCellValue cancel
		/// rules as PrintData.
		/// </summary>
		private void DrawPrint(Graphics g  , int Page)
		{
			foreach (Row row in this.Rows)   
			{
				//先绘制所有非合并的格子
				foreach (Cell cell in row.Cells)
				{
					if(cell.IsMerge == true){
						continue;
					}
					DrawCellEvent evt = new DrawCellEvent(cell);
					// The value event is raised only for cells with an ID. Setting Cancel skips
					// drawing that cell.
					if(this.DrawCellValue != null){
						if(!string.IsNullOrEmpty(cell.ID)){
							this.DrawCellValue(evt);
							if(evt.Cancel == true){
								continue;
							}
						}
					}
					cell.Print(g , evt);
				}
				//先绘制非换行的格子上的文字，防止被合并格子遮挡
				foreach (Cell cell in row.Cells)
				{
					if(cell.IsMerge == true){
						continue;
					}
					if(cell.Wrap == true){
						continue;
					}
					if(this.DrawCellValue != null){
						if(!string.IsNullOrEmpty(cell.ID)){
							DrawCellEvent evt = new DrawCellEvent(cell);
							this.DrawCellValue(evt);
							if(evt.Cancel == true){
								continue;
							}
						}
					}
					cell.PainNoWrapText(g);
				}
			}
		}
		#endregion
		/// <summary>
		/// Prints the page at currentPage once per slice. Layout rows above the detail run are
		/// printed once, the detail run is repeated for each data row in the page range, and rows
		/// below follow, each stacked by the running offset py.
		/// </summary>
		private void PrintData(Graphics g)
		{
			// DetailRows 1 prints one data record per page, using the whole layout.
			if( this._DetailRows == 1){//此参数为1时，表示连续单据
				this.PrintData1(g);
				return;
			}
			int tableWidth = 0;//表格的宽度
			// The design top margin is saved here, because each slice moves _TopMargin down and
			// the value is restored after the loop.
			int tMargin = this._TopMargin;
			for(int p= 0 ; p < this._PageParts ; p++)
			{
				//获取明细行所在的行数
				System.Collections.Generic.List<Point> rowBounds = new System.Collections.Generic.List<Point>();
				RowType lastRowType = RowType.Unknow;
				int fromRow = 0;
				for (int i = 0; i < this.Rows.Count; i++) {
					if(!this.Rows[i].RowType.Equals(lastRowType)){
						rowBounds.Add(new Point(fromRow ,i-1));
						lastRowType = this.Rows[i].RowType;
						fromRow = i;
					}
				}
				rowBounds.Add(new Point(fromRow,this.Rows.Count - 1));
				//获取明细行所在的行号
				int detailFrom = 0;
				int detailTo = 0;
				foreach (Point pm in rowBounds) {
					if(this.Rows[pm.X].RowType.Equals(RowType.PageDetail)){
						detailFrom =  pm.X;
						detailTo = pm.Y;
					}
				}
				// py restarts at 0 for every slice, so each slice lays its rows out from its own
				// top.
				int py = 0;
				#region 先打印除了明细行以外的所有行
				//先打印显示在明细行上方的所有行，如报表页头，报表页头，明细行栏头以及普通行
				for (int j = 0; j < detailFrom; j++) {
					Row row = this.Rows[j];
					//报头的打印
					if(row.RowType.Equals( RowType.ReportHader)){ 
						// The report header prints only on page 1, and the report footer only on
						// the last page.
						if(this.currentPage > 1){//表头只显示在第一页处
							continue;
						}
					}else if (row.RowType.Equals(RowType.PaportFooter)){
						if(this.currentPage != this.Pages.Count){
							continue;
						}
					}//其它行则全部打印
					foreach (Cell cell in row.Cells)
					{
						if(cell.IsMerge == false){
							// PrintBounds is a copy of Bounds with Y replaced by the running
							// offset. Rows stack from the top, and skipped rows take no space.
							cell.PrintBounds = cell.Bounds;
							cell.PrintBounds.Y = py;
							DrawCellEvent evt = new DrawCellEvent(cell);
							if(this.DrawCellValue != null){
								if(!string.IsNullOrEmpty(cell.ID)){
									this.DrawCellValue(evt);
									if(evt.Cancel == true){
										continue;
									}
								}
							}
							cell.Print(g , evt);
						}
						
						// The widest right edge among the printed rows positions the bill label.
						// Merged-away cells also count, because the check sits outside the IsMerge
						// test.
						if(cell.Bounds.Right > tableWidth)
						{
							tableWidth = cell.Bounds.Right;
						}
					}
					//再打印非换行的格子
					foreach (Cell cell in row.Cells){
						if (cell.IsMerge == true)
						{
							continue;
						}
						if (cell.Wrap == true)
						{
							continue;
						}
						cell.PrintBounds = cell.Bounds;
						cell.PrintBounds.Y = py;
						DrawCellEvent evt = new DrawCellEvent(cell);
						if(this.DrawCellValue != null){
							if(!string.IsNullOrEmpty(cell.ID)){
								this.DrawCellValue(evt);
								if(evt.Cancel == true){
									continue;
								}
							}
						}
						cell.PrintNoWrapText(g , evt);
					}
					py += row.Height;
				}
				#endregion
				#region 打印明细行
				// Without a detail source or data view, the detail run is left out entirely and
				// the rows below move up.
				if(this.ibr.getDetailSource() != null && this.ibr.getDetailSource().dataView != null){
					int rowFrom = this.Pages[this.currentPage - 1].RowFrom;
					int rowTo = this.Pages[this.currentPage - 1].RowTo;
					for (int j = rowFrom ; j <= rowTo; j++)
					{
						// Page slots past the end of the data print the detail layout empty, at
						// design height and with dataRow cleared. That is how fixed DetailRows
						// pages are padded.
						if(j < this.ibr.getDetailSource().dataView.Count){
							DataRow drow = this.ibr.getDetailSource().dataView[j].Row;
							for (int rindex = detailFrom ; rindex <= detailTo ; rindex ++ )
							{
								Row row = this.Rows[rindex];
								// Each layout row gets its own height for this data row, so with
								// auto height tall content stretches that row.
								int height = this.getDetailRowHeight(row , drow);
								foreach (Cell cell in row.Cells)
								{
									if(cell.IsMerge == true){
										continue;
									}
									// dataRow is set on the shared Cell object, so the cell shows
									// this data row until the next assignment.
									cell.dataRow = drow;
									cell.PrintBounds = cell.Bounds;
									cell.PrintBounds.Y = py;
									// Detail cells take the height of the data row, not the
									// designed row height.
									cell.PrintBounds.Height = height;
									DrawCellEvent evt = new DrawCellEvent(cell);
									if(this.DrawCellValue != null){
										if(!string.IsNullOrEmpty(cell.ID)){
											this.DrawCellValue(evt);
											if(evt.Cancel == true){
												continue;
											}
										}
									}
									cell.Print(g , evt);
								}
								//再打印非换行的格子
								foreach (Cell cell in row.Cells){
									if (cell.IsMerge == true)
									{
										continue;
									}
									if (cell.Wrap == true)
									{
										continue;
									}
									cell.dataRow = drow;
									cell.PrintBounds = cell.Bounds;
									cell.PrintBounds.Y = py;
									cell.PrintBounds.Height = height;
									DrawCellEvent evt = new DrawCellEvent(cell);
									if(this.DrawCellValue != null){
										if(!string.IsNullOrEmpty(cell.ID)){
											this.DrawCellValue(evt);
											if(evt.Cancel == true){
												continue;
											}
										}
									}
									cell.PrintNoWrapText(g , evt);
								}
								// The next layout row starts below this one's printed height, not
								// its design height.
								py += height;
							}
						}else{
							for (int rindex = detailFrom ; rindex <= detailTo ; rindex ++ )
							{
								Row row = this.Rows[rindex];
								int height = row.Height;
								foreach (Cell cell in row.Cells)
								{
									if(cell.IsMerge == true){
										continue;
									}
									cell.dataRow = null;
									cell.PrintBounds = cell.Bounds;
									cell.PrintBounds.Y = py;
									cell.PrintBounds.Height = height;
									DrawCellEvent evt = new DrawCellEvent(cell);
									if(this.DrawCellValue != null){
										if(!string.IsNullOrEmpty(cell.ID)){
											this.DrawCellValue(evt);
											if(evt.Cancel == true){
												continue;
											}
										}
									}
									cell.Print(g , evt);
								}
								//再打印非换行的格子
								foreach (Cell cell in row.Cells){
									if (cell.IsMerge == true)
									{
										continue;
									}
									if (cell.Wrap == true)
									{
										continue;
									}
									cell.dataRow = null;
									cell.PrintBounds = cell.Bounds;
									cell.PrintBounds.Y = py;
									cell.PrintBounds.Height = height;
									DrawCellEvent evt = new DrawCellEvent(cell);
									if(this.DrawCellValue != null){
										if(!string.IsNullOrEmpty(cell.ID)){
											this.DrawCellValue(evt);
											if(evt.Cancel == true){
												continue;
											}
										}
									}
									cell.PrintNoWrapText(g , evt);
								}
								py += height;
							}
						}
					}
				}
				#endregion
				#region 打印明细行下面的所有行
				//打印显示在明细行下方的所有行，如报表页脚，报表页尾以及普通行
				for (int j = detailTo+1; j < this.Rows.Count; j++) {
					Row row = this.Rows[j];
					//报头的打印
					if(row.RowType.Equals( RowType.ReportHader)){ 
						if(this.currentPage > 1){//表头只显示在第一页处
							continue;
						}
					}else if (row.RowType.Equals(RowType.PaportFooter)){
						if(this.currentPage != this.Pages.Count){
							continue;
						}
					}else if(row.RowType.Equals(RowType.PageFooter) || row.RowType.Equals(RowType.PageHead)){
						//页脚与页头的设置，如果此时是最后一页，而行样式指定了报表最后不显示，则跳过
						if(this.currentPage == this.Pages.Count && (!row.ShowToLastPage)){
							continue;
						}
					}
					//其它行则全部打印
					foreach (Cell cell in row.Cells)
					{
						
						
						if(cell.IsMerge == true){
							continue;
						}
						cell.PrintBounds = cell.Bounds;
						cell.PrintBounds.Y = py;
						DrawCellEvent evt = new DrawCellEvent(cell);
						if(this.DrawCellValue != null){
							if(!string.IsNullOrEmpty(cell.ID)){
								this.DrawCellValue(evt);
								if(evt.Cancel == true){
									continue;
								}
							}
						}
						cell.Print(g , evt);
						
					}
					//再打印非换行的格子
					foreach (Cell cell in row.Cells)
					{
						if(cell.IsMerge == true){
							continue;
						}
						if(cell.Wrap == true){
							continue;
						}
						cell.PrintBounds = cell.Bounds;
						cell.PrintBounds.Y = py;
						DrawCellEvent evt = new DrawCellEvent(cell);
						if(this.DrawCellValue != null){
							if(!string.IsNullOrEmpty(cell.ID)){
								this.DrawCellValue(evt);
								if(evt.Cancel == true){
									continue;
								}
							}
						}
						cell.PrintNoWrapText(g , evt);
					}
					// Rows skipped by the type rules take no space, because py grows only after a
					// row is printed.
					py += row.Height;
				}
				#endregion
				
				//处理下一个部分的打印页面
				this._TopMargin += this.tmp_page_height;
				//打印分隔线
				if(p < this._PageParts-1){
					//不是最后一页
					using(Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Black))
					{
						pen.DashStyle = System.Drawing.Drawing2D.
							DashStyle.Dash;
						// The separator spans from the left margin to the page width minus the
						// left margin. It is drawn only between slices, never after the last one.
						g.DrawLine(pen,this._LeftMargin,this._TopMargin-tMargin,
						           this.tmp_page_width-this._LeftMargin,this._TopMargin-tMargin);
					}
					
				}
				
			}
			// Restored so the design value of TopMargin is unchanged after printing.
			this._TopMargin = tMargin;
			
			// The copy label is drawn vertically, just right of the widest printed row, 4 pixels
			// out.
			if(!string.IsNullOrEmpty(this._right_bill_info))
			{
				// right_bill_Font returns a new Font on each get, and the using block disposes
				// this one.
				using(Font fnt1 = this.right_bill_Font)
				{
					string str = this._right_bill_info;
					System.Drawing.StringFormat sf = new StringFormat();
					sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
					// With vertical text, the measured height is the width the label needs.
					int fwith = (int)g.MeasureString(str , fnt1).Height;

					// -1 centres the label over one page slice. Any other value is used as its Y
					// position.
					if(this._right_bill_info_y == -1)
					{
						sf.Alignment = System.Drawing.StringAlignment.Center;
						sf.LineAlignment = System.Drawing.StringAlignment.Center;
						// The label is placed 4 pixels right of the table's right edge, centred
						// over one slice height from the top margin.
						System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.LeftMargin+tableWidth+4,this.TopMargin,fwith,this.tmp_page_height);
						g.DrawString(str , fnt1 , Brushes.Black , rect , sf);
					}else{
						//指定Y坐标值
						g.DrawString(str , fnt1 , Brushes.Black , this.LeftMargin+tableWidth+4,this._right_bill_info_y,sf);
					}
					sf.Dispose();
				}
			}
		}
		#region 单据打印
		//单据打印--采购单的打印
		private void PrintData1(Graphics g)
		{
			//记录当前绘制的页号
			int pageNumber = this.currentPage - 1;//记录当前打印记录集所在的行数
			int tableWidth = 0;//表格的宽度
			int tMargin = this._TopMargin;
			for(int p= 0 ; p < this._PageParts ; p++)
			{
                // Every layout row, detail rows included, is bound to this one record, and rows
                // are stacked from the top at design height.
                System.Data.DataRow ownRow = null;//记录单据所在的行数
                if (ibr.getDetailSource().dataView[pageNumber] != null)
                {
                    ownRow = ibr.getDetailSource().dataView[pageNumber].Row;
                }
				
				int py=0;
				

				for (int j = 0; j < this.Rows.Count; j++) {
					Row row = this.Rows[j];
					//报头的打印
					if(row.RowType.Equals( RowType.ReportHader)){ 
						if(this.currentPage > 1){//表头只显示在第一页处
							continue;
						}
					}else if (row.RowType.Equals(RowType.PaportFooter)){
						if(this.currentPage != this.Pages.Count){
							continue;
						}
					}
					foreach (Cell cell in row.Cells)
					{
						if(cell.IsMerge == false){
							cell.PrintBounds = cell.Bounds;
							cell.PrintBounds.Y = py;
							cell.dataRow = ownRow;
							DrawCellEvent evt = new DrawCellEvent(cell);
							if(this.DrawCellValue != null){
								if(!string.IsNullOrEmpty(cell.ID)){
									this.DrawCellValue(evt);
									if(evt.Cancel == true){
										continue;
									}
								}
							}
							cell.Print(g , evt);
						}
						
						if(cell.Bounds.Right > tableWidth)
						{
							tableWidth = cell.Bounds.Right;
						}
					}
					//再打印非换行的格子
					foreach (Cell cell in row.Cells)
					{
						if(cell.IsMerge == true){
							continue;
						}
						if(cell.Wrap == true){
							continue;
						}
						cell.PrintBounds = cell.Bounds;
						cell.PrintBounds.Y = py;
						cell.dataRow = ownRow;
						DrawCellEvent evt = new DrawCellEvent(cell);
						if(this.DrawCellValue != null){
							if(!string.IsNullOrEmpty(cell.ID)){
								this.DrawCellValue(evt);
								if(evt.Cancel == true){
									continue;
								}
							}
						}
						cell.PrintNoWrapText(g , evt);
					}
					py += row.Height;
				}
			}
		}
		#endregion
		#endregion
		#region 打印对话框
		/// <summary>
		/// Shows the page setup dialog on a clone of the document's settings. It returns the new
		/// settings on OK. On cancel or any exception it returns the document's existing settings.
		/// </summary>
		protected virtual System.Drawing.Printing.PageSettings ShowPageSetupDialog(System.Drawing.Printing.PrintDocument printDocument)
        {
            System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();
            System.Windows.Forms.PageSetupDialog dlg = new System.Windows.Forms.PageSetupDialog();
            ps = printDocument.DefaultPageSettings;
            try
            {
                dlg.Document = printDocument;
                System.Drawing.Printing.Margins margins = printDocument.DefaultPageSettings.Margins;
                //轉換成公制單位 
                if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                {
                    margins = System.Drawing.Printing.PrinterUnitConvert.Convert
                        (margins,System.Drawing.Printing.PrinterUnit.Display,System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter );

                }
                // The dialog edits a clone, so the document settings change only when the user
                // presses OK.
                System.Drawing.Printing.PageSettings pageSetting = (System.Drawing.Printing.PageSettings)printDocument.DefaultPageSettings.Clone();
                dlg.PageSettings = pageSetting;  
                
                
                dlg.PageSettings.Margins = margins;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ps = dlg.PageSettings;
                    // Only an OK result writes the edited settings back to the document.
                    printDocument.DefaultPageSettings = dlg.PageSettings; 
                }
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {

            }
            catch (System.Exception)
            {

            }
            finally
            {
                // The dialog is disposed on every path, including the exception paths.
                dlg.Dispose();
                dlg = null;
            }
            return ps;
        }
		
		/// <summary>
		/// Converts a point from hundredths of an inch to pixels, using each axis's own dpi.
		/// </summary>
		private static System.Drawing.Point PhysicalToPixels(System.Drawing.Point physical, System.Drawing.Point dpi)
        {
            return new System.Drawing.Point(
                PhysicalToPixels(physical.X, dpi.X),
                PhysicalToPixels(physical.Y, dpi.Y)
            );
        }

        /// <summary>
        /// Converts a size from hundredths of an inch to pixels, axis by axis.
        /// </summary>
        private static System.Drawing.Size PhysicalToPixels(System.Drawing.Size physicalSize, System.Drawing.Point dpi)
        {
            return new System.Drawing.Size(
                PhysicalToPixels(physicalSize.Width, dpi.X),
                PhysicalToPixels(physicalSize.Height, dpi.Y)
            );
        }
        private static int PhysicalToPixels(int physicalSize, int dpi)
        {
            // Physical units are hundredths of an inch. Example: 850 at 96 dpi gives 816 pixels.
            return (int)(physicalSize * dpi / 100.0);
        }

        /// <summary>
        /// Converts a point from pixels to hundredths of an inch, using each axis's own dpi.
        /// </summary>
        private static System.Drawing.Point PixelsToPhysical(System.Drawing.Point pixels, System.Drawing.Point dpi)
        {
            return new System.Drawing.Point(
                PixelsToPhysical(pixels.X, dpi.X),
                PixelsToPhysical(pixels.Y, dpi.Y)
            );
        }

        /// <summary>
        /// Converts a size from pixels to hundredths of an inch, axis by axis.
        /// </summary>
        private static System.Drawing.Size PixelsToPhysical(System.Drawing.Size pixels, System.Drawing.Point dpi)
        {
            return new System.Drawing.Size(
                PixelsToPhysical(pixels.Width, dpi.X),
                PixelsToPhysical(pixels.Height, dpi.Y)
            );
        }
        /// <summary>
        /// The result is truncated toward zero, so a round trip through PhysicalToPixels can lose a
        /// unit.
        /// </summary>
        public static int PixelsToPhysical(int pixels, int dpi)
        {
            // Example: 816 pixels at 96 dpi gives 850 hundredths of an inch.
            return (int)((pixels * 100.0) / dpi);
        }
		#endregion
		#endregion
		#endregion

		#region 票据联信息
		[NodeAttrib("right_bill_info" , "")]
		[System.ComponentModel.DisplayName("票据联信息")]
		[System.ComponentModel.Description("如果设置了票据联信息如存根联，客户联等。将在单据的最右边竖向打印")]
		[System.ComponentModel.Category("票据联信息")]
		public string right_bill_info {
			// An empty string turns the vertical label off in PrintData.
			get{ return this._right_bill_info;}
			set{ this._right_bill_info = value;}
		}
		[NodeAttrib("right_bill_info_y" , "-1")]
		[System.ComponentModel.DisplayName("Y坐标")]
		[System.ComponentModel.Description("票据联信息的Y坐标，默认值为-1表标居中对齐，否则以此值为上边距")]
		[System.ComponentModel.Category("票据联信息")]
		public int right_bill_info_y {
			// Read as the absolute Y in page coordinates when it is not -1.
			get { return this._right_bill_info_y;}
			set { this._right_bill_info_y = value;}
		}
		[System.ComponentModel.DisplayName("字体")]
		[System.ComponentModel.Category("票据联信息")]
		 public System.Drawing.Font right_bill_Font
		 {
			get { 
				// Each get returns a new Font built from the three stored parts. The caller owns
				// it, which is why PrintData disposes it.
				return new Font(right_bill_FontName , right_bill_FontSize , right_bill_FontStyle);
			}
			set {
				// The font is stored as name, style and size, so each part is saved to XML
				// separately.
				right_bill_FontName = value.Name;
				// Setting the font only copies its parts, so the caller keeps ownership of the
				// Font it passed in.
				right_bill_FontStyle = value.Style;
				right_bill_FontSize = value.Size;
				this.Refresh();
			}
		 }
		[NodeAttrib("right_bill_FontName" , "宋体")]
		[System.ComponentModel.Browsable(false)]
		public string right_bill_FontName
		{
			get {
				return this._right_bill_FontName;
			}
			set {
				this._right_bill_FontName = value;
			}
		}
		[NodeAttrib("right_bill_FontStyle" , System.Drawing.FontStyle.Regular)]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.FontStyle right_bill_FontStyle
		{
			get {
				return this._right_bill_FontStyle;
			}
			set {
				this._right_bill_FontStyle = value;
			}
		}
		[NodeAttrib("right_bill_FontSize" , 9f)]
		[System.ComponentModel.Browsable(false)]
		public float right_bill_FontSize
		{
			get {
				return this._right_bill_FontSize;
			}
			set {
				this._right_bill_FontSize = value;
			}
		}
		#endregion

        #region IXmlAction 成员

        /// <summary>
        /// Writes the grid's mapped properties, then a Columns element with one child per column,
        /// then a Rows element whose row children hold their cells in column order. SetByXmlNode
        /// rebuilds cells by position, so this order carries the layout.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument doc)
        {   
        	// A report without an ID gets a new GUID on save, so the printer stored in the
        	// registry has a stable key.
        	if(string.IsNullOrEmpty(this._ReportID)){
        		this._ReportID = Guid.NewGuid().ToString();
        	}
            XmlNode gridNode =XmlNodeActionHelp.WriteNodeForClass("Grid" , this , doc);

            //将报表主对象加入
            
            XmlNode columns=doc.CreateElement("Columns");
           
            foreach (ColumnStyle col in this.ColumnStyles)
            {
                columns.AppendChild(XmlNodeActionHelp.WriteNodeForClass("Column", col, doc));
            }
            
            gridNode.AppendChild(columns);

            XmlNode rows =doc.CreateElement("Rows");
            
            foreach (Row row in this.Rows)
            {
                XmlNode rowEle = XmlNodeActionHelp.WriteNodeForClass("Row", row, doc);
                
                foreach (Cell cell in row.Cells)
                {
                    XmlNode cellEle = cell.ToXmlNode(doc);
                    
                    rowEle.AppendChild(cellEle);
                   
                }
                
                rows.AppendChild(rowEle);
            }
            
            gridNode.AppendChild(rows);
            return gridNode;
        }

        public void SetByXmlNode(XmlNode GridNode)
        {
            // The old layout is cleared before the node is checked, so a bad or empty node still
            // leaves an empty grid.
            this.Rows.Clear();
            this.ColumnStyles.Clear();
            // An empty or null node leaves the grid with no rows and no columns.
            if (GridNode == null || GridNode.ChildNodes.Count == 0)
            {
                return;
            }
            // The grid's own mapped properties, such as paper and margins, are applied before
            // columns and rows are rebuilt.
            XmlNodeActionHelp.WriteClassForNode(this, GridNode);

            // Both Columns and Rows child elements are required once the node has children,
            // because they are walked directly.
            XmlNode cols = GridNode.SelectSingleNode("Columns");
            XmlNode rows = GridNode.SelectSingleNode("Rows");

            foreach (XmlNode col in cols.ChildNodes)
            {
                ColumnStyle colStyle = new ColumnStyle(this);
                XmlNodeActionHelp.WriteClassForNode(colStyle, col);
                this.ColumnStyles.Add(colStyle);
            }

            foreach (XmlNode row in rows.ChildNodes)
            {
                Row row1 = new Row(this);
                XmlNodeActionHelp.WriteClassForNode(row1, row);
                foreach (XmlNode cell in row.ChildNodes)
                {
                    
                    // A plain Cell is created first to own the row link. A CellType attribute then
                    // swaps it for the matching subclass.
                    Cell cell1 = new Cell(row1);
                    //识别单元格的类型
                    if(cell.Attributes["CellType"] != null)
                    {
                    	// The stored CellType picks the cell subclass. A name that is not in the
                    	// enum makes Enum.Parse throw.
                    	CellType celltype = (CellType)Enum.Parse(typeof(CellType) ,cell.Attributes["CellType"].Value);
                    	cell1 =cell1.getObjectCell(celltype);
                    }
                    // The cell reads its own attributes, including its spans, which the merge pass
                    // below uses.
                    cell1.SetByXmlNode(cell);
                    row1.Cells.Add(cell1);
                }
	            
                this.Rows.Add(row1);
            }
            // After loading, cells covered by a merge are linked to the merging cell through
            // ParentCell.
            System.Collections.Generic.List<Cell> spanCells = new System.Collections.Generic.List<Cell>();
            foreach (Row row  in this.Rows) {
            	foreach (Cell cell in row.Cells) {
            		if(cell.RowSpan > 1 || cell.ColSpan>1){
            			spanCells.Add(cell);
            		}
            	}
            }
            foreach (Cell cell in spanCells) {
            	for (int i = cell.RowIndex; i < (cell.RowSpan + cell.RowIndex); i++) {
            		for (int j = cell.ColumnIndex; j < (cell.ColSpan + cell.ColumnIndex -1); j++) {
            			if(cell!= this.Rows[i].Cells[j])
            			this.Rows[i].Cells[j].ParentCell = cell;
            		}
            	}
            }
            // Bounds are not stored in the XML, so they are rebuilt from row heights and column
            // widths.
            this.resetBound();
            this.Refresh();
        }

        #endregion
		//重置单元格入参
		public void resetBound()
		{
			// Plain cells are laid out first. Spanning cells then keep their X and Y and get the
			// combined size.
			System.Collections.Generic.List<Cell> spanCells = new System.Collections.Generic.List<Cell>();
			//先算所有普通的单元格大小
			int yHeight = 0;
			// Plain layout, traced: heights 20,30 and widths 50,60 put cell [1][1] at X 50, Y 20,
			// size 60x30.
			for (int i = 0; i < this.Rows.Count; i++) {
				int xWidth = 0;
				for (int j = 0; j < this.ColumnStyles.Count; j++) {
					// A spanning cell is remembered here and resized after the plain layout. Its
					// top-left position comes from this pass.
					if(this.Rows[i].Cells[j].ColSpan >1 || this.Rows[i].Cells[j].RowSpan>1 ){
						spanCells.Add(this.Rows[i].Cells[j]);
					}
					this.Rows[i].Cells[j].Bounds = new Rectangle(xWidth , yHeight ,
					                                             this.ColumnStyles[j].Width ,
					                                             this.Rows[i].Height);
					xWidth+=this.ColumnStyles[j].Width;
				}
				yHeight += this.Rows[i].Height;
			}
			//再算合清单元格坐标
			foreach (Cell cell in spanCells) {
				//先算高度
				int height = 0;
				
				// Row heights from the cell's own row through its RowSpan rows are summed into its
				// height.
				for (int i = cell.RowIndex; i < (cell.RowIndex + cell.RowSpan); i++) {
					height += this.Rows[i].Height;
				}
				int width = 0;
				for (int j = cell.ColumnIndex; j < (cell.ColumnIndex + cell.ColSpan-1); j++) {
					width += this.ColumnStyles[j].Width;
				}
				cell.Bounds = new Rectangle(cell.Bounds.X , cell.Bounds.Y , width ,height);
			}
			
			// Height and Width are recomputed from the restored layout, which also resizes the
			// PictureBox and repaints.
			int h = 0;
			foreach (Row  row in this.Rows) {
				h += row.Height;
			}
			// Setting Height and Width also resizes the PictureBox.
			this.Height = h;
			
			int w = 0;
			foreach (ColumnStyle col in this.ColumnStyles) {
				w+= col.Width;
			}
			this.Width = w;
		}

	}
}
