// Stand-in for the framework type GuiModels.EditMenuChangeRequestEventHandler: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Asks the host to set the items of its menu from <paramref name="list"/> (one entry a
	/// command of <see cref="IEditMenu"/>, in member order: 1 = enabled, 0 = disabled; see
	/// <see cref="MenuStateList"/>) and to run the commands on <paramref name="menu"/>.
	/// </summary>
	/// <param name="list">The state of each menu item.</param>
	/// <param name="menu">The object that carries out the menu's commands.</param>
	public delegate void EditMenuChangeRequestEventHandler(int[] list, IEditMenu menu);
}
