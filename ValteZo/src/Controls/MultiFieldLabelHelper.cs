/*
 * Turns a data control's label into a field switcher. When the filter item lists alternative
 * fields, the label gets an icon, a hover border and a drop-down menu, and picking an entry sets
 * the control's FieldName and label text.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using ValteZo.Properties;
using ValteZo.Vo;

namespace ValteZo.Controls
{
	public class MultiFieldLabelHelper
	{
		private dDataControlBase _control;

		private FilterItem _item;

		private ContextMenuStrip menu;

		private Label lblTitle;

		/// <summary>
		/// The caller keeps no reference; once items exist, the label's event subscriptions hold
		/// the instance alive.
		/// </summary>
		public static void Handle(dDataControlBase control, FilterItem item)
		{
			new MultiFieldLabelHelper(control, item);
		}

		public MultiFieldLabelHelper(dDataControlBase control, FilterItem item)
		{
			_control = control;
			_item = item;
			// With null or empty items nothing is wired and menu stays null.
			if (item.items != null && item.items.Count > 0)
			{
				control.lblDispLabel.MouseEnter += Control_MouseEnter;
				control.lblDispLabel.MouseLeave += Control_MouseLeave;
				control.lblDispLabel.Click += LblDispLabel_Click;
				lblTitle = (control.lblDispLabel as Label);
				lblTitle.Image = Resources.detail;
				lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
				lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				lblTitle.AutoSize = false;
				lblTitle.Width = control.LabelWidth - 10;
				lblTitle.Height = 18;
				lblTitle.Cursor = Cursors.Hand;
				// The first entry carries the item's own title and field, so the user can return
				// to the default field.
				menu = new ContextMenuStrip();
				ToolStripMenuItem mm = new ToolStripMenuItem(item.title);
				mm.Tag = item.field;
				mm.Click += Mnu_Click;
				menu.Items.Add(mm);
				foreach (FieldItem f in item.items)
				{
					mm=new ToolStripMenuItem(f.title);
					mm.Tag = f.field;
					mm.Click += Mnu_Click;
					menu.Items.Add(mm);
				}
			}
		}

		private void LblDispLabel_Click(object sender, EventArgs e)
		{
			// Offsetting by the label height opens the menu just below it.
			menu.Show(_control.lblDispLabel, new System.Drawing.Point(0, _control.lblDispLabel.Height));
		}

		private void Mnu_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mm = sender as ToolStripMenuItem;
			// Tag holds the field name stored when the entry was built.
			_control.FieldName = mm.Tag.ToString();
			_control.lblDispLabel.Text = mm.Text;
		}

		private void Control_MouseLeave(object sender, EventArgs e)
		{
			lblTitle.BorderStyle = BorderStyle.None;
		}

		private void Control_MouseEnter(object sender, EventArgs e)
		{
			lblTitle.BorderStyle = BorderStyle.FixedSingle;
		}
	}
}
