/*
 * Wraps an application-test category as a selectable item. The constructor rejects a null
 * category, keeps the category as the item's descriptor and seeds the checked state from its
 * Enabled flag, after which the checked state lives only in this object.
 */
using System;
using System.Drawing;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;
using ApplicationTestModel = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using ApplicationTestOperation = Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Applicationテストのカテゴリ定義を扱うクラスです。
	/// </summary>
	public class ApplicationTestPluginCategoryItem : SingleAutoRefHolder,
		ApplicationTestOperation.IItemSelectorItem
	{
		private IDescriptor descriptor;
		private bool check;

		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginCategoryItem」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginCategoryItem(ApplicationTestModel.IApplicationTestCategory descriptor)
			: base(descriptor)
		{
			AssertNotNull(descriptor);

			this.descriptor = descriptor;
			// The checked state is copied once, here. Later changes to the category's Enabled
			// value are not picked up, and the Checked setter only changes this field.
			this.check = descriptor.Enabled;
		}

		#region IItemSelectorItem メンバ

		IDescriptor ApplicationTestOperation.IItemSelectorItem.Descriptor
		{
			get { return this.descriptor; }
		}

		bool ApplicationTestOperation.IItemSelectorItem.Checked
		{
			get { return this.check; }
			set { this.check = value; }
		}

		Image ApplicationTestOperation.IItemSelectorItem.Icon
		{
			get { return null; }
			set {}
		}

		#endregion

		/// <summary>
		/// The display text is whatever the category's own ToString returns.
		/// </summary>
		public override string ToString()
		{
			return this.descriptor.ToString();
		}

		private static void AssertNotNull(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException();
		}
	}
}
