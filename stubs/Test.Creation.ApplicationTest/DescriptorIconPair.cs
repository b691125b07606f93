// Stand-in for the framework type Test.Creation.ApplicationTest.DescriptorIconPair: see README.md, "Stand-ins".
using System;
using System.Drawing;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// A descriptor with the icon and the marks (password lock, read-only) that a list shows for it.
	/// </summary>
	public class DescriptorIconPair
	{
		/// <summary>Creates a pair.</summary>
		/// <param name="descriptor">The descriptor.</param>
		/// <param name="icon">The icon, or null.</param>
		/// <param name="passwordLocked">True when the item is protected by a password.</param>
		/// <param name="readOnly">True when the item is read-only.</param>
		public DescriptorIconPair(IDescriptor descriptor, Image icon, bool passwordLocked, bool readOnly)
		{
			this.Descriptor = descriptor;
			this.Icon = icon;
			this.PasswordLocked = passwordLocked;
			this.ReadOnly = readOnly;
		}

		/// <summary>The descriptor.</summary>
		public IDescriptor Descriptor { get; private set; }

		/// <summary>The icon, or null.</summary>
		public Image Icon { get; private set; }

		/// <summary>True when the item is protected by a password.</summary>
		public bool PasswordLocked { get; private set; }

		/// <summary>True when the item is read-only.</summary>
		public bool ReadOnly { get; private set; }
	}
}
