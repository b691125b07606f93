/*
 * Builds one checked list item for each model option of a category set, checking it when that
 * model is also one of the set's target models.
 */
using System;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest {

    public static class ModelNameSelectorItemFactory {
        public static IItemSelectorItem[] Create(
                                        IApplicationTestCategorySet categories) {
            // A null set yields an empty array rather than null.
            if (categories == null) {
                return new IItemSelectorItem[0];
            }

            // The using block disposes the reference holder when the block exits, after both
            // arrays have been read and the items built.
            using (new InterOpModels.AutoRef(categories)) {
                string[] modelOptions = categories.ModelOptions,
                         targetModels = categories.TargetModels;

                IItemSelectorItem[] items = new IItemSelectorItem[modelOptions.Length];

                for (int i = 0; i < items.Length; ++i) {
                    string model = modelOptions[i];
                    CheckedListBoxItem item = new CheckedListBoxItem(new DataModels.Descriptor(model));
                    // Uses an exact string match; a model absent from TargetModels stays
                    // unchecked.
                    item.Checked = Array.IndexOf<string>(targetModels, model) >= 0;
                    items[i] = item;
                }

                return items;
            }
        }
    }
}
