// Stand-in for the framework type Test.Creation.ApplicationTest.DescriptorIconPairCollection: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// The pairs made so far, so that a list made again reuses the icons made before.
	/// </summary>
	public class DescriptorIconPairCollection
	{
		private List<DescriptorIconPair> pairs = new List<DescriptorIconPair>();

		/// <summary>Creates an empty collection.</summary>
		public DescriptorIconPairCollection()
		{
		}

		/// <summary>Finds the pair of a descriptor (compared with Equals).</summary>
		/// <param name="descriptor">The descriptor.</param>
		/// <returns>The pair, or null when there is none.</returns>
		public DescriptorIconPair Find(IDescriptor descriptor)
		{
			foreach (DescriptorIconPair pair in pairs)
			{
				if (pair.Descriptor != null && pair.Descriptor.Equals(descriptor))
				{
					return pair;
				}
			}
			return null;
		}

		/// <summary>Makes a pair and keeps it.</summary>
		/// <param name="descriptor">The descriptor.</param>
		/// <param name="icon">The icon, or null.</param>
		/// <param name="passwordLocked">True when the item is protected by a password.</param>
		/// <param name="readOnly">True when the item is read-only.</param>
		/// <returns>The new pair.</returns>
		public DescriptorIconPair Add(IDescriptor descriptor, Image icon, bool passwordLocked, bool readOnly)
		{
			DescriptorIconPair pair = new DescriptorIconPair(descriptor, icon, passwordLocked, readOnly);
			pairs.Add(pair);
			return pair;
		}
	}
}
