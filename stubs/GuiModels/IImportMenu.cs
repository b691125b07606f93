// Stand-in for the framework type GuiModels.IImportMenu: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The commands of the host's Import menu. The positions of an import state list follow the
	/// order of these members (see <see cref="MenuStateList"/>).
	/// </summary>
	public interface IImportMenu
	{
		/// <summary>Imports a test setup.</summary>
		void ImportTestSetup();
		/// <summary>Imports test definitions.</summary>
		void ImportTestDifinition();
		/// <summary>Imports data.</summary>
		void Data();
	}
}
