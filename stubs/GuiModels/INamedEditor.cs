// Stand-in for the framework type GuiModels.INamedEditor: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// An editor whose object has a name that the user can change (the host shows it, for
	/// example, in a window caption).
	/// </summary>
	public interface INamedEditor
	{
		/// <summary>The current name of the edited object.</summary>
		string Name { get; }

		/// <summary>Raised after <see cref="Name"/> changed.</summary>
		event EventHandler NameChanged;
	}
}
