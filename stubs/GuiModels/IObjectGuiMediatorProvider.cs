// Stand-in for the framework type GuiModels.IObjectGuiMediatorProvider: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Makes user interfaces for the objects it accepts (a host plug-in).
	/// </summary>
	public interface IObjectGuiMediatorProvider
	{
		/// <summary>Whether this provider makes a user interface for <paramref name="target"/>.</summary>
		bool Test(object target);

		/// <summary>Makes the user interface for <paramref name="target"/>.</summary>
		IObjectGuiMediator Create(object target);
	}
}
