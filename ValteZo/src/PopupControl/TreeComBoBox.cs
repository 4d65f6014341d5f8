/*
 * Shows a tree in the drop-down of a combo box and keeps the combo's display in step with the
 * chosen tree node. InitialTreeView must run first: it builds the tree from a DataTable, links
 * each row to its children through the parent column, and stores each row in its node's Tag. It
 * can also add a "(所有)" root or a "无" entry that stands for no choice. Picking a node puts its
 * text into the combo, closes the popup and raises SelectValueChanged, while setValue and setText
 * choose a node by searching the tree. SelectedRow, CurrentText and CurrentValue read the tree
 * view's own selection, not the public SelectedNode field.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.Drawing;



namespace PopupControl
{
	/// <summary>
	/// Popup combo box with a tree view for choosing a node from hierarchical data.
	/// </summary>
	public class TreeComBoBox : PopupComboBox
	{
		/// <summary>
		/// Public copy of the chosen node, set by selection handlers and the setters; the read-only
		/// properties below use tview.SelectedNode instead.
		/// </summary>
		public TreeNode SelectedNode;

		public string DispField;
		public string ValueField;
		public string OrderField;
		/// <summary>
		/// Default parent column name; InitialTreeView overwrites it, and LoadSubNodes reads this
		/// field rather than a parameter.
		/// </summary>
		public string parentField = "parent_id";

		/// <summary>
		/// Node to select after a build; both InitialTreeView and LoadSubNodes assign it, so the
		/// last matching node in build order wins.
		/// </summary>
		TreeNode nodeSel;
		public DataTable dtData;

		/// <summary>
		/// When true, Nodes[0] is a node without a row ("(所有)" or "无") that stands for no value,
		/// and setValue selects it for empty input.
		/// </summary>
		bool allowNull;

		TreeView tview;

		public TreeComBoBox() : base()
		{

			IntegralHeight = false;

			this.DropDownStyle = ComboBoxStyle.DropDownList;
			PopupContainer c = new PopupContainer();
			tview = new TreeView();
			c.Controls.Add(tview);

			c.Padding = new Padding(0, 0, 0, 14); // compensate for sizegrip reservation
			tview.Dock = DockStyle.Fill;
			tview.BorderStyle = BorderStyle.None;
			tview.BackColor = SystemColors.Window;
			tview.MinimumSize = new Size(1, 1);
			// The tree is kept between 1×1 and 500×500 pixels however far the resizable popup is
			// dragged.
			tview.MaximumSize = new Size(500, 500);
			tview.FullRowSelect =true;

			DropDownControl = c;

			dropDown.Resizable = true;

			tview.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tview_NodeMouseDoubleClick);
			tview.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tview_NodeMouseClick);
		     tview.AfterSelect += new TreeViewEventHandler(this.Tview_AfterSelect);

        }

		/// <summary>
		/// The combo uses DropDownList style, so it can only display a list item; its list is
		/// reduced to the one node text at index 0 before the popup closes and SelectValueChanged
		/// is raised.
		/// </summary>
		private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if(e.Node !=null)
			{
				this.Items.Clear();
				this.Items.Add(e.Node.Text);
				this.SelectedIndex = 0;

				dropDown.Close();
				this.Focus();
				this.SelectedNode = e.Node;

				
				if (this.SelectValueChanged != null)
				{
					this.SelectValueChanged(this, null);
				}

			}
		}


       /// <summary>
       /// Raised after a node is chosen in the tree; handlers receive this control as sender and
       /// null event args.
       /// </summary>
       public event EventHandler SelectValueChanged;

        /// <summary>
        /// 树点击处理，暂不使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tview_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
        }

		/// <summary>
		/// A double-click closes the popup and raises the event even on the already selected node,
		/// where AfterSelect does not fire; the combo's item is not changed here.
		/// </summary>
		private void tview_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			dropDown.Close();
			this.Focus();
			this.SelectedNode = e.Node;
			if (this.SelectValueChanged != null)
			{
				this.SelectValueChanged(this, null);
			}
		}


		/// <summary>
		/// 给控件初始化
		/// </summary>
		/// <param name="dt">TreeView的数据源</param>
		/// <param name="dispField">dt的字段名，控件显示的Text为该字段值</param>
		/// <param name="valueField">dt的字段名，控件取值时，返回的值或选定时，for myOA this is category_id</param>
		/// <param name="parentField">spec the parent relation in a dt and child</param>
		/// <param name="value">控件起始时显示的值 或值类型的文本 ，for myOA this is category_id</param>
		/// <param name="AllFlag">以(所有)代表所有内容显示，并取值为DBNull.Value </param>
		/// <param name="orderField">排序的列名，如name desc 排序默认</param>
		/// <param name="allowNull">是否允许空值，即是否允许不选择节点，当允许不选择任何节点时，取值为DBNull.Value</param>
		public void InitialTreeView(DataTable dt, string dispField, string valueField, string parentField, string value,
			bool AllFlag, string orderField, bool allowNull)
		{

			// These fields are reused by LoadSubNodes, the setters and CurrentValue, so this
			// method must run before them.
			this.dtData = dt;
			this.allowNull = allowNull;
			this.DispField = dispField ;
			this.ValueField = valueField;
			this.OrderField = orderField;
			this.parentField = parentField;

			// Image indexes: 0 for the "(所有)" root, 1 for data nodes, 2 for the "无" node.
			ImageList img = new ImageList();
			img.Images.Add(ValteZo.Properties.Resources.home);
			img.Images.Add(ValteZo.Properties.Resources.folder);
			img.Images.Add(ValteZo.Properties.Resources.item);
			tview.ImageList = img;

			TreeNode nodeAll = null;
			nodeSel = null;
			tview.Nodes.Clear();

			// Only AllFlag together with allowNull adds a "(所有)" root with no Tag, and every
			// top-level row is then hung under it; AllFlag alone has no effect.
			if (AllFlag & allowNull)
			{
				nodeAll = new TreeNode("(所有)");
				nodeAll.ImageIndex = 0;
				nodeAll.SelectedImageIndex = 0;
				tview.Nodes.Add(nodeAll);
			}

			// All rows come back sorted by orderField, but only rows whose parent value is DBNull
			// or empty become top-level nodes; the rest are reached through LoadSubNodes.
			DataRow[] drows = dt.Select(null, orderField);

			foreach (DataRow r in drows)
			{
				if (r[parentField] == DBNull.Value || string.IsNullOrEmpty(r[parentField].ToString()) )      
				{
					TreeNode n = new TreeNode();
					n.ImageIndex = 1;
					n.SelectedImageIndex = 1;
					n.Text = r[dispField].ToString();
					n.Tag = r;
					// The match is case-insensitive on the text form, so value "abc" selects a row
					// whose key is "ABC".
					if (!string.IsNullOrEmpty(value) && (r[ValueField].ToString().ToLower().Equals(value.ToLower())))
					{
						nodeSel = n;
					}

							LoadSubNodes(n, r[valueField].ToString(), dt, dispField, valueField, value);

					if (AllFlag & allowNull)
					{
						nodeAll.Nodes.Add(n);
					}
					else
					{
						tview.Nodes.Add(n);
					}
				}
			}

			// With allowNull but no AllFlag, an untagged "无" node goes first and becomes the
			// selection when no row matched value.
			if(!AllFlag & allowNull)
			{
				TreeNode na = new TreeNode("无", 2, 2);
				tview.Nodes.Insert(0, na);
				if (nodeSel == null)
				{
					nodeSel = na;
				}
			}


			if (nodeAll != null)
			{
				nodeAll.Expand();
			}




			SelectedNode = nodeSel;

			this.Text = "(所有)";

			// Selection preference: the matched node, then the "(所有)" root, else nothing.
			if (nodeSel != null)
			{

				tview.SelectedNode = nodeSel;
			}
			else if(nodeAll!=null)
			{
				tview.SelectedNode = nodeAll;
			}
			else
			{
				tview.SelectedNode = null;
			}

			if (tview.SelectedNode != null)
			{
				this.Items.Clear();
				this.Items.Add(tview.SelectedNode.Text);
				this.SelectedIndex = 0;
			}
        }

		/// <summary>
		/// 加载子节点，递归，为快速可以删除SelectedItem=value的设置节点，以置SelectedItem
		/// </summary>
		/// <param name="nodeParent">父节点</param>
		/// <param name="parent_id">指定的父ID,与dt的valueField指定的类型一致</param>
		/// <param name="dt">数据源</param>
		/// <param name="dispField">dt的显示字段名，treeNode显示为此字段的值</param>
		/// <param name="valueField">节点的取值Tag，Key=dt的valueField列值</param>
		private void LoadSubNodes(TreeNode nodeParent, string parent_id, DataTable dt,
			string dispField, string valueField, string value)
		{
			// Children are rows whose parent column equals parent_id as a quoted literal, with
			// quotes doubled for DataTable expression syntax, e.g. a'b becomes 'a''b'. Parent
			// links must not form a cycle, or this recursion never ends.
			DataRow[] drows = dt.Select(parentField + "='" + (parent_id ?? "").Replace("'", "''") + "'", OrderField);

			foreach (DataRow r in drows)
			{
				TreeNode n = new TreeNode();
				n.ImageIndex = 1;
				n.SelectedImageIndex = 1;
				n.Text = r[dispField].ToString();
				n.Tag = r;

				if (!string.IsNullOrEmpty(value) && (r[ValueField].ToString().ToLower().Equals(value.ToLower())))
				{
					nodeSel = n;
				}
				// Each child takes its parent's context menu.
				n.ContextMenuStrip = nodeParent.ContextMenuStrip;
				LoadSubNodes(n, r[valueField].ToString(), dt, dispField, valueField, value);

				// The node is attached only after its whole subtree is built.
				nodeParent.Nodes.Add(n);
			}
		}

		private void tview_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.Items.Clear();
			this.Items.Add(e.Node.Text);
			this.SelectedIndex = 0;
			dropDown.Close();
			this.Focus();
		}		


		/// <summary>
		/// Null, DBNull and "" select Nodes[0] when allowNull is set and clear the selection
		/// otherwise; any other value is matched as text against ValueField.
		/// </summary>
		public void setValue(object o)
		{
			
			if (o == null || o == DBNull.Value || o.ToString() == "")
			{
				if (allowNull)
				{
					tview.SelectedNode = tview.Nodes[0];
					this.SelectedNode = tview.SelectedNode;
					this.Items.Clear();
					this.Items.Add(tview.Nodes[0].Text);
					this.SelectedIndex = 0;
					return;
				}
				else
				{
					// The tree selection is cleared too, so CurrentValue and SelectedRow read
					// no value.
					tview.SelectedNode = null;
					this.SelectedNode = null;
					this.SelectedIndex = -1;
					return;
				}
			}
			// Cleared first so the check after the search shows whether any node matched.
			this.SelectedNode = null;
			this.setValueNode(tview.Nodes, this.ValueField, o.ToString());
			// No node holds the value: nothing stays selected.
			if (this.SelectedNode == null)
			{
				tview.SelectedNode = null;
				this.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Matches against DispField. Empty text only clears the combo's index, and text with no
		/// match keeps the earlier selection.
		/// </summary>
		public void setText(string o)
		{
			if (string.IsNullOrEmpty(o))
			{
				this.SelectedIndex = -1;
				return;
			}
			this.setValueNode(tview.Nodes, this.DispField, o);

			
		}

		/// <summary>
		/// Depth-first search of the rows in node Tags; nodes without a DataRow are skipped, but
		/// their children are still searched.
		/// </summary>
		private void setValueNode(TreeNodeCollection nodes, string field, string strValue)
		{
			if (string.IsNullOrEmpty(strValue) && this.allowNull)
			{
				this.tview.SelectedNode = tview.Nodes[0];
				this.SelectedNode = tview.SelectedNode;
				this.Items.Clear();
				this.Items.Add(tview.Nodes[0].Text);
				this.SelectedIndex = 0;
				return;
			}

			foreach (TreeNode n in nodes)
			{
				if (n.Tag is DataRow)
				{
					DataRow r = (DataRow)n.Tag;
					// The comparison uses the current culture and ignores case.
					if (r[field].ToString().Equals(strValue, StringComparison.CurrentCultureIgnoreCase))
					{
						tview.SelectedNode = n;
						this.SelectedNode = tview.SelectedNode;
						n.Expand();
						this.Items.Clear();
						this.Items.Add(n.Text);
						this.SelectedIndex = 0;
						// This return leaves only the current level, so the caller's loop goes on
						// with later siblings, and a later match can replace one found deeper.
						return; //已找到，结束函数
					}
	
				}
				setValueNode(n.Nodes, field, strValue);
			}
		}



		/// <summary>
		/// Null when nothing is selected or the selected node carries no row, as with "无" and
		/// "(所有)".
		/// </summary>
		public DataRow SelectedRow
		{
			get
			{
				if (tview.SelectedNode == null)
				{
					return null;
				}
				else
				{
					return tview.SelectedNode.Tag as DataRow ;
				}
			}
		}

		public TreeView treeView
		{
			get
			{
				return tview;
			}
		}
		
		public object CurrentText
		{
			get
			{
				if (tview.SelectedNode == null)
				{
					return null;
				}
				else
				{
					return tview.SelectedNode.Text;
				}
			}
		}

		/// <summary>
		/// DBNull.Value means no choice: nothing selected, the "(所有)" root, or a node without a
		/// row; otherwise the row's ValueField cell is returned.
		/// </summary>
		public object CurrentValue
		{
			get
			{
				if (tview.SelectedNode == null)
				{
					return DBNull.Value ;
				}
				else
				{
					if (tview.SelectedNode.Text.Equals("(所有)"))
					{
						return DBNull.Value;
					}

					DataRow r = tview.SelectedNode.Tag as DataRow;
					if (r == null)
					{
						return DBNull.Value;
					}
					return r[this.ValueField];
				}
			}
		}

		/// <summary>
		/// Reads and sets the popup window's width; DropDownHeight below does the same for its
		/// height.
		/// </summary>
		public int DropDownWidth
		{
			get
			{
				return this.dropDown.Width;
			}
			set
			{
				this.dropDown.Width = value;
			}

		}

		public int DropDownHeight
		{
			get
			{
				return this.dropDown.Height;
			}
			set
			{
				this.dropDown.Height = value;
			}

		}

	} // class

} // namespace
