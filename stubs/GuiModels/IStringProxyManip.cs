// Stand-in for the framework type GuiModels.IStringProxyManip: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The owner's side of a string proxy.
	/// </summary>
	public interface IStringProxyManip
	{
		/// <summary>Tells the bound fields that the value changed, so they read and show it again.</summary>
		void AssertValueChange();
	}
}
