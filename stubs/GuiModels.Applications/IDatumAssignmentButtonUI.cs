// Stand-in for the framework type GuiModels.Applications.IDatumAssignmentButtonUI: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// The button that opens the assignment of a setup's external outputs.
	/// </summary>
	public interface IDatumAssignmentButtonUI
	{
		/// <summary>Raised when the button is pressed.</summary>
		event EventHandler Click;
	}
}
