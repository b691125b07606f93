// Stand-in for the framework type GuiModels.INumericProxyManip: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The owner's side of a numeric proxy.
	/// </summary>
	public interface INumericProxyManip
	{
		/// <summary>Tells the bound fields that the value changed, so they read and show it again.</summary>
		void AssertValueChange();
	}
}
