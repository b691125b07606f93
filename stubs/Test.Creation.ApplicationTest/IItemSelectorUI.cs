// Stand-in for the framework type Test.Creation.ApplicationTest.IItemSelectorUI: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// An item selector control (a checked list or an icon list).
	/// </summary>
	public interface IItemSelectorUI
	{
		/// <summary>The item last pressed with the mouse (for its context menu), or null.</summary>
		IconifiedListViewItem ClickItem { get; }
	}
}
