// Stand-in for what the framework's combo box fields (GuiModels) have in common: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A combo box bound to a proxy through its <see cref="Coordinator"/>; <see cref="SelectionOnly"/> makes it a plain
	/// choice of the items.
	/// </summary>
	public abstract class ComboBoxField<TCoordinator> : UserControl where TCoordinator : TextFieldCoordinator
	{
		#region Fields

		private readonly ComboBox box;
		private readonly TCoordinator coordinator;

		#endregion

		/// <summary>Creates the field with the coordinator <paramref name="bind"/> makes for its combo box.</summary>
		protected ComboBoxField(Func<Control, TCoordinator> bind)
		{
			this.box = new ComboBox();
			this.box.Dock = DockStyle.Top;
			this.Controls.Add(this.box);
			this.coordinator = bind(this.box);
		}

		#region Properties

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public TCoordinator Coordinator
		{
			get { return this.coordinator; }
		}

		/// <summary>The combo box's text.</summary>
		public override string Text
		{
			get { return this.box.Text; }
			set { this.box.Text = value; }
		}

		/// <summary>How the items are drawn.</summary>
		public DrawMode DrawMode
		{
			get { return this.box.DrawMode; }
			set { this.box.DrawMode = value; }
		}

		/// <summary>The items listed.</summary>
		public object[] Items
		{
			get
			{
				object[] items = new object[this.box.Items.Count];
				this.box.Items.CopyTo(items, 0);
				return items;
			}
			set
			{
				this.box.Items.Clear();
				this.box.Items.AddRange(value);
			}
		}

		/// <summary>The index of the item chosen (-1: none).</summary>
		public int SelectedIndex
		{
			get { return this.box.SelectedIndex; }
			set { this.box.SelectedIndex = value; }
		}

		/// <summary>The length of the selected text.</summary>
		public int SelectionLength
		{
			get { return this.box.SelectionLength; }
			set { this.box.SelectionLength = value; }
		}

		/// <summary>The start of the selected text.</summary>
		public int SelectionStart
		{
			get { return this.box.SelectionStart; }
			set { this.box.SelectionStart = value; }
		}

		/// <summary>Whether only an item may be chosen (no text typed).</summary>
		public bool SelectionOnly
		{
			get { return this.box.DropDownStyle == ComboBoxStyle.DropDownList; }
			set { this.box.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		#endregion

		#region Clipboard

		/// <summary>Copies the selection (or the whole text) through the itemizer.</summary>
		public void Copy()
		{
			this.coordinator.Copy();
		}

		/// <summary>Cuts the selection (or the whole text) through the itemizer.</summary>
		public void Cut()
		{
			this.coordinator.Cut();
		}

		/// <summary>Pastes through the itemizer in place of the selection.</summary>
		public void Paste()
		{
			this.coordinator.Paste();
		}

		#endregion

		#region Control members

		/// <summary>The combo box takes the tab stop of the field.</summary>
		protected override void OnTabStopChanged(EventArgs e)
		{
			base.OnTabStopChanged(e);
			this.box.TabStop = this.TabStop;
		}

		/// <summary>The field is as high as its combo box.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			this.Height = this.box.Height;
		}

		#endregion
	}
}
