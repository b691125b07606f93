// Stand-in for the framework type Test.Creation.ApplicationTest.CheckedListBoxItemSelector: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// A checked list of <see cref="IItemSelectorItem"/>s. Checking or unchecking an item writes
	/// its Checked and then raises <see cref="ItemCheckChanged"/>.
	/// </summary>
	public class CheckedListBoxItemSelector : UserControl, IItemSelectorUI
	{
		private ListView listView;
		private ColumnHeader column;
		private IItemSelectorItem[] items = new IItemSelectorItem[0];
		private IconifiedListViewItem clickItem;
		private bool renewing;

		#region Constructors

		/// <summary>Creates an empty list.</summary>
		public CheckedListBoxItemSelector()
		{
			this.listView = new ListView();
			this.column = new ColumnHeader();
			this.listView.Dock = DockStyle.Fill;
			this.listView.View = View.Details;
			this.listView.CheckBoxes = true;
			this.listView.FullRowSelect = true;
			this.listView.MultiSelect = false;
			this.listView.HideSelection = false;
			this.listView.HeaderStyle = ColumnHeaderStyle.None;
			this.listView.Columns.Add(this.column);
			this.listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
			this.listView.MouseDown += new MouseEventHandler(listView_MouseDown);
			this.listView.Resize += new EventHandler(listView_Resize);
			this.Controls.Add(this.listView);
			this.Size = new Size(150, 150);
		}

		#endregion

		#region Events

		/// <summary>Raised after the user checked or unchecked an item (Item: its descriptor).</summary>
		public event ItemSelectorEventHandler ItemCheckChanged;

		#endregion

		#region Properties

		/// <summary>The item last pressed with the mouse, or null.</summary>
		public IconifiedListViewItem ClickItem
		{
			get { return clickItem; }
		}

		#endregion

		#region Methods

		/// <summary>Shows the given items, each checked as its Checked says.</summary>
		/// <param name="newItems">The items, in list order.</param>
		public void RenewItems(IItemSelectorItem[] newItems)
		{
			this.items = (newItems != null) ? newItems : new IItemSelectorItem[0];
			this.clickItem = null;
			renewing = true;
			try
			{
				listView.BeginUpdate();
				listView.Items.Clear();
				foreach (IItemSelectorItem item in items)
				{
					ListViewItem row = new ListViewItem((item.Descriptor != null) ? item.Descriptor.Name : string.Empty);
					row.Tag = item;
					row.Checked = item.Checked;
					listView.Items.Add(row);
				}
				listView.EndUpdate();
				FitColumn();
			}
			finally
			{
				renewing = false;
			}
		}

		/// <summary>The items shown, with their current Checked.</summary>
		/// <returns>The items, in list order.</returns>
		public IItemSelectorItem[] GetItems()
		{
			return (IItemSelectorItem[])items.Clone();
		}

		/// <summary>Checks or unchecks the item at a list position, as a click on its box does.</summary>
		/// <param name="index">The position.</param>
		/// <param name="check">True to check.</param>
		public void SetItemChecked(int index, bool check)
		{
			listView.Items[index].Checked = check;
		}

		/// <summary>Toggles the check of the focused item (the Edit menu's Select).</summary>
		public void ToggleFocusedItem()
		{
			ListViewItem row = listView.FocusedItem;
			if (row == null && listView.SelectedItems.Count > 0)
			{
				row = listView.SelectedItems[0];
			}
			if (row != null)
			{
				row.Checked = !row.Checked;
			}
		}

		#endregion

		#region Event handlers

		private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			IItemSelectorItem item = e.Item.Tag as IItemSelectorItem;
			if (renewing || item == null || item.Checked == e.Item.Checked)
			{
				return;
			}
			item.Checked = e.Item.Checked;
			if (ItemCheckChanged != null)
			{
				ItemCheckChanged(this, new ItemSelectorEventArgs(item.Descriptor));
			}
		}

		private void listView_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewItem row = listView.GetItemAt(e.X, e.Y);
			IItemSelectorItem item = (row != null) ? row.Tag as IItemSelectorItem : null;
			clickItem = (item != null) ? new IconifiedListViewItem(item.Descriptor) : null;
		}

		private void listView_Resize(object sender, EventArgs e)
		{
			FitColumn();
		}

		private void FitColumn()
		{
			column.Width = Math.Max(40, listView.ClientSize.Width - 4);
		}

		#endregion
	}
}
