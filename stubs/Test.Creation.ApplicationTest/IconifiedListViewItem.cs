// Stand-in for the framework type Test.Creation.ApplicationTest.IconifiedListViewItem: see README.md, "Stand-ins".
using System;
using System.Drawing;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// One item shown by an item selector: a descriptor with its icon and marks.
	/// </summary>
	public class IconifiedListViewItem
	{
		/// <summary>Creates an item.</summary>
		/// <param name="descriptor">The descriptor shown.</param>
		public IconifiedListViewItem(IDescriptor descriptor)
		{
			this.Descriptor = descriptor;
		}

		/// <summary>Creates an item from a descriptor-icon pair.</summary>
		/// <param name="pair">The pair.</param>
		public IconifiedListViewItem(DescriptorIconPair pair)
		{
			this.Descriptor = pair.Descriptor;
			this.Icon = pair.Icon;
			this.PasswordLocked = pair.PasswordLocked;
			this.ReadOnly = pair.ReadOnly;
		}

		/// <summary>The descriptor shown.</summary>
		public IDescriptor Descriptor { get; set; }

		/// <summary>The icon, or null.</summary>
		public Image Icon { get; set; }

		/// <summary>True to show the password lock mark.</summary>
		public bool PasswordLocked { get; set; }

		/// <summary>True to show the item as read-only.</summary>
		public bool ReadOnly { get; set; }
	}
}
