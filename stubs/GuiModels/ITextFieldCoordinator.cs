// Stand-in for the framework type GuiModels.ITextFieldCoordinator: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The part of a text field that binds it to its value: it reports committed changes and focus changes and
	/// takes the itemizer (copy and paste) and the messenger (refused values).
	/// </summary>
	public interface ITextFieldCoordinator
	{
		/// <summary>Raised after a new value was committed.</summary>
		event EventHandler ValueChanged;

		/// <summary>Raised when the field gets the focus.</summary>
		event EventHandler GotFocus;

		/// <summary>Raised when the field has lost the focus (after committing what was typed).</summary>
		event EventHandler LostFocus;

		/// <summary>The itemizer Copy, Cut and Paste go through (null: the clipboard as a text box uses it).</summary>
		IItemizer Itemizer { set; }

		/// <summary>The messenger refused values are reported through (null: a message box).</summary>
		IMessenger Messenger { set; }
	}
}
