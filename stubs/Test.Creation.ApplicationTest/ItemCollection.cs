// Stand-in for the framework type Test.Creation.ApplicationTest.ItemCollection: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// The items an <see cref="IconifiedListViewItemSelector"/> shows now (after filtering), in list order.
	/// </summary>
	public class ItemCollection
	{
		private List<IconifiedListViewItem> items;

		/// <summary>Wraps the selector's list of shown items.</summary>
		/// <param name="items">The shown items.</param>
		internal ItemCollection(List<IconifiedListViewItem> items)
		{
			this.items = items;
		}

		/// <summary>The number of items shown.</summary>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>The item at a list position.</summary>
		/// <param name="index">The position (as given by GetSelectedIndices).</param>
		public IconifiedListViewItem this[int index]
		{
			get { return items[index]; }
		}
	}
}
