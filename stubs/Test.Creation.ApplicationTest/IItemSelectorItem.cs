// Stand-in for the framework type Test.Creation.ApplicationTest.IItemSelectorItem: see README.md, "Stand-ins".
using System;
using System.Drawing;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// A checkable item that a checked-list selector shows.
	/// </summary>
	public interface IItemSelectorItem
	{
		/// <summary>The descriptor shown (its Name is the text).</summary>
		IDescriptor Descriptor { get; }

		/// <summary>True when checked.</summary>
		bool Checked { get; set; }

		/// <summary>The icon, or null.</summary>
		Image Icon { get; set; }
	}
}
