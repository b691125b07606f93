// Stand-in for the framework type GuiModels.IExportMenu: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The commands of the host's Export menu. The positions of an export state list follow the
	/// order of these members (see <see cref="MenuStateList"/>).
	/// </summary>
	public interface IExportMenu
	{
		/// <summary>Exports the test setup.</summary>
		void TestSetup();
		/// <summary>Exports the test definition.</summary>
		void TestDifinition();
		/// <summary>Exports the test result.</summary>
		void TestResult();
		/// <summary>Exports the test result compressed.</summary>
		void CompressedTestResult();
		/// <summary>Exports as comma separated values.</summary>
		void CSV();
		/// <summary>Exports as an XML spreadsheet.</summary>
		void XMLSpreadSheet();
		/// <summary>Exports in the user's own format.</summary>
		void MyFormat();
		/// <summary>Exports as text.</summary>
		void Text();
		/// <summary>Exports to a folder.</summary>
		void Folder();
		/// <summary>Opens the export options.</summary>
		void Options();
	}
}
