using System;
using System.Collections;
using ApplicationTestModel = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// カテゴリアイテム リストを操作するためのクラスです。
	/// </summary>
	public class ApplicationTestPluginCategoryItemSet
	{
		private ArrayList items;

		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginCategoryItemSet」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginCategoryItemSet(
			ApplicationTestModel.IApplicationTestCategorySet cats)
		{
			// A null category set is rejected here, before any item is built.
			AssertNotNull(cats);

			this.items = new ArrayList();

			// Items keep the order of the source category set, so an index here matches the same
			// index in cats.
			for (int i = 0, ni = cats.Count; i < ni; i++)
			{
				ApplicationTestPluginCategoryItem item =
					new ApplicationTestPluginCategoryItem(cats[i]);

				// Contains compares items by reference, so a freshly built item is never found and
				// the ArgumentException is not reached.
				if (this.items.Contains(item))
					throw new ArgumentException();

				items.Add(item);
			}
		}

		/// <summary>
		/// 指定したインデックスにある カテゴリアイテム を取得します。
		/// </summary>
		public ApplicationTestPluginCategoryItem this[int index]
		{
			// Returns null instead of throwing if a stored element is not a category item; an
			// index out of range still throws.
			get { return this.items[index] as ApplicationTestPluginCategoryItem; }
		}

		/// <summary>
		/// 指定したカテゴリ アイテムがリスト内に存在するかどうかを判断します。
		/// </summary>
		public bool Contains(ApplicationTestPluginCategoryItem item)
		{
			return this.items.Contains(item);
		}

		/// <summary>
		/// リスト内で指定したカテゴリ アイテムが最初に出現する位置のインデックスを返します。
		/// </summary>
		public int IndexOf(ApplicationTestPluginCategoryItem item)
		{
			return this.items.IndexOf(item);
		}

		/// <summary>
		/// カテゴリアイテムリスト全体を「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginCategoryItem」の配列にコピーします。
		/// </summary>
		public ApplicationTestPluginCategoryItem[] ToArray()
		{
			// Copies into a typed array; an element of another type would make the copy throw.
			return (ApplicationTestPluginCategoryItem[])this.items.ToArray(typeof(ApplicationTestPluginCategoryItem));
		}

		private static void AssertNotNull(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException();
		}
	}
}
