// Stand-in for the framework type GuiModels.ITextField: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The clipboard commands of a value field.
	/// </summary>
	public interface ITextField
	{
		/// <summary>Copies the selected text, or the whole value when nothing is selected.</summary>
		void Copy();

		/// <summary>Copies as <see cref="Copy"/> does and removes what was copied.</summary>
		void Cut();

		/// <summary>Puts the copied text in place of the selection.</summary>
		void Paste();
	}
}
