// Stand-in for the framework type GuiModels.IFileNewOpenMenu: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The New and Open commands of the host's File menu. The positions of a new/open state list
	/// follow the order of these members (see <see cref="MenuStateList"/>).
	/// </summary>
	public interface IFileNewOpenMenu
	{
		/// <summary>Creates a new test definition.</summary>
		void NewTestDifinition();
		/// <summary>Opens the selected test definitions.</summary>
		void OpenTestDifinition();
	}
}
