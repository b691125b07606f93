// Stand-in for the framework type GuiModels.IDescriptorProxyManip: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The owner's side of a descriptor proxy.
	/// </summary>
	public interface IDescriptorProxyManip
	{
		/// <summary>Tells the bound fields that the value changed, so they read and show it again.</summary>
		void AssertValueChange();
	}
}
