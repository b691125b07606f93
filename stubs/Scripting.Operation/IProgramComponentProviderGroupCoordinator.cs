// Stand-in for the framework type Scripting.Operation.IProgramComponentProviderGroupCoordinator: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Scripting.Operation
{
	/// <summary>
	/// Controls the panel of one program component provider group: the group, its panel and the
	/// component chosen in it.
	/// </summary>
	public interface IProgramComponentProviderGroupCoordinator
	{
		/// <summary>The group.</summary>
		IProgramComponentProviderGroup Target { get; }

		/// <summary>The group's panel.</summary>
		IProgramComponentProviderGroupUI Gui { get; }

		/// <summary>The component chosen in the panel, or null.</summary>
		IProgramComponentProvider SelectedItem { get; }

		/// <summary>Raised when <see cref="SelectedItem"/> changes.</summary>
		event EventHandler SelectedChanged;
	}
}
