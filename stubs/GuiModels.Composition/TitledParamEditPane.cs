// Stand-in for the framework type GuiModels.Composition.TitledParamEditPane: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// A parameter pane: a caption bar (<see cref="label_Caption"/>) across the top and a
	/// scrolling panel (<see cref="basepanel"/>) filling the rest, with a context menu
	/// (<see cref="baseContextMenu"/>: Cancel, Reset, Copy, Paste) on the panel. The caption
	/// always spans the pane's width; the panel fills the space below it unless a derived pane
	/// gives it an Anchor of its own. Copy and Paste go to the pane's own
	/// <see cref="IEditMenu"/>, when the derived pane implements it; Reset scrolls the panel back
	/// to its top left corner; Cancel just closes the menu.
	/// </summary>
	public class TitledParamEditPane : UserControl
	{
		#region Protected Members
		/// <summary>The caption bar.</summary>
		protected Label label_Caption;
		/// <summary>The scrolling panel below the caption.</summary>
		protected ScrollPanel basepanel;
		/// <summary>The context menu of the panel.</summary>
		protected ContextMenu baseContextMenu;
		/// <summary>Closes the menu.</summary>
		protected MenuItem menuCancel;
		/// <summary>A separator.</summary>
		protected MenuItem menuSplit1;
		/// <summary>Scrolls the panel back to the start.</summary>
		protected MenuItem menuReset;
		/// <summary>A separator.</summary>
		protected MenuItem menuSplit2;
		/// <summary>Copies from the focused field.</summary>
		protected MenuItem menuCopy;
		/// <summary>Pastes into the focused field.</summary>
		protected MenuItem menuPaste;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the caption, the panel and the menu.
		/// </summary>
		public TitledParamEditPane()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The pane as a Control.
		/// </summary>
		public Control Control
		{
			get { return this; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Keeps the caption across the top and the space below it for the panel.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			int captionHeight = this.label_Caption.Height;
			if (this.Padding.Top != captionHeight)
			{
				this.Padding = new Padding(0, captionHeight, 0, 0);
			}
			this.label_Caption.SetBounds(0, 0, this.ClientSize.Width, captionHeight);
			base.OnLayout(e);
		}

		#endregion

		#region Private Methods

		private void label_Caption_SizeChanged(object sender, EventArgs e)
		{
			PerformLayout();
		}

		private void baseContextMenu_Popup(object sender, EventArgs e)
		{
			bool editable = this is IEditMenu && this.ContainsFocus;
			this.menuCopy.Enabled = editable;
			this.menuPaste.Enabled = editable;
		}

		private void menuReset_Click(object sender, EventArgs e)
		{
			this.basepanel.AutoScrollPosition = Point.Empty;
		}

		private void menuCopy_Click(object sender, EventArgs e)
		{
			IEditMenu menu = this as IEditMenu;
			if (menu != null)
			{
				menu.Copy();
			}
		}

		private void menuPaste_Click(object sender, EventArgs e)
		{
			IEditMenu menu = this as IEditMenu;
			if (menu != null)
			{
				menu.Paste();
			}
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label_Caption = new Label();
			this.basepanel = new ScrollPanel();
			this.baseContextMenu = new ContextMenu();
			this.menuCancel = new MenuItem();
			this.menuSplit1 = new MenuItem();
			this.menuReset = new MenuItem();
			this.menuSplit2 = new MenuItem();
			this.menuCopy = new MenuItem();
			this.menuPaste = new MenuItem();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = Color.FromArgb(197, 197, 197);
			this.label_Caption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.label_Caption.Location = new Point(0, 0);
			this.label_Caption.Name = "label_Caption";
			this.label_Caption.Size = new Size(200, 22);
			this.label_Caption.TabIndex = 0;
			this.label_Caption.TextAlign = ContentAlignment.MiddleLeft;
			this.label_Caption.SizeChanged += new EventHandler(this.label_Caption_SizeChanged);
			// 
			// basepanel
			// 
			this.basepanel.ContextMenu = this.baseContextMenu;
			this.basepanel.Location = new Point(0, 22);
			this.basepanel.Name = "basepanel";
			this.basepanel.Size = new Size(200, 154);
			this.basepanel.TabIndex = 1;
			this.basepanel.Dock = DockStyle.Fill;
			// 
			// baseContextMenu
			// 
			this.baseContextMenu.MenuItems.AddRange(new MenuItem[] {
				this.menuCancel,
				this.menuSplit1,
				this.menuReset,
				this.menuSplit2,
				this.menuCopy,
				this.menuPaste});
			this.baseContextMenu.Popup += new EventHandler(this.baseContextMenu_Popup);
			this.menuCancel.Text = "Cancel";
			this.menuSplit1.Text = "-";
			this.menuReset.Text = "&Reset View";
			this.menuReset.Click += new EventHandler(this.menuReset_Click);
			this.menuSplit2.Text = "-";
			this.menuCopy.Text = "&Copy";
			this.menuCopy.Click += new EventHandler(this.menuCopy_Click);
			this.menuPaste.Text = "&Paste";
			this.menuPaste.Click += new EventHandler(this.menuPaste_Click);
			// 
			// TitledParamEditPane
			// 
			this.Controls.Add(this.basepanel);
			this.Controls.Add(this.label_Caption);
			this.Name = "TitledParamEditPane";
			this.Padding = new Padding(0, 22, 0, 0);
			this.Size = new Size(200, 176);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
