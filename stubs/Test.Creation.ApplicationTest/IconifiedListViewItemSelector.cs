// Stand-in for the framework type Test.Creation.ApplicationTest.IconifiedListViewItemSelector: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// A list of descriptors with icons (large icons, or small icons in a details view). The list
	/// can be narrowed by keywords or by regular expressions; items protected by a password carry
	/// a lock mark, read-only items are greyed. Typing while the list has the focus finds an item
	/// by the start of its name (the find box at the bottom).
	/// </summary>
	public class IconifiedListViewItemSelector : UserControl, IItemSelectorUI
	{
		private const int LargeIconSize = 32;
		private const int SmallIconSize = 16;

		private ListView listView;
		private ColumnHeader column;
		private ImageList largeImages;
		private ImageList smallImages;
		private Label findBox;
		private Timer findTimer;
		private string findText = string.Empty;

		private DescriptorIconPair[] pairs = new DescriptorIconPair[0];
		private List<IconifiedListViewItem> shown = new List<IconifiedListViewItem>();
		private ItemCollection items;
		private IconifiedListViewItem clickItem;
		private string[] filterWords = new string[0];
		private bool filterByPattern;
		private bool quiet;

		#region Constructors

		/// <summary>Creates an empty list in large-icon view.</summary>
		public IconifiedListViewItemSelector()
		{
			this.items = new ItemCollection(shown);
			this.largeImages = new ImageList();
			this.largeImages.ImageSize = new Size(LargeIconSize, LargeIconSize);
			this.largeImages.ColorDepth = ColorDepth.Depth32Bit;
			this.smallImages = new ImageList();
			this.smallImages.ImageSize = new Size(SmallIconSize, SmallIconSize);
			this.smallImages.ColorDepth = ColorDepth.Depth32Bit;

			this.column = new ColumnHeader();
			this.column.Text = "Name";
			this.listView = new ListView();
			this.listView.Dock = DockStyle.Fill;
			this.listView.View = View.LargeIcon;
			this.listView.HideSelection = false;
			this.listView.MultiSelect = true;
			this.listView.FullRowSelect = true;
			this.listView.LargeImageList = largeImages;
			this.listView.SmallImageList = smallImages;
			this.listView.Columns.Add(this.column);
			this.listView.ItemActivate += new EventHandler(listView_ItemActivate);
			this.listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listView_ItemSelectionChanged);
			this.listView.MouseDown += new MouseEventHandler(listView_MouseDown);
			this.listView.KeyPress += new KeyPressEventHandler(listView_KeyPress);
			this.listView.Resize += new EventHandler(listView_Resize);

			this.findBox = new Label();
			this.findBox.Dock = DockStyle.Bottom;
			this.findBox.Height = 20;
			this.findBox.BorderStyle = BorderStyle.FixedSingle;
			this.findBox.BackColor = SystemColors.Info;
			this.findBox.ForeColor = SystemColors.InfoText;
			this.findBox.TextAlign = ContentAlignment.MiddleLeft;
			this.findBox.Visible = false;
			this.findTimer = new Timer();
			this.findTimer.Interval = 2000;
			this.findTimer.Tick += new EventHandler(findTimer_Tick);

			this.Controls.Add(this.listView);
			this.Controls.Add(this.findBox);
			this.Size = new Size(150, 150);
		}

		#endregion

		#region Events

		/// <summary>Raised when an item is activated (double click, Enter, Edit menu Select); Item: its descriptor.</summary>
		public event ItemSelectorEventHandler ItemActivate;

		/// <summary>Raised when an item becomes selected or unselected; Item: its descriptor.</summary>
		public event ItemSelectorEventHandler SelectionChanged;

		#endregion

		#region Properties

		/// <summary>The item last pressed with the mouse (for the context menu), or null.</summary>
		public IconifiedListViewItem ClickItem
		{
			get { return clickItem; }
		}

		/// <summary>True to find items by typing (the find box).</summary>
		public bool ShowFindForm { get; set; }

		/// <summary>True to read the words given to <see cref="Filter"/> as regular expressions.</summary>
		public bool RegularExpression { get; set; }

		/// <summary>The items shown now, in list order.</summary>
		public ItemCollection Items
		{
			get { return items; }
		}

		#endregion

		#region Methods

		/// <summary>Shows large icons (View.LargeIcon) or small icons in one column (View.Details, View.SmallIcon, View.List).</summary>
		/// <param name="view">The view.</param>
		public void SetViewStyle(View view)
		{
			listView.View = (view == View.Tile) ? View.LargeIcon : view;
			FitColumn();
		}

		/// <summary>Shows new items (the current filter stays); items still there stay selected.</summary>
		/// <param name="newItems">The items, in list order.</param>
		public void RenewItems(DescriptorIconPair[] newItems)
		{
			this.pairs = (newItems != null) ? newItems : new DescriptorIconPair[0];
			Rebuild();
		}

		/// <summary>The list positions of the selected items, ascending.</summary>
		public int[] GetSelectedIndices()
		{
			int[] indices = new int[listView.SelectedIndices.Count];
			listView.SelectedIndices.CopyTo(indices, 0);
			Array.Sort(indices);
			return indices;
		}

		/// <summary>True when the list has the focus.</summary>
		public bool GetFocused()
		{
			return listView.Focused;
		}

		/// <summary>Shows only the items whose name holds every keyword (case is ignored; empty words are skipped).</summary>
		/// <param name="keywords">The keywords (regular expressions when <see cref="RegularExpression"/> is set).</param>
		public void Filter(string[] keywords)
		{
			filterWords = (keywords != null) ? keywords : new string[0];
			filterByPattern = RegularExpression;
			Rebuild();
		}

		/// <summary>Shows only the items whose name matches every regular expression (case is ignored; empty ones are
		/// skipped). A pattern that is not a valid expression is matched as plain text.</summary>
		/// <param name="patterns">The regular expressions.</param>
		public void FilterTest(string[] patterns)
		{
			filterWords = (patterns != null) ? patterns : new string[0];
			filterByPattern = true;
			Rebuild();
		}

		/// <summary>Forgets the item last pressed with the mouse.</summary>
		public void ResetClickItem()
		{
			clickItem = null;
		}

		/// <summary>Hides the find box and forgets the typed text.</summary>
		public void HideSelectForm()
		{
			findTimer.Stop();
			findText = string.Empty;
			findBox.Visible = false;
		}

		/// <summary>Activates the focused item (selecting it), as a double click does.</summary>
		public void ListViewItems_Select()
		{
			ListViewItem row = listView.FocusedItem;
			if (row == null && listView.SelectedItems.Count > 0)
			{
				row = listView.SelectedItems[0];
			}
			if (row == null)
			{
				return;
			}
			row.Selected = true;
			OnItemActivate((IconifiedListViewItem)row.Tag);
		}

		/// <summary>Selects every item shown (one SelectionChanged at the end).</summary>
		public void SelectAll()
		{
			SetAllSelected(true);
		}

		/// <summary>Unselects every item (one SelectionChanged at the end).</summary>
		public void UnselectAll()
		{
			SetAllSelected(false);
		}

		/// <summary>Sets the password lock mark of the items shown, by list position.</summary>
		/// <param name="lockState">True for a lock mark; positions past its end are left as they are.</param>
		public void SetPasswordLockState(bool[] lockState)
		{
			if (lockState == null)
			{
				return;
			}
			for (int i = 0; i < shown.Count && i < lockState.Length; i++)
			{
				shown[i].PasswordLocked = lockState[i];
			}
			MakeImages();
		}

		#endregion

		#region Implementation

		private void Rebuild()
		{
			List<IDescriptor> selected = new List<IDescriptor>();
			foreach (ListViewItem row in listView.SelectedItems)
			{
				selected.Add(((IconifiedListViewItem)row.Tag).Descriptor);
			}
			Regex[] patterns = MakePatterns();

			quiet = true;
			try
			{
				listView.BeginUpdate();
				listView.Items.Clear();
				shown.Clear();
				clickItem = null;
				foreach (DescriptorIconPair pair in pairs)
				{
					if (pair.Descriptor != null && Matches(pair.Descriptor.Name, patterns))
					{
						shown.Add(new IconifiedListViewItem(pair));
					}
				}
				MakeImages();
				for (int i = 0; i < shown.Count; i++)
				{
					ListViewItem row = new ListViewItem(shown[i].Descriptor.Name, i);
					row.Tag = shown[i];
					if (shown[i].ReadOnly)
					{
						row.ForeColor = SystemColors.GrayText;
					}
					listView.Items.Add(row);
					row.Selected = selected.Exists(delegate(IDescriptor d) { return d.Equals(shown[i].Descriptor); });
				}
				listView.EndUpdate();
				FitColumn();
			}
			finally
			{
				quiet = false;
			}
		}

		private Regex[] MakePatterns()
		{
			List<Regex> patterns = new List<Regex>();
			foreach (string word in filterWords)
			{
				if (string.IsNullOrEmpty(word))
				{
					continue;
				}
				string pattern = filterByPattern ? word : Regex.Escape(word);
				try
				{
					patterns.Add(new Regex(pattern, RegexOptions.IgnoreCase));
				}
				catch (ArgumentException)
				{
					// Not a valid expression (e.g. while it is being typed): match it as text.
					patterns.Add(new Regex(Regex.Escape(word), RegexOptions.IgnoreCase));
				}
			}
			return patterns.ToArray();
		}

		private static bool Matches(string name, Regex[] patterns)
		{
			foreach (Regex pattern in patterns)
			{
				if (name == null || !pattern.IsMatch(name))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>Makes the large and small image of each item shown (its icon, with the lock mark when locked).</summary>
		private void MakeImages()
		{
			ClearImages(largeImages);
			ClearImages(smallImages);
			foreach (IconifiedListViewItem item in shown)
			{
				largeImages.Images.Add(Compose(item, LargeIconSize));
				smallImages.Images.Add(Compose(item, SmallIconSize));
			}
			listView.Invalidate();
		}

		private static void ClearImages(ImageList list)
		{
			list.Images.Clear();
		}

		private static Bitmap Compose(IconifiedListViewItem item, int size)
		{
			Bitmap bitmap = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				if (item.Icon != null)
				{
					g.DrawImage(item.Icon, 0, 0, size, size);
				}
				else
				{
					g.FillRectangle(Brushes.LightSteelBlue, 1, 1, size - 3, size - 3);
					g.DrawRectangle(Pens.SteelBlue, 1, 1, size - 3, size - 3);
				}
				if (item.PasswordLocked)
				{
					// A small padlock in the lower right corner.
					int w = size / 2;
					int x = size - w;
					int y = size - w;
					g.FillRectangle(Brushes.Goldenrod, x, y + w / 3, w - 1, w - w / 3 - 1);
					g.DrawRectangle(Pens.Black, x, y + w / 3, w - 1, w - w / 3 - 1);
					g.DrawArc(Pens.Black, x + w / 4, y, w / 2, 2 * w / 3, 180, 180);
				}
			}
			return bitmap;
		}

		private void SetAllSelected(bool select)
		{
			if (listView.Items.Count == 0)
			{
				return;
			}
			quiet = true;
			try
			{
				foreach (ListViewItem row in listView.Items)
				{
					row.Selected = select;
				}
			}
			finally
			{
				quiet = false;
			}
			OnSelectionChanged((IconifiedListViewItem)listView.Items[0].Tag);
		}

		private void FitColumn()
		{
			column.Width = Math.Max(40, listView.ClientSize.Width - 4);
		}

		private void OnItemActivate(IconifiedListViewItem item)
		{
			if (ItemActivate != null)
			{
				ItemActivate(this, new ItemSelectorEventArgs(item.Descriptor));
			}
		}

		private void OnSelectionChanged(IconifiedListViewItem item)
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(this, new ItemSelectorEventArgs(item.Descriptor));
			}
		}

		#endregion

		#region Event handlers

		/// <summary>Passes the context menu on to the list, which receives the mouse.</summary>
		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged(e);
			listView.ContextMenu = this.ContextMenu;
		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{
			ListViewItem row = listView.FocusedItem;
			if (row == null || !row.Selected)
			{
				row = (listView.SelectedItems.Count > 0) ? listView.SelectedItems[0] : null;
			}
			if (row != null)
			{
				OnItemActivate((IconifiedListViewItem)row.Tag);
			}
		}

		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (!quiet && e.Item != null)
			{
				OnSelectionChanged((IconifiedListViewItem)e.Item.Tag);
			}
		}

		private void listView_MouseDown(object sender, MouseEventArgs e)
		{
			ListViewItem row = listView.GetItemAt(e.X, e.Y);
			clickItem = (row != null) ? (IconifiedListViewItem)row.Tag : null;
		}

		private void listView_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!ShowFindForm)
			{
				return;
			}
			if (e.KeyChar == (char)Keys.Escape)
			{
				HideSelectForm();
				return;
			}
			if (e.KeyChar == '\b')
			{
				if (findText.Length > 0)
				{
					findText = findText.Substring(0, findText.Length - 1);
				}
			}
			else if (!char.IsControl(e.KeyChar))
			{
				findText += e.KeyChar;
			}
			else
			{
				return;
			}
			e.Handled = true;
			findBox.Text = "Find: " + findText;
			findBox.Visible = true;
			findTimer.Stop();
			findTimer.Start();
			if (findText.Length == 0)
			{
				return;
			}
			foreach (ListViewItem row in listView.Items)
			{
				if (row.Text.StartsWith(findText, StringComparison.OrdinalIgnoreCase))
				{
					listView.SelectedItems.Clear();
					row.Selected = true;
					row.Focused = true;
					row.EnsureVisible();
					break;
				}
			}
		}

		private void findTimer_Tick(object sender, EventArgs e)
		{
			HideSelectForm();
		}

		private void listView_Resize(object sender, EventArgs e)
		{
			FitColumn();
		}

		#endregion

		#region Disposal

		/// <summary>Frees the timer and the images.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				findTimer.Dispose();
				largeImages.Dispose();
				smallImages.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
