// Stand-in for the framework type Test.Creation.ApplicationTest.ItemSelectorEventArgs: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// Names the item of an item selector that an event is about (its descriptor).
	/// </summary>
	public class ItemSelectorEventArgs : EventArgs
	{
		/// <summary>Creates the arguments.</summary>
		/// <param name="item">The item's descriptor.</param>
		public ItemSelectorEventArgs(IDescriptor item)
		{
			this.Item = item;
		}

		/// <summary>The item's descriptor.</summary>
		public IDescriptor Item { get; set; }
	}
}
