// Stand-in for the framework type Test.Creation.ApplicationTest.ItemSelectorEventHandler: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>Handles an event of an item selector about one item.</summary>
	public delegate void ItemSelectorEventHandler(object sender, ItemSelectorEventArgs e);
}
