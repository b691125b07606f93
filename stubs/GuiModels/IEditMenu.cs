// Stand-in for the framework type GuiModels.IEditMenu: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The commands of the host's Edit menu. A control that has the focus hands itself to the host
	/// through an <see cref="EditMenuChangeRequestEventHandler"/>, together with a state list whose
	/// positions follow the order of these members (see <see cref="MenuStateList"/>); the host then
	/// calls the chosen command on it.
	/// </summary>
	public interface IEditMenu
	{
		/// <summary>Cuts the selection to the clipboard.</summary>
		void Cut();
		/// <summary>Copies the selection to the clipboard.</summary>
		void Copy();
		/// <summary>Pastes the clipboard into the selection.</summary>
		void Paste();
		/// <summary>Renames the selected object.</summary>
		void Rename();
		/// <summary>Deletes the selected objects.</summary>
		void Delete();
		/// <summary>Deletes all objects.</summary>
		void DeleteAll();
		/// <summary>Activates the selected object (opens it or presses it).</summary>
		void Select();
		/// <summary>Selects all objects.</summary>
		void SelectAll();
		/// <summary>Clears the selection.</summary>
		void UnSelectAll();
		/// <summary>Opens the extended settings of the object.</summary>
		void Extended();
		/// <summary>Toggles the remark flag of the object.</summary>
		void RemarkFlag();
	}
}
