/*
 * Drives the library panel of the example host through its own controls and checks how the
 * category and target-model dialog, the keyword search box, the Find dialog and the icon-view menu
 * change what the library lists. Each test builds a Library from definitions (name, categories,
 * models), opens it, and then either acts on the host's controls directly or registers a
 * Library.Answer handler that works inside a dialog before the button that opens it is clicked.
 * Values gathered inside a handler are kept in locals and asserted only after the click and a
 * Library.Pump have returned. Controls are found by their Name, so renaming one breaks the lookups
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.Profile;
using Agilent.B1500.Profile.UserAccountData;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>The category and target-model dialog, the keyword filter, the Find dialog, the icon views.</summary>
	public class LibraryToolsTests
	{
		/// <summary>
		/// First throws when no descendant of that type has the name, so a renamed control fails
		/// the test at the lookup instead of later.
		/// </summary>
		static T Named<T>(Control root, string name) where T : Control
		{
			return Library.FindAll<T>(root).First(c => c.Name == name);
		}

		/// <summary>
		/// Sorts the shown items' names ordinally so assertions ignore display order; for example
		/// Vth, Stress and Id-Vd come back as Id-Vd, Stress, Vth.
		/// </summary>
		static string[] Names(IconifiedListViewItemSelector selector)
		{
			List<string> names = new List<string>();
			for (int i = 0; i < selector.Items.Count; i++) names.Add(selector.Items[i].Descriptor.Name);
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}

		/// <summary>
		/// Keeps the items' own order, unlike the selector overload, so the dialog test also
		/// asserts the order the factories produce.
		/// </summary>
		static string[] Names(IItemSelectorItem[] items)
		{
			return items.Select(i => i.Descriptor.Name).ToArray();
		}

		static IconifiedListViewItemSelector LibraryList(Library lib)
		{
			// The cast holds only while the host shows its tests in an iconified list view.
			return (IconifiedListViewItemSelector)lib.Host.UI.TestSelectorUI;
		}

		static void ClickBanner(Library lib)
		{
			Named<Button>(lib.Host.UI, "categoryAreaBanner").PerformClick();
		}

		static void ClickFind(Library lib)
		{
			Named<Button>(lib.Host.UI, "buttonSearch").PerformClick();
		}

		static void Select(IconifiedListViewItemSelector selector, params string[] names)
		{
			// Every row's selection is set, so rows not named are deselected; the first ListView
			// inside the selector holds the rows.
			foreach (ListViewItem row in Library.FindAll<ListView>(selector)[0].Items)
			{
				row.Selected = names.Contains(row.Text);
			}
			// Pumping lets selection-changed handlers run before the caller reads the dialog.
			Library.Pump();
		}

		[Fact]
		public void CategoryDialogRelistsCategoriesForModelsOkFiltersAndCancelRestoresModels()
		{
			// Cap is the only test with CV and runs only on M200, while CMOS and Reliability also
			// come from M100 tests; this is what makes the category list shrink when M200 is
			// unchecked.
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100"),
				Library.Definition("Vth", "CMOS,Reliability", "M200"),
				Library.Definition("Stress", "Reliability", "M100"),
				Library.Definition("Cap", "CV", "M200")))
			{
				lib.Open();
				string[] relisted = null;
				Library.Answer(f =>
				{
					CheckedListBoxItemSelector models = Named<CheckedListBoxItemSelector>(f, "targetSelector");
					CheckedListBoxItemSelector categories = Named<CheckedListBoxItemSelector>(f, "categorySelector");
					Assert.Equal(new[] { "M100", "M200" }, Names(models.GetItems()));
					Assert.Equal(new[] { "CMOS", "CV", "Reliability" }, Names(categories.GetItems()));
					// Index 1 is M200 because the model list is sorted as asserted just above;
					// unchecking it relists categories from M100 tests only, so CV drops out.
					models.SetItemChecked(1, false);
					Library.Pump();
					relisted = Names(categories.GetItems());
					// In the relisted CMOS, Reliability list index 1 is Reliability, so after OK
					// only the CMOS test on M100, Id-Vd, remains.
					categories.SetItemChecked(1, false);
					Library.Click(f, "OK");
				});
				ClickBanner(lib);
				Library.Pump();
				Assert.Equal(new[] { "CMOS", "Reliability" }, relisted);
				Assert.Equal(new[] { "Id-Vd" }, Names(LibraryList(lib)));

				// Rechecking M200 relists all three categories in the dialog, but Cancel must
				// restore the catalog's target models to M100 and leave the list unchanged.
				Library.Answer(f =>
				{
					Named<CheckedListBoxItemSelector>(f, "targetSelector").SetItemChecked(1, true);
					Library.Pump();
					relisted = Names(Named<CheckedListBoxItemSelector>(f, "categorySelector").GetItems());
					Library.Click(f, "Cancel");
				});
				ClickBanner(lib);
				Library.Pump();
				Assert.Equal(new[] { "CMOS", "CV", "Reliability" }, relisted);
				Assert.Equal(new[] { "M100" }, lib.Host.Fixture.Catalog.Categories.TargetModels);
				Assert.Equal(new[] { "Id-Vd" }, Names(LibraryList(lib)));
			}
		}

		[Fact]
		public void TargetModelCategorizerUnchoosesOnlyUncheckedModelsAndCategoriesFollow()
		{
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100"),
				Library.Definition("Vth", "Reliability", "M200"),
				Library.Definition("Cap", "CV", "M300")))
			{
				lib.Open();
				IApplicationTestCatalog catalog = lib.Host.Fixture.Catalog;
				IItemSelectorItem[] items = ModelNameSelectorItemFactory.Create(catalog.Categories);
				// Unchecks M200; M100 stays checked.
				items[1].Checked = false;
				// M300 has no item: it stays chosen.
				TargetModelCategorizer.Apply(catalog.Categories, items.Take(2).ToArray());
				// Only M200 is removed, so the categories and the categorized tests follow the
				// remaining models: CMOS and CV, then Cap and Id-Vd.
				Assert.Equal(new[] { "M100", "M300" }, catalog.Categories.TargetModels);
				Assert.Equal(new[] { "CMOS", "CV" }, Names(CategorySelectorItemFactory.Create(catalog.Categories)));
				Assert.Equal(new[] { "Cap", "Id-Vd" }, catalog.Categorize().Select(d => d.Name).ToArray());
			}
		}

		[Fact]
		public void KeywordsInTheSearchBoxNarrowTheLibraryAndClearingShowsAll()
		{
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100"),
				Library.Definition("Id-Vg", "CMOS", "M100"),
				Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				TextBox search = Named<TextBox>(lib.Host.UI, "searchBox");
				search.Text = "id";
				Library.Pump();
				Assert.Equal(new[] { "Id-Vd", "Id-Vg" }, Names(LibraryList(lib)));
				// Words separated by any amount of space must all match regardless of case: only
				// Id-Vg contains both id and vg.
				search.Text = " id  VG";
				Library.Pump();
				Assert.Equal(new[] { "Id-Vg" }, Names(LibraryList(lib)));
				// An empty box removes the filter again.
				search.Text = "";
				Library.Pump();
				Assert.Equal(new[] { "Id-Vd", "Id-Vg", "Vth" }, Names(LibraryList(lib)));
			}
		}

		[Fact]
		public void FindListsAllTestsWithMarksFiltersShowsDetailsAndSelectMakesItCurrent()
		{
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100,M200").Replace("<Password></Password>", "<Password>0123456789abcdef0123456789abcdef</Password>"),
				Library.Definition("Vth", "Reliability", "M200").Replace("readOnly=\"false\"", "readOnly=\"true\""),
				Library.Definition("Stress", "Reliability", "M100")))
			{
				lib.Open();
				// A test outside the enabled categories is found all the same.
				((CheckedListBoxItemSelector)lib.Host.UI.CategorySelectorUI).SetItemChecked(1, false);
				Library.Pump();
				string[] all = null, filtered = null;
				bool[] locks = null, readOnly = null;
				string details = null;
				Library.Answer(f =>
				{
					IconifiedListViewItemSelector list = Library.FindAll<IconifiedListViewItemSelector>(f)[0];
					all = Names(list);
					// The flags are read in the list's own item order, and the assertions expect
					// that order to match the sorted names.
					locks = Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].PasswordLocked).ToArray();
					readOnly = Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].ReadOnly).ToArray();
					// Inside Find the text filters by substring: d matches Id-Vd but neither
					// Stress nor Vth.
					Named<TextBox>(f, "searchBox").Text = "d";
					Library.Pump();
					filtered = Names(list);
					Select(list, "Id-Vd");
					// The details show the models joined by a comma and a space, then the
					// category, then the description text.
					details = Named<Label>(f, "labelModleName").Text + "|" + Named<Label>(f, "labelCategoryName").Text + "|" + Named<TextBox>(f, "textBoxInfo").Text;
					// Select makes the chosen test current in the host before Close; the last
					// assertion finds the host's Id-Vd-mode control visible.
					Library.Click(f, "Select");
					Library.Click(f, "Close");
				});
				ClickFind(lib);
				Library.Pump();
				Assert.Equal(new[] { "Id-Vd", "Stress", "Vth" }, all);
				Assert.Equal(new[] { true, false, false }, locks);
				Assert.Equal(new[] { false, false, true }, readOnly);
				Assert.Equal(new[] { "Id-Vd" }, filtered);
				Assert.Equal("M100, M200|CMOS|About Id-Vd", details);
				Assert.Equal("Id-Vd", lib.Host.Fixture.Setup.Profile.TestProfile.Name);
				Assert.Contains(Library.FindAll<Control>(lib.Host.UI).Where(c => c.Visible), c => c.Text == "Id-Vd-mode");
			}
		}

		[Fact]
		public void FindRegularExpressionFiltersAndAnInvalidPatternMatchesAsText()
		{
			using (Library lib = new Library(
				Library.Definition("Vth", "CMOS", "M100"),
				Library.Definition("Vth[2]", "CMOS", "M100"),
				Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				List<string[]> seen = new List<string[]>();
				Library.Answer(f =>
				{
					IconifiedListViewItemSelector list = Library.FindAll<IconifiedListViewItemSelector>(f)[0];
					TextBox search = Named<TextBox>(f, "searchBox");
					// With the regular-expression box unchecked the pattern is matched as literal
					// text, and no name contains ^V.h$.
					search.Text = "^V.h$";
					Library.Pump();
					seen.Add(Names(list));
					// Once checked, ^V.h$ matches Vth alone, because Vth[2] fails the $ anchor.
					Named<CheckBox>(f, "checkBox_RegularExpression").Checked = true;
					Library.Pump();
					seen.Add(Names(list));
					// Vth[2 has an unclosed bracket and is not a valid pattern, so it is matched
					// as text and finds Vth[2].
					search.Text = "Vth[2";
					Library.Pump();
					seen.Add(Names(list));
					Library.Click(f, "Close");
				});
				ClickFind(lib);
				Library.Pump();
				Assert.Empty(seen[0]);
				Assert.Equal(new[] { "Vth" }, seen[1]);
				Assert.Equal(new[] { "Vth[2]" }, seen[2]);
			}
		}

		[Fact]
		public void FindOpenOpensAtMostThreeEditorsAndIsRefusedWithoutWriteAccess()
		{
			using (Library lib = new Library(
				Library.Definition("A", "CMOS", "M100"),
				Library.Definition("B", "CMOS", "M100"),
				Library.Definition("C", "CMOS", "M100"),
				Library.Definition("D", "CMOS", "M100")))
			{
				lib.Open();
				string refusal = null;
				try
				{
					Library.Answer(f =>
					{
						IconifiedListViewItemSelector list = Library.FindAll<IconifiedListViewItemSelector>(f)[0];
						// Four tests are selected, but Open gives editors for only three of them,
						// A to C, as asserted below.
						Select(list, "A", "B", "C", "D");
						Library.Click(f, "Open");
						Library.Pump();
						Select(list, "D");
						// As Operator the same Open is refused with a message box, answered by the
						// nested handler registered before the click.
						UserAccountControl.SetAccount(UserAccountClass.Operator);
						Library.Answer(m => { refusal = m.Text; m.Close(); });
						Library.Click(f, "Open");
						Library.Click(f, "Close");
					});
					ClickFind(lib);
					Library.Pump();
					Assert.Equal(new[] { "Test Definition - A", "Test Definition - B", "Test Definition - C" }, Library.Editors().Select(e => e.Text).OrderBy(t => t).ToArray());
					Assert.Equal("User Account", refusal);
				}
				finally
				{
					// Restores the User account and closes the editors even when an assertion
					// fails, because the account and any open forms carry over to later tests.
					UserAccountControl.SetAccount(UserAccountClass.User);
					foreach (Form e in Library.Editors()) e.Close();
					Library.Pump();
				}
			}
		}

		[Fact]
		public void LibraryViewMenuAndHostSwitchIconViewsAndTheCoordinatorRelaysTheRequests()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS", "M100")))
			{
				lib.Open();
				List<string> requests = new List<string>();
				lib.Host.Coordinator.LibraryViewLargeIconsRequest += delegate { requests.Add("large"); };
				lib.Host.Coordinator.LibraryViewSmallIconsRequest += delegate { requests.Add("small"); };
				ListView view = Library.FindAll<ListView>(LibraryList(lib))[0];
				MenuItem viewMenu = LibraryList(lib).ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "View");
				MenuItem large = viewMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Large Icons");
				MenuItem small = viewMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Small Icons");

				// Small Icons switches the list to the Details view and checks only its own item;
				// each menu click also raises the matching coordinator request.
				small.PerformClick();
				Assert.Equal(View.Details, view.View);
				Assert.True(small.Checked && !large.Checked);
				large.PerformClick();
				Assert.Equal(View.LargeIcon, view.View);
				Assert.Equal(new[] { "small", "large" }, requests);

				// The host call gives the same view and menu checks as the menu items.
				lib.Host.UI.SetIconViewStyle(false);
				Assert.Equal(View.Details, view.View);
				Assert.True(small.Checked && !large.Checked);
				lib.Host.UI.SetIconViewStyle(true);
				Assert.Equal(View.LargeIcon, view.View);
			}
		}

		[Fact]
		public void EmptyLibraryOffersNeitherTheCategoryDialogNorFind()
		{
			using (Library lib = new Library())
			{
				lib.Open();
				List<string> opened = new List<string>();
				// The timer closes and records any other visible form, so a dialog shown by
				// mistake cannot block the test; an empty record means neither button opened one.
				Timer guard = new Timer();
				guard.Interval = 50;
				guard.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != lib.Host.Form && f.Visible).ToList())
					{
						opened.Add(f.Text);
						f.Close();
					}
				};
				guard.Start();
				try
				{
					ClickBanner(lib);
					ClickFind(lib);
					Library.Pump();
				}
				finally
				{
					// Stopped in finally so that it cannot close forms belonging to later tests.
					guard.Stop();
				}
				Assert.Empty(opened);
			}
		}
	}
}
