/*
 * Sets a category set's TargetModels to its ModelOptions, minus each option that has a matching
 * target item that is unchecked. For example, options A, B and C with targets A checked, B
 * unchecked and D unchecked give A and C. A null argument throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.InterOpModels;
using ApplicationTestCategory = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestCategory;
using ApplicationTestCategorySet = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestCategorySet;
using IItemSelectorItem = Agilent.B1500.Test.Creation.ApplicationTest.IItemSelectorItem;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public static class TargetModelCategorizer
	{
		public static void Apply(ApplicationTestCategorySet categories, IItemSelectorItem[] targets)
		{
			if (categories == null || targets == null) throw new ArgumentNullException();
			using (new AutoRef(categories))
			{
				List<String> modelNames = new List<string>(categories.ModelOptions);
				for (int i = 0; i < targets.Length; i++)
				{
					IItemSelectorItem item = targets[i];
					int index = modelNames.IndexOf(item.Descriptor.Name);
					// Options that match no target are kept, and each unchecked target removes
					// only the first matching name.
					if (index >= 0 && !item.Checked) modelNames.RemoveAt(index);
				}
				categories.TargetModels = modelNames.ToArray();
			}
		}
	}
}
