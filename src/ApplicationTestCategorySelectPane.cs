using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Category pane beside the library pane: a banner button on top, which raises BannerClick
	/// (the category and target model dialog), and a checked list of categories below it. Focus
	/// changes inside the pane go out as edit menu state requests, with this pane as the target.
	/// </summary>
	public class ApplicationTestCategorySelectPane : UserControl, IEditMenu
	{
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		private event EventHandler bannerClick;

		private MenuStateList stateList = new MenuStateList();

		private System.ComponentModel.IContainer components = null;
		private Panel basepanel;
		private Button categoryAreaBanner;
		private CheckedListBoxItemSelector itemSelector;

		public ApplicationTestCategorySelectPane()
		{
			InitializeComponent();

			// Empty handlers keep both events non-null, so they can be raised without a null
			// check when nothing has been attached.
			this.editMenuChangeRequest += new EditMenuChangeRequestEventHandler(Fallback);
			this.bannerClick += new EventHandler(Fallback);
		}

		#region Events and Properties

		/// <summary>Raised when the banner button is clicked.</summary>
		public event EventHandler BannerClick
		{
			add { bannerClick += value; }
			remove { bannerClick -= value; }
		}

		/// <summary>Raised with the edit menu state that fits the focused part of the pane.</summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { editMenuChangeRequest += value; }
			remove { editMenuChangeRequest -= value; }
		}

		/// <summary>The checked list of categories (a <see cref="CheckedListBoxItemSelector"/>).</summary>
		public IItemSelectorUI ItemSelector
		{
			get { return this.itemSelector; }
		}

		#endregion

		#region Focus and banner

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BannerTraits traits = new BannerTraits();
			// As in the library pane, the banner style is applied on load.
			traits.ApplyTo(categoryAreaBanner);
		}

		// The banner and the list both offer Select (open the dialog, or toggle the focused
		// category), so both send the button state.
		private void categoryAreaBanner_Enter(object sender, EventArgs e)
		{
			editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
		}

		private void itemSelector_Enter(object sender, EventArgs e)
		{
			editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
		}

		// Leaving the pane returns the edit menu to its initial state.
		private void ApplicationTestCategorySelectPane_Leave(object sender, EventArgs e)
		{
			editMenuChangeRequest(stateList.MenuEditInitState, this);
		}

		private void categoryAreaBanner_Click(object sender, EventArgs e)
		{
			bannerClick(this, EventArgs.Empty);
		}

		private static void Fallback(object sender, EventArgs e)
		{
		}

		private static void Fallback(int[] list, IEditMenu menu)
		{
		}

		#endregion

		#region IEditMenu members

		public void Cut()
		{
		}

		public void Copy()
		{
		}

		public void Paste()
		{
		}

		public void Rename()
		{
		}

		public void Delete()
		{
		}

		public void DeleteAll()
		{
		}

		/// <summary>
		/// On the banner it opens the dialog, as a click does; in the list it checks or unchecks
		/// the focused category.
		/// </summary>
		void IEditMenu.Select()
		{
			if (this.categoryAreaBanner.Focused)
			{
				bannerClick(this, EventArgs.Empty);
			}
			else if (this.itemSelector.ContainsFocus)
			{
				this.itemSelector.ToggleFocusedItem();
			}
		}

		public void SelectAll()
		{
		}

		public void UnSelectAll()
		{
		}

		public void Extended()
		{
		}

		public void RemarkFlag()
		{
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationTestCategorySelectPane));
			this.basepanel = new Panel();
			this.itemSelector = new CheckedListBoxItemSelector();
			this.categoryAreaBanner = new Button();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basepanel
			// 
			this.basepanel.BorderStyle = BorderStyle.Fixed3D;
			this.basepanel.Controls.Add(this.itemSelector);
			this.basepanel.Controls.Add(this.categoryAreaBanner);
			componentResources.ApplyResources(this.basepanel, "basepanel");
			this.basepanel.Name = "basepanel";
			// 
			// itemSelector
			// 
			componentResources.ApplyResources(this.itemSelector, "itemSelector");
			this.itemSelector.Name = "itemSelector";
			this.itemSelector.Enter += new System.EventHandler(this.itemSelector_Enter);
			// 
			// categoryAreaBanner
			// 
			componentResources.ApplyResources(this.categoryAreaBanner, "categoryAreaBanner");
			this.categoryAreaBanner.Name = "categoryAreaBanner";
			this.categoryAreaBanner.Click += new System.EventHandler(this.categoryAreaBanner_Click);
			this.categoryAreaBanner.Enter += new System.EventHandler(this.categoryAreaBanner_Enter);
			// 
			// ApplicationTestCategorySelectPane
			// 
			this.Controls.Add(this.basepanel);
			this.Name = "ApplicationTestCategorySelectPane";
			componentResources.ApplyResources(this, "$this");
			this.Leave += new System.EventHandler(this.ApplicationTestCategorySelectPane_Leave);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
