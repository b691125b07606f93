// Stand-in for the framework type GuiModels.IKeypadCoordinator: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A field coordinator that can open a numeric keypad (F2 or a double-click on the field).
	/// </summary>
	public interface IKeypadCoordinator
	{
		/// <summary>Sets the keypad (null: none).</summary>
		void SetKeypad(NumericKeyPad keypad);
	}
}
