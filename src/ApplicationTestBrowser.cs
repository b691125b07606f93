using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Couples the test catalog with the two selector UIs of the setup screen: the category list
	/// (checked: the category is enabled) and the library list (the tests of the enabled
	/// categories and the chosen target models, with their icons). Checking a category enables it
	/// in the catalog and lists the tests again. Choosing one test in the library raises
	/// TestSelected.
	/// </summary>
	public class ApplicationTestBrowser : IDisposable
	{
		#region Attributes

		private IApplicationTestCatalog catalog;
		private CheckedListBoxItemSelector categorySelector;
		private IconifiedListViewItemSelector testSelector;

		private event ApplicationTestOperationEventHandler testSelected;
		private event EventHandler categoryListChanged;
		private event EventHandler testListChanged;

		#endregion

		#region Constructors and Destructor

		/// <summary>Couples the catalog with the selectors and fills both lists.</summary>
		/// <param name="catalog">The test catalog.</param>
		/// <param name="categorySelector">The category list (a <see cref="CheckedListBoxItemSelector"/>).</param>
		/// <param name="testSelector">The library list (an <see cref="IconifiedListViewItemSelector"/>).</param>
		/// <exception cref="ArgumentException">A selector is missing or of another kind.</exception>
		public ApplicationTestBrowser(IApplicationTestCatalog catalog, IItemSelectorUI categorySelector, IItemSelectorUI testSelector)
		{
			this.catalog = catalog;
			this.categorySelector = categorySelector as CheckedListBoxItemSelector;
			this.testSelector = testSelector as IconifiedListViewItemSelector;
			if (catalog == null || this.categorySelector == null || this.testSelector == null)
			{
				throw new ArgumentException("A catalog, a checked list and an icon list are needed to browse tests.");
			}

			this.categorySelector.ItemCheckChanged += new ItemSelectorEventHandler(categorySelector_ItemCheckChanged);
			this.testSelector.ItemActivate += new ItemSelectorEventHandler(testSelector_ItemActivate);
			this.testSelector.SelectionChanged += new ItemSelectorEventHandler(testSelector_SelectionChanged);

			FillCategoryList();
			FillTestList();
		}

		/// <summary>Detaches from the selectors.</summary>
		public void Dispose()
		{
			if (categorySelector != null)
			{
				this.categorySelector.ItemCheckChanged -= new ItemSelectorEventHandler(categorySelector_ItemCheckChanged);
				this.testSelector.ItemActivate -= new ItemSelectorEventHandler(testSelector_ItemActivate);
				this.testSelector.SelectionChanged -= new ItemSelectorEventHandler(testSelector_SelectionChanged);
				this.categorySelector = null;
				this.testSelector = null;
			}
		}

		#endregion

		#region Events

		/// <summary>Raised when the user chooses one test in the library (Target: the test).</summary>
		public event ApplicationTestOperationEventHandler TestSelected
		{
			add { testSelected += value; }
			remove { testSelected -= value; }
		}

		/// <summary>Raised after the category list was filled again.</summary>
		public event EventHandler CategoryListChanged
		{
			add { categoryListChanged += value; }
			remove { categoryListChanged -= value; }
		}

		/// <summary>Raised after the library list was filled again.</summary>
		public event EventHandler TestListChanged
		{
			add { testListChanged += value; }
			remove { testListChanged -= value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads the categories and the tests from the catalog again and fills both lists. It may
		/// be called from a worker thread: the work is then passed to the lists' thread.
		/// </summary>
		public void UpdateCategoryList()
		{
			if (categorySelector == null)
			{
				return;
			}
			if (categorySelector.InvokeRequired)
			{
				categorySelector.Invoke(new MethodInvoker(UpdateCategoryList));
				return;
			}
			FillCategoryList();
			OnCategoryListChanged();
			FillTestList();
			OnTestListChanged();
		}

		#endregion

		#region Implementation

		private void FillCategoryList()
		{
			IApplicationTestCategorySet set;
			using (new AutoRef(set = catalog.Categories))
			{
				categorySelector.RenewItems(CategorySelectorItemFactory.Create(set));
			}
		}

		/// <summary>
		/// Lists the tests of the enabled categories with their icons, password lock marks and
		/// read-only marks.
		/// </summary>
		private void FillTestList()
		{
			IApplicationTestDescriptor[] tests = catalog.Categorize();
			DescriptorIconPair[] pairs = new DescriptorIconPair[tests.Length];
			for (int i = 0; i < tests.Length; i++)
			{
				IApplicationTestProfile profile = tests[i].Profile;
				ITestProfile testProfile = profile as ITestProfile;
				Image icon = (testProfile != null && testProfile.IconBearer != null) ? testProfile.IconBearer.CreateBitmap() : null;
				pairs[i] = new DescriptorIconPair(tests[i], icon, !string.IsNullOrEmpty(profile.Password), profile.ReadOnly);
			}
			testSelector.RenewItems(pairs);
		}

		private IApplicationTestDescriptor FindTest(Agilent.B1500.DataModels.IDescriptor item)
		{
			IApplicationTestDescriptor test = item as IApplicationTestDescriptor;
			if (test != null)
			{
				return test;
			}
			foreach (IApplicationTestDescriptor dsc in catalog.Categorize())
			{
				if (dsc.Equals(item))
				{
					return dsc;
				}
			}
			return null;
		}

		private void OnTestSelected(IApplicationTestDescriptor target)
		{
			if (testSelected != null && target != null)
			{
				testSelected(this, new ApplicationTestOperationEventArgs(target));
			}
		}

		private void OnCategoryListChanged()
		{
			if (categoryListChanged != null)
			{
				categoryListChanged(this, EventArgs.Empty);
			}
		}

		private void OnTestListChanged()
		{
			if (testListChanged != null)
			{
				testListChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Selector event handlers

		/// <summary>A category was checked or unchecked: it is enabled or disabled and the tests are listed again.</summary>
		private void categorySelector_ItemCheckChanged(object sender, ItemSelectorEventArgs e)
		{
			IApplicationTestCategorySet set;
			using (new AutoRef(set = catalog.Categories))
			{
				foreach (IItemSelectorItem item in categorySelector.GetItems())
				{
					if (item.Descriptor.Name != e.Item.Name)
					{
						continue;
					}
					for (int i = 0; i < set.Count; i++)
					{
						if (set[i].Name == item.Descriptor.Name)
						{
							set[i].Enabled = item.Checked;
						}
					}
				}
			}
			FillTestList();
			OnTestListChanged();
		}

		/// <summary>A double click (or Enter) on a test chooses it.</summary>
		private void testSelector_ItemActivate(object sender, ItemSelectorEventArgs e)
		{
			OnTestSelected(FindTest(e.Item));
		}

		/// <summary>A test that becomes the only selected one is chosen.</summary>
		private void testSelector_SelectionChanged(object sender, ItemSelectorEventArgs e)
		{
			int[] selected = testSelector.GetSelectedIndices();
			if (selected.Length == 1 && testSelector.Items[selected[0]].Descriptor.Equals(e.Item))
			{
				OnTestSelected(FindTest(e.Item));
			}
		}

		#endregion
	}
}
