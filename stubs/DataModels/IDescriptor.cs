// Stand-in for the framework type DataModels.IDescriptor: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A named item: a category, a model, a test, a choice of a parameter.
	/// </summary>
	public interface IDescriptor
	{
		/// <summary>The name; it identifies the item.</summary>
		string Name { get; }
		/// <summary>A longer text about the item (may be empty).</summary>
		string Description { get; }
	}
}
