// Stand-in for the framework type Agilent.B1500.GuiModels.IDescriptorProxy: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value chosen among named items (a resource, a terminal), as a descriptor field shows and edits it.
	/// </summary>
	public interface IDescriptorProxy
	{
		/// <summary>Raised by AssertValueChange: the value changed elsewhere, bound fields show it again.</summary>
		event EventHandler ValueAsserted;

		/// <summary>The chosen item (may be null).</summary>
		IDescriptor Value { get; set; }

		/// <summary>The value's script, or null or empty when there is none.</summary>
		string Script { get; set; }

		/// <summary>Whether a script can be stored.</summary>
		bool Scriptable { get; }

		/// <summary>The items allowed (may be null).</summary>
		IDescriptorSet Values { get; }
	}
}
