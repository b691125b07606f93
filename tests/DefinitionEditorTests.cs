/*
 * Exercises the definition editor forms that the library opens, reached through the library menu
 * or Coordinator.OpenNewDefinitionEditor. Fields are filled by position and buttons pressed by
 * text, and each case then checks saved files, the library list or the current setup. The helpers
 * find controls by type and index, so they depend on the editor's control order. CloseEditors ends
 * each case so no editor stays open into the next one. Dialogs are answered through
 * Library.Answer, which is registered before the action that opens them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>The definition editor reached from the library.</summary>
	public class DefinitionEditorTests
	{
		static void Select(Library lib, params string[] names)
		{
			foreach (ListViewItem item in lib.TestList().Items)
			{
				// Every item's selection is set, so items not named become unselected, and the
				// order of the names does not matter.
				item.Selected = names.Contains(item.Text);
			}
			Library.Pump();
		}

		/// <summary>The editor's text boxes: name, description, categories, target models.</summary>
		static TextBox Field(Form editor, int index)
		{
			// The index follows the order in which FindAll returns text boxes, so an extra text
			// box ahead of these would shift every index.
			return Library.FindAll<TextBox>(editor)[index];
		}

		/// <summary>The names listed in the editor's plug-in component panel.</summary>
		static string[] Components(Form editor)
		{
			// Takes the first ListBox inside the first plug-in group panel; an editor without such
			// a panel makes the [0] index throw.
			ListBox list = Library.FindAll<ListBox>(Library.FindAll<ApplicationTestPluginProviderGroupUI>(editor)[0])[0];
			return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		static void CloseEditors()
		{
			foreach (Form f in Library.Editors()) f.Close();
			Library.Pump();
		}

		[Fact]
		public void DefineNewTestSavedFromTheEditorShowsInTheLibrary()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				lib.Menu("Define New Test...");
				Form editor = Library.Editors().Single();
				Field(editor, 0).Text = "Stress";
				Field(editor, 2).Text = "Reliability";
				Field(editor, 3).Text = "M100";
				Library.Click(editor, "Save");
				Library.Pump();
				// Saving writes a file named after the test with ".xtd" into the library folder,
				// and the list then shows it in name order beside "Id-Vd".
				Assert.True(System.IO.File.Exists(System.IO.Path.Combine(lib.Folder, "Stress.xtd")));
				Assert.Equal(new[] { "Id-Vd", "Stress" }, lib.TestNames());
				CloseEditors();
			}
		}

		[Fact]
		public void OpenEditsTheSelectedTestAndSavingRebuildsTheCurrentSetup()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				Select(lib, "Id-Vd");
				// The current setup object is kept so that, after the save, the test can assert
				// that a new setup object was built.
				object before = lib.Host.Fixture.Setup;
				lib.Menu("Open");
				Form editor = Library.Editors().Single();
				Assert.Equal("Id-Vd", Field(editor, 0).Text);
				Field(editor, 1).Text = "Changed";
				Library.Click(editor, "Save");
				Library.Pump();
				Assert.NotSame(before, lib.Host.Fixture.Setup);
				Assert.Equal("Changed", lib.Host.Fixture.Setup.Profile.Description);
				CloseEditors();
			}
		}

		[Fact]
		public void OpenTakesAtMostThreeAndAProtectedTestAsksItsPasswordFirst()
		{
			using (Library lib = new Library(Library.Definition("A", "CMOS", "M100"), Library.Definition("B", "CMOS", "M100"),
				Library.Definition("C", "CMOS", "M100"), Library.Definition("D", "CMOS", "M100"),
				Library.Definition("Locked", "CMOS", "M100").Replace("<Password></Password>", "<Password>5f4dcc3b5aa765d61d8327deb882cf99</Password>")))
			{
				lib.Open();
				Select(lib, "A", "B", "C", "D");
				lib.Menu("Open");
				// Four tests are selected, yet Open yields only three editors.
				Assert.Equal(3, Library.Editors().Count);
				CloseEditors();

				Select(lib, "Locked");
				bool asked = false;
				// The answer is registered before Open so it catches the password dialog, and
				// pressing Cancel there must leave no editor open.
				Library.Answer(f => { asked = true; f.DialogResult = DialogResult.Cancel; });
				lib.Menu("Open");
				Assert.True(asked);
				Assert.Empty(Library.Editors());
			}
		}

		[Fact]
		public void EditorPanelListsTheLibraryTestsAsComponents()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Stress", "Reliability", "M200")))
			{
				lib.Open();
				lib.Host.Coordinator.OpenNewDefinitionEditor();
				Library.Pump();
				// With all categories and models checked, both library tests appear as components,
				// in name order.
				Assert.Equal(new[] { "Id-Vd", "Stress" }, Components(Library.Editors().Single()));
				CloseEditors();
			}
		}

		/// <summary>Answers the Category dialog: sets the checks of target models and categories (row, check), then OK.</summary>
		static void AnswerCategoryDialog(Form editor, params Tuple<string, int, bool>[] checks)
		{
			Library.Answer(f =>
			{
				List<CheckedListBoxItemSelector> lists = Library.FindAll<CheckedListBoxItemSelector>(f);
				foreach (Tuple<string, int, bool> c in checks)
				{
					// The second CheckedListBoxItemSelector holds the target models and the first
					// holds the categories; each change is pumped before the next one is made.
					lists[c.Item1 == "model" ? 1 : 0].SetItemChecked(c.Item2, c.Item3);
					Library.Pump();
				}
				// OK is pressed only after every requested check has been applied.
				Library.Click(f, "OK");
			});
			// The answer is registered first because the dialog opens from this click.
			Library.Click(editor, "Category");
			Library.Pump();
		}

		[Fact]
		public void CategoryDialogOkFiltersTheComponentsToTheCheckedCategories()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Stress", "Reliability", "M100")))
			{
				lib.Open();
				lib.Host.Coordinator.OpenNewDefinitionEditor();
				Library.Pump();
				Form editor = Library.Editors().Single();
				// Categories are sorted, so row 1 is Reliability; unchecking it leaves only Id-Vd,
				// whose category is CMOS.
				AnswerCategoryDialog(editor, Tuple.Create("category", 1, false));
				Assert.Equal(new[] { "Id-Vd" }, Components(editor));
				CloseEditors();
			}
		}

		[Fact]
		public void TargetModelChangedInTheOpenCategoryDialogFiltersTheComponents()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Vth", "CMOS", "M200")))
			{
				lib.Open();
				lib.Host.Coordinator.OpenNewDefinitionEditor();
				Library.Pump();
				Form editor = Library.Editors().Single();
				// Rows 0 and 1 are M100 and M200. Unchecking M200, then M100, then checking M200
				// again leaves only M200 checked, so only Vth remains. This shows the filter
				// follows each change made while the dialog is open.
				AnswerCategoryDialog(editor, Tuple.Create("model", 1, false), Tuple.Create("model", 0, false), Tuple.Create("model", 1, true));
				Assert.Equal(new[] { "Vth" }, Components(editor));
				CloseEditors();
			}
		}

		static Button DebugButton(Form editor)
		{
			// Matches by suffix, so the same button is found whether it reads "Debug" or "Stop
			// Debug".
			return Library.FindAll<Button>(editor).First(b => b.Text.EndsWith("Debug"));
		}

		[Fact]
		public void DebugLocksTheSetupAndOtherDebuggingUntilTheRunEndsAndASaveMeanwhileKeepsTheSetup()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100"), Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				Select(lib, "Vth", "Id-Vd");
				lib.Menu("Open");
				// The editors are told apart by their name field, since their order is not
				// asserted.
				Form idvd = Library.Editors().First(f => Field(f, 0).Text == "Id-Vd");
				Form vth = Library.Editors().First(f => f != idvd);
				// Selecting Id-Vd alone makes it current, so its setup is the object compared
				// after the save.
				Select(lib, "Id-Vd");
				object setup = lib.Host.Fixture.Setup;

				Library.Click(idvd, "Debug");
				Library.Pump();
				// While debugging, the host UI and the other editor's Debug button are disabled. A
				// save in this state must keep the same setup object, unlike a save made outside
				// debugging.
				Assert.False(lib.Host.UI.Enabled);
				Assert.False(DebugButton(vth).Enabled);
				Field(idvd, 1).Text = "Changed";
				Library.Click(idvd, "Save");
				Library.Pump();
				Assert.Same(setup, lib.Host.Fixture.Setup);

				Library.Click(idvd, "Stop Debug");
				Library.Pump();
				// Stopping the debug run enables the host UI and the other editor's Debug button
				// again.
				Assert.True(lib.Host.UI.Enabled);
				Assert.True(DebugButton(vth).Enabled);
				CloseEditors();
			}
		}
	}
}
