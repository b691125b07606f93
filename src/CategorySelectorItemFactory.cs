/*
 * Turns a category set into checked list items, one per category in index order, each named after
 * its category and checked when the category is enabled; a null set yields an empty array rather
 * than null.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public static class CategorySelectorItemFactory
    {
        public static IItemSelectorItem[] Create(IApplicationTestCategorySet categories)
        {
            if (categories == null)
            {
                return new IItemSelectorItem[0];
            }

            IItemSelectorItem[] ret = new IItemSelectorItem[categories.Count];
            for (int index = 0; index < ret.Length; index++)
            {
                IApplicationTestCategory category = categories[index];
                CheckedListBoxItem item = new CheckedListBoxItem(new Agilent.B1500.DataModels.Descriptor(category.Name));
                item.Checked = category.Enabled;
                ret[index] = item;
            }
            return ret;
        }
    }
}
