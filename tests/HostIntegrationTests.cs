/*
 * Checks how the library fits into the host form. The cases cover menu bar items enabled by focus,
 * selection and account, pane visibility and fixed layout, stored panel widths, the unlock and
 * lock events around library commands, and the operator-mode lock of the setup editor. Menus and
 * items are found by their text with "&" removed and clicked through PerformClick, each followed
 * by Library.Pump. Cases that switch the account to Operator restore User in a finally block,
 * because the account is set through a static call and would otherwise carry over.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.Profile;
using Agilent.B1500.Profile.UserAccountData;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>The host's menu bar, layout calls, temporary unlock, operator-mode lock.</summary>
	public class HostIntegrationTests
	{
		/// <summary>The items of a menu of the example's menu bar.</summary>
		static IEnumerable<ToolStripMenuItem> Items(Library lib, string menu)
		{
			// Menu texts are compared with access-key ampersands removed; First throws when no
			// menu has that name.
			ToolStripMenuItem m = lib.Host.Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == menu);
			return m.DropDownItems.Cast<ToolStripMenuItem>();
		}

		/// <summary>Chooses a menu bar item (nothing happens when it is disabled).</summary>
		static void Choose(Library lib, string menu, string item)
		{
			Items(lib, menu).First(i => i.Text.Replace("&", "") == item).PerformClick();
			Library.Pump();
		}

		/// <summary>The names of the enabled items of a menu.</summary>
		static string Enabled(Library lib, string menu)
		{
			// Gives the enabled item texts joined by commas in menu order, or "" when none is
			// enabled.
			return string.Join(",", Items(lib, menu).Where(i => i.Enabled).Select(i => i.Text.Replace("&", "")));
		}

		/// <summary>Gives the library list the focus and selects the named test.</summary>
		static ListView SelectInLibrary(Library lib, string name)
		{
			ListView list = lib.TestList();
			// Focus comes first because the Edit items follow the focused control: the list gives
			// Delete and Select items, while a parameter box gives Cut, Copy and Paste.
			list.Focus();
			list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
			Library.Pump();
			return list;
		}

		[Fact]
		public void MenuBarFollowsTheLibraryAndEditDeleteDeletesTheSelectedTest()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				SelectInLibrary(lib, "Id-Vd");
				Assert.Equal("Delete,Select,Select All,Unselect All", Enabled(lib, "Edit"));
				Assert.Equal("New,Open", Enabled(lib, "File"));
				Assert.Equal("Test Definition", Enabled(lib, "Export"));
				Assert.Equal("Test Definition", Enabled(lib, "Import"));
				// The confirmation is answered with OK before Delete is chosen, since the dialog
				// opens inside that click.
				Library.Answer(f => Library.Click(f, "OK"));
				Choose(lib, "Edit", "Delete");
				Assert.False(File.Exists(Path.Combine(lib.Folder, "Id-Vd.xtd")));
				Assert.True(File.Exists(Path.Combine(lib.Folder, "Vth.xtd")));
				// After the delete nothing is selected, so no Edit item is enabled.
				Assert.Equal("", Enabled(lib, "Edit"));
			}
		}

		[Fact]
		public void FileOpenExportAndViewRunFromTheMenuBar()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				ListView list = SelectInLibrary(lib, "Vth");
				string package = Path.Combine(lib.Folder, "out", "Vth-export.xtd");
				Directory.CreateDirectory(Path.GetDirectoryName(package));
				Library.Answer(f =>
				{
					// The save dialog's name box is found by its proposed text "Vth" and replaced
					// with the full target path.
					Library.FindAll<ComboBox>(f).First(c => c.Text == "Vth").Text = package;
					Library.Click(f, "Save");
				});
				Choose(lib, "Export", "Test Definition");
				Assert.Contains("name=\"Vth\"", File.ReadAllText(package));

				Choose(lib, "File", "Open");
				Form editor = Assert.Single(Library.Editors());
				Assert.Contains("Vth", Library.FindAll<TextBox>(editor).Select(t => t.Text));
				editor.Close();

				// "Small Icons" sets View.Details on the list, while "Large Icons" sets
				// View.LargeIcon.
				Choose(lib, "View", "Small Icons");
				Assert.Equal(View.Details, list.View);
				Choose(lib, "View", "Large Icons");
				Assert.Equal(View.LargeIcon, list.View);
			}
		}

		[Fact]
		public void OperatorGetsNoFileImportOrExportItems()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				try
				{
					UserAccountControl.SetAccount(UserAccountClass.Operator);
					lib.Open();
					SelectInLibrary(lib, "Id-Vd");
					// The three lists joined together are empty, so no File, Import or Export item
					// is enabled for an operator.
					Assert.Equal("", Enabled(lib, "File") + Enabled(lib, "Import") + Enabled(lib, "Export"));
				}
				finally
				{
					UserAccountControl.SetAccount(UserAccountClass.User);
				}
			}
		}

		[Fact]
		public void EditCopyAndPasteWorkInParameterFieldsAndAccountChangeResendsTheState()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				SelectInLibrary(lib, "Id-Vd");
				List<TextBox> boxes = Library.FindAll<TextBox>(lib.Host.UI.Control);
				TextBox lg = boxes.First(t => t.Text == "2 um");
				TextBox mode = boxes.First(t => t.Text == "Id-Vd-mode");
				lg.Focus();
				Library.Pump();
				Assert.Equal("Cut,Copy,Paste", Enabled(lib, "Edit"));
				Choose(lib, "Edit", "Copy");
				mode.Focus();
				mode.SelectAll();
				Library.Pump();
				// Selecting all of the mode box's text adds Extended to the enabled Edit items.
				Assert.Equal("Cut,Copy,Paste,Extended", Enabled(lib, "Edit"));
				Choose(lib, "Edit", "Paste");
				// Paste replaced the selected mode text with the lg box's text.
				Assert.Equal("2 um", mode.Text);
				try
				{
					UserAccountControl.SetAccount(UserAccountClass.Operator);
					// SetAccountMenu is called after the account change, and the Edit menu then
					// offers only Copy.
					lib.Host.UI.SetAccountMenu();
					Library.Pump();
					Assert.Equal("Copy", Enabled(lib, "Edit"));
				}
				finally
				{
					UserAccountControl.SetAccount(UserAccountClass.User);
				}
			}
		}

		/// <summary>Double-clicks a control (raises its DoubleClick as a mouse double-click does).</summary>
		static void DoubleClick(Control c)
		{
			// OnDoubleClick is protected, so reflection calls it with EventArgs.Empty to raise
			// DoubleClick without a mouse.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
			Library.Pump();
		}

		[Fact]
		public void PanesShowAndHideAndFixedLayoutReachesTheDefinitionEditor()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				ApplicationTestSetupCoordinatorUI ui = lib.Host.UI;
				Control categories = (Control)ui.CategorySelectorUI, tests = (Control)ui.TestSelectorUI;
				// As the asserts show, the first argument of CategoryVisible sets the category
				// pane and the second sets the test list, and LibraryVisible uses the same order.
				ui.CategoryVisible(false, true);
				Assert.False(categories.Visible);
				Assert.True(tests.Visible);
				ui.CategoryVisible(true, true);
				ui.LibraryVisible(true, false);
				Assert.True(categories.Visible);
				Assert.False(tests.Visible);
				ui.LibraryVisible(true, true);

				SelectInLibrary(lib, "Id-Vd");
				Choose(lib, "File", "Open");
				Form editor = Assert.Single(Library.Editors());
				int changes = 0;
				// The handler counts both FixedLayout calls, while the editor switches between
				// FixedDialog and Sizable borders.
				ui.FixedLayoutChanged += delegate { changes++; };
				ui.FixedLayout(true);
				Assert.Equal(FormBorderStyle.FixedDialog, editor.FormBorderStyle);
				ui.FixedLayout(false);
				Assert.Equal(FormBorderStyle.Sizable, editor.FormBorderStyle);
				Assert.Equal(2, changes);
				editor.Close();
			}
		}

		[Fact]
		public void StoredWidthsApplyAtTheNextResizeAndDoubleClickOrDefaultRestoresThem()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				ApplicationTestSetupCoordinatorUI ui = lib.Host.UI;
				ui.SelectPanelWidth = 200;
				ui.SplitterDistance = 300;
				// The new widths read back as 113 and 151 until the host form is resized; the
				// 10-pixel change then applies the stored 200 and 300.
				Assert.Equal(113, ui.SelectPanelWidth);
				Assert.Equal(151, ui.SplitterDistance);
				lib.Host.Form.Width += 10;
				Library.Pump();
				Assert.Equal(200, ui.SelectPanelWidth);
				Assert.Equal(300, ui.SplitterDistance);
				// Double-clicking the Splitter restores only SelectPanelWidth to 113;
				// SplitterDistance returns to 151 only through the SplitContainer double-click.
				DoubleClick(Library.FindAll<Splitter>(ui)[0]);
				Assert.Equal(113, ui.SelectPanelWidth);
				Assert.Equal(300, ui.SplitterDistance);
				DoubleClick(Library.FindAll<SplitContainer>(ui)[0]);
				Assert.Equal(151, ui.SplitterDistance);
				ui.SelectPanelWidth = 250;
				ui.SplitterDistance = 200;
				lib.Host.Form.Width -= 10;
				// SetDefault is called before the resize is pumped, so the stored 250 and 200
				// never apply and both values read their defaults.
				ui.SetDefault();
				Library.Pump();
				Assert.Equal(113, ui.SelectPanelWidth);
				Assert.Equal(151, ui.SplitterDistance);
			}
		}

		/// <summary>Runs an action, closing any dialog it opens (so a broken path fails instead of hanging); returns their titles.</summary>
		static List<string> ClosingDialogs(Action action)
		{
			// Forms already open before the action are never closed.
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			List<string> closed = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Each tick closes every new visible form and records its title; ToList takes a
				// copy first because Close changes OpenForms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
				{
					closed.Add(f.Text);
					f.Close();
				}
			};
			timer.Start();
			action();
			// The timer is disposed once the action returns, so dialogs opened after that are left
			// alone.
			timer.Dispose();
			return closed;
		}

		[Fact]
		public void LibraryCommandsAskForTemporaryUnlockAndRunOnlyWhenUnlocked()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				List<string> calls = new List<string>();
				bool refuse = true;
				string file = Path.Combine(lib.Folder, "Id-Vd.xtd");
				// Setting Cancel to true refuses the unlock; the lock-again handler records
				// whether the file exists at that moment.
				lib.Host.Coordinator.TemporaryUnlockRequest += (s, e) => { calls.Add("unlock"); ((CancelEventArgs)e).Cancel = refuse; };
				lib.Host.Coordinator.LockAgainRequest += (s, e) => calls.Add("lock, file " + (File.Exists(file) ? "kept" : "gone"));
				SelectInLibrary(lib, "Id-Vd");
				// With the unlock refused, Delete opens no dialog and keeps the file, yet the
				// lock-again request still follows.
				Assert.Empty(ClosingDialogs(() => Choose(lib, "Edit", "Delete")));
				Assert.Equal(new[] { "unlock", "lock, file kept" }, calls);
				calls.Clear();
				refuse = false;
				Library.Answer(f => Library.Click(f, "OK"));
				// With the unlock granted, the confirmation is answered with OK, and the
				// lock-again request arrives only after the file is gone.
				Choose(lib, "Edit", "Delete");
				Assert.Equal(new[] { "unlock", "lock, file gone" }, calls);
			}
		}

		[Fact]
		public void OperatorModeLocksTheSetupEditorAndUnlockGivesBackWriteAccess()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				SelectInLibrary(lib, "Id-Vd");
				Control editor = Library.FindAll<ApplicationTestSetupEditorUI>(lib.Host.UI)[0];
				// For the User account, locking disables the setup editor and unlocking enables it
				// again.
				Assert.True(editor.Enabled);
				lib.Host.Coordinator.LockCurrentSetupOperatorMode();
				Assert.False(editor.Enabled);
				lib.Host.Coordinator.UnlockCurrentSetupOperatorMode();
				Assert.True(editor.Enabled);
				try
				{
					UserAccountControl.SetAccount(UserAccountClass.Operator);
					lib.Host.Coordinator.LockCurrentSetupOperatorMode();
					lib.Host.Coordinator.UnlockCurrentSetupOperatorMode();
					// For an Operator, unlocking leaves the setup editor disabled.
					Assert.False(editor.Enabled);
				}
				finally
				{
					UserAccountControl.SetAccount(UserAccountClass.User);
				}
			}
		}
	}
}
