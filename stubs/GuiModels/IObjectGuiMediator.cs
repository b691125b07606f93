// Stand-in for the framework type GuiModels.IObjectGuiMediator: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A user interface made for one object: the object and the control that shows it.
	/// </summary>
	public interface IObjectGuiMediator
	{
		/// <summary>The object shown.</summary>
		object Target { get; }

		/// <summary>The control that shows it.</summary>
		Control Gui { get; }
	}
}
