// Stand-in for the framework type Scripting.Operation.IProgramComponentProviderGroupUI: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Scripting.Operation
{
	/// <summary>
	/// The panel of a program component provider group (a control; the coordinator also hands it
	/// out as IObjectGuiMediator.Gui).
	/// </summary>
	public interface IProgramComponentProviderGroupUI
	{
	}
}
