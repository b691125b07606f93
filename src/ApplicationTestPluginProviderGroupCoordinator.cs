/*
 * Ties an application-test plugin provider group to its composite GUI through two
 * sub-coordinators. One drives the category button and the other drives the provider list. The
 * list is filled from the group's Categorize result at construction. It is refilled when the
 * category selection changes, or when the GUI reports Updated, in which case the categories are
 * renewed first. List selection changes are re-raised as this object's SelectedChanged. Target and
 * Gui are each reachable through both interfaces and through public typed properties.
 */
using System;
using System.Windows.Forms;

using ApplicationTestModel = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Scripting.Operation;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// プラグイン プロバイダ グループを制御するためのクラスです。
	/// </summary>
	public class ApplicationTestPluginProviderGroupCoordinator : SingleAutoRefHolder,
		IProgramComponentProviderGroupCoordinator, IObjectGuiMediator
	{
		private ApplicationTestModel.IApplicationTestPluginProviderGroup providerGroup;
		private ApplicationTestPluginProviderGroupUI gui;
		private IApplicationTestPluginCategoryCoordinator categoryCoord;
		private ProgramComponentProviderListCoordinator listCoord;
		private event EventHandler onSelectedChanged;

		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginProviderGroupCoordinator」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginProviderGroupCoordinator(
			ApplicationTestModel.IApplicationTestPluginProviderGroup providerGroup)
			: base(providerGroup)
		{
			AssertNotNull(providerGroup);

			this.providerGroup = providerGroup;
			this.gui = new ApplicationTestPluginProviderGroupUI();
			this.gui.Updated += new EventHandler(gui_Updated);

			// The category coordinator is handed the CategoryUI of the GUI built just above, so
			// the GUI must exist before this line.
			this.categoryCoord = new ApplicationTestPluginCategoryCoordinator(this.providerGroup, this.gui.CategoryUI);
			this.categoryCoord.SelectionChanged += new EventHandler(categoryCoord_SelectionChanged);

			// Categorize is called here and again on every refresh, and the list is rebuilt from
			// each new result.
			this.listCoord = new ProgramComponentProviderListCoordinator(this.providerGroup.Categorize(), this.gui.ListUI);
			this.listCoord.SelectedChanged += new EventHandler(listCoord_SelectedChanged);

			// Seeds the event with a private empty handler, so listCoord_SelectedChanged can raise
			// it without a null check.
			this.onSelectedChanged += new EventHandler(Fallback);
		}

		/// <summary>
		/// 現在選択されている「Agilent.B1500.Scripting.Program.ServiceInterface.IProgramComponentProvider」を取得します。
		/// </summary>
		public IProgramComponentProvider SelectedItem
		{
			get { return this.listCoord.SelectedItem; }
		}

		/// <summary>
		/// イベント：SelectedItemの値が変化したときに発生します。
		/// </summary>
		public event EventHandler SelectedChanged
		{
			add { this.onSelectedChanged += value; }
			remove { this.onSelectedChanged -= value; }
		}

		#region IObjectGuiMediator メンバ

		object IObjectGuiMediator.Target
		{
			get { return this.Target; }
		}

		#endregion

		#region IProgramComponentProviderGroupCoordinator メンバ

		IProgramComponentProviderGroup IProgramComponentProviderGroupCoordinator.Target
		{
			get { return this.Target; }
		}

		public ApplicationTestModel.IApplicationTestPluginProviderGroup Target
		{
			get { return this.providerGroup; }
		}

		Control IObjectGuiMediator.Gui
		{
			get { return this.Gui; }
		}

		IProgramComponentProviderGroupUI IProgramComponentProviderGroupCoordinator.Gui
		{
			get { return this.Gui; }
		}

		public ApplicationTestPluginProviderGroupUI Gui
		{
			get { return this.gui; }
		}

		#endregion

		private void gui_Updated(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			// A wait cursor is shown during the rebuild. The finally block puts back the previous
			// cursor even if the renewal or Categorize throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Categories are renewed before the list is rebuilt, so the new Categorize call
				// runs after the renewal.
				this.categoryCoord.RenewCategories();
				this.listCoord.UpdateProgramComponentProviders(
					this.providerGroup.Categorize());
			}
			finally
			{
				Cursor.Current = current;
			}
		}

		private void categoryCoord_SelectionChanged(object sender, EventArgs e)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				this.listCoord.UpdateProgramComponentProviders(
					this.providerGroup.Categorize());
			}
			finally
			{
				Cursor.Current = current;
			}
		}

		private void listCoord_SelectedChanged(object sender, EventArgs e)
		{
			// Re-raised with this coordinator as sender. SelectedItem then reads the list
			// coordinator's current selection.
			this.onSelectedChanged(this, EventArgs.Empty);
		}

		private static void AssertNotNull(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException();
		}

		private static void Fallback(object sender, EventArgs args) {}
	}
}
