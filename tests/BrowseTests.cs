/*
 * Builds Library fixtures from the given definitions, opens the host, and then acts on the
 * category checklist or the test list. Each action is followed by Library.Pump before the listed
 * test names or the visible controls of the current setup are read. The three cases cover an empty
 * folder, filtering by category and switching the selected test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>Start, browse by category, select a test.</summary>
	public class BrowseTests
	{
		[Fact]
		public void StartOnEmptyFolderShowsPanesAndDefineNewHint()
		{
			using (Library lib = new Library())
			{
				lib.Open();
				Assert.True(((Control)lib.Host.UI.CategorySelectorUI).Visible);
				Assert.True(((Control)lib.Host.UI.TestSelectorUI).Visible);
				Assert.True(lib.Host.UI.DefinitionNaviUI.Visible);
				// With no definitions in the folder, no test is listed, but the definition
				// navigation pane is still visible.
				Assert.Empty(lib.TestNames());
			}
		}

		[Fact]
		public void UncheckingACategoryTakesItsTestsOutAndCheckingBringsThemBack()
		{
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100"),
				Library.Definition("Vth", "CMOS,Reliability", "M200"),
				Library.Definition("Stress", "Reliability", "M100")))
			{
				lib.Open();
				CheckedListBoxItemSelector categories = (CheckedListBoxItemSelector)lib.Host.UI.CategorySelectorUI;
				IItemSelectorItem[] items = categories.GetItems();
				// Categories come out sorted and once each: "Vth" names both CMOS and Reliability,
				// yet each shows only once, and every category starts checked.
				Assert.Equal(new[] { "CMOS", "Reliability" }, items.Select(i => i.Descriptor.Name).ToArray());
				Assert.All(items, i => Assert.True(i.Checked));
				Assert.Equal(new[] { "Id-Vd", "Stress", "Vth" }, lib.TestNames());

				// Row 1 is Reliability, so unchecking it removes "Stress", whose only category is
				// Reliability, while "Vth" stays because its CMOS category is still checked.
				categories.SetItemChecked(1, false);
				Library.Pump();
				Assert.Equal(new[] { "Id-Vd", "Vth" }, lib.TestNames());

				categories.SetItemChecked(1, true);
				Library.Pump();
				Assert.Equal(new[] { "Id-Vd", "Stress", "Vth" }, lib.TestNames());
			}
		}

		[Fact]
		public void SelectingATestShowsItsSetupAndAnotherReplacesIt()
		{
			using (Library lib = new Library(
				Library.Definition("Id-Vd", "CMOS", "M100"),
				Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				ListView list = Library.FindAll<ListView>((Control)lib.Host.UI.TestSelectorUI)[0];
				ListViewItem idvd = list.Items.Cast<ListViewItem>().First(i => i.Text == "Id-Vd");
				idvd.Selected = true;
				Library.Pump();
				Assert.Equal("Id-Vd", lib.Host.Fixture.Setup.Profile.TestProfile.Name);
				Control setup = lib.Host.UI.Control;
				List<string> texts = Library.FindAll<Control>(setup).Where(c => c.Visible).Select(c => c.Text).ToList();
				Assert.Contains(texts, t => t.Contains("Lg"));
				// The failure message joins every visible text with "|", so a missing "2 um" shows
				// what was there instead.
				Assert.True(texts.Contains("2 um"), string.Join("|", texts));
				Assert.Contains(texts, t => t == "Id-Vd-mode");

				// Id-Vd is deselected before Vth is selected, and the asserts then expect Vth's
				// setup to replace Id-Vd's inside the same setup control.
				idvd.Selected = false;
				list.Items.Cast<ListViewItem>().First(i => i.Text == "Vth").Selected = true;
				Library.Pump();
				texts = Library.FindAll<Control>(setup).Where(c => c.Visible).Select(c => c.Text).ToList();
				Assert.Contains(texts, t => t == "Vth-mode");
				Assert.DoesNotContain(texts, t => t == "Id-Vd-mode");
			}
		}
	}
}
