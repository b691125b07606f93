// Stand-in for the framework type GuiModels.IDescriptorProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value chosen among named items (a resource, a terminal), as a descriptor field shows and edits it.
	/// </summary>
	public interface IDescriptorProxy : IScriptableProxy
	{
		/// <summary>The chosen item (may be null).</summary>
		IDescriptor Value { get; set; }

		/// <summary>The items allowed (may be null).</summary>
		IDescriptorSet Values { get; }
	}
}
