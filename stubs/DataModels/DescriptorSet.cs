// Stand-in for the framework type DataModels.DescriptorSet: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A list of descriptors; an item is found by its name.
	/// </summary>
	public class DescriptorSet : IDescriptorSet
	{
		#region Fields

		private readonly List<IDescriptor> items = new List<IDescriptor>();

		#endregion

		#region Constructors

		/// <summary>Creates an empty set.</summary>
		public DescriptorSet()
		{
		}

		/// <summary>Creates a set of the given descriptors, in their order.</summary>
		public DescriptorSet(IEnumerable<IDescriptor> items)
		{
			this.items.AddRange(items);
		}

		#endregion

		#region IDescriptorSet members

		/// <summary>The number of descriptors.</summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>The descriptor at an index.</summary>
		public IDescriptor this[int index]
		{
			get { return this.items[index]; }
		}

		/// <summary>The index of the descriptor named as <paramref name="item"/>, or -1 (also for null).</summary>
		public int IndexOf(IDescriptor item)
		{
			if (item == null)
			{
				return -1;
			}
			for (int i = 0; i < this.items.Count; i++)
			{
				if (string.Equals(this.items[i].Name, item.Name, StringComparison.Ordinal))
				{
					return i;
				}
			}
			return -1;
		}

		#endregion

		#region Methods

		/// <summary>Appends a descriptor.</summary>
		public void Add(IDescriptor item)
		{
			this.items.Add(item);
		}

		/// <summary>The names, in order, joined by ", ".</summary>
		public override string ToString()
		{
			List<string> names = new List<string>();
			foreach (IDescriptor item in this.items)
			{
				names.Add(item.Name);
			}
			return string.Join(", ", names.ToArray());
		}

		#endregion
	}
}
