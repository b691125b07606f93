// Stand-in for the framework type GuiModels.IItemizer: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Carries field values to and from the clipboard. The text fields use it for Copy, Cut and Paste when
	/// one was set through their coordinator's Itemizer.
	/// </summary>
	public interface IItemizer
	{
		/// <summary>Puts a field value on the clipboard (an empty text empties the clipboard).</summary>
		void Copy(string text);

		/// <summary>The field value on the clipboard, or null when the clipboard holds no text.</summary>
		string Paste();
	}
}
