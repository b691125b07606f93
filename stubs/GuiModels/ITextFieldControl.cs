// Stand-in for the framework type GuiModels.ITextFieldControl: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value field control made by a plug-in provider: its coordinator and the object it edits.
	/// </summary>
	public interface ITextFieldControl
	{
		/// <summary>The field's coordinator (events, itemizer, messenger).</summary>
		ITextFieldCoordinator Coordinator { get; }

		/// <summary>The object whose value the field shows and edits; setting it shows its value.</summary>
		object Proxy { get; set; }
	}
}
