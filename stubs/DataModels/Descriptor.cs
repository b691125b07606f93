// Stand-in for the framework type DataModels.Descriptor: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A plain named item. Two descriptors are equal when their names are equal.
	/// </summary>
	public class Descriptor : IDescriptor
	{
		#region Constructors

		/// <summary>Creates a descriptor with a name and no description.</summary>
		public Descriptor(string name) : this(name, string.Empty)
		{
		}

		/// <summary>Creates a descriptor with a name and a description.</summary>
		public Descriptor(string name, string description)
		{
			this.Name = name ?? string.Empty;
			this.Description = description ?? string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The description.</summary>
		public string Description { get; set; }

		#endregion

		#region Object members

		/// <summary>Equal to any descriptor of the same name.</summary>
		public override bool Equals(object obj)
		{
			IDescriptor other = obj as IDescriptor;
			return other != null && string.Equals(this.Name, other.Name, StringComparison.Ordinal);
		}

		/// <summary>Hash of the name.</summary>
		public override int GetHashCode()
		{
			return this.Name == null ? 0 : this.Name.GetHashCode();
		}

		/// <summary>The name.</summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion
	}
}
