// Stand-in for the framework type Test.Creation.ApplicationTest.CheckedListBoxItem: see README.md, "Stand-ins".
using System;
using System.Drawing;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// A checkable item of a <see cref="CheckedListBoxItemSelector"/>.
	/// </summary>
	public class CheckedListBoxItem : IItemSelectorItem
	{
		/// <summary>Creates an unchecked item.</summary>
		/// <param name="descriptor">The descriptor shown (its Name is the text).</param>
		public CheckedListBoxItem(IDescriptor descriptor)
		{
			this.Descriptor = descriptor;
		}

		/// <summary>The descriptor shown.</summary>
		public IDescriptor Descriptor { get; set; }

		/// <summary>True when checked.</summary>
		public bool Checked { get; set; }

		/// <summary>The icon, or null.</summary>
		public Image Icon { get; set; }

		/// <summary>The descriptor's name.</summary>
		public override string ToString()
		{
			return (Descriptor != null) ? Descriptor.Name : string.Empty;
		}
	}
}
