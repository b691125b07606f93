// Stand-in for the framework type GuiModels.MenuStateList: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The menu states that the panes send to the host with the menu change requests. A state is
	/// an <c>int[]</c> with one entry per command of the menu, in the order the menu's interface
	/// declares them; 1 means enabled, 0 disabled.
	/// <list type="bullet">
	/// <item>Edit (<see cref="IEditMenu"/>, <see cref="EditCount"/> entries): Cut, Copy, Paste,
	/// Rename, Delete, DeleteAll, Select, SelectAll, UnSelectAll, Extended, RemarkFlag.</item>
	/// <item>Export (<see cref="IExportMenu"/>, <see cref="ExportCount"/> entries): TestSetup,
	/// TestDifinition, TestResult, CompressedTestResult, CSV, XMLSpreadSheet, MyFormat, Text, Folder,
	/// Options.</item>
	/// <item>Import (<see cref="IImportMenu"/>, <see cref="ImportCount"/> entries):
	/// ImportTestSetup, ImportTestDifinition, Data.</item>
	/// <item>File New/Open (<see cref="IFileNewOpenMenu"/>, <see cref="FileNewOpenCount"/>
	/// entries): NewTestDifinition, OpenTestDifinition.</item>
	/// </list>
	/// The constants below name the positions. Each property returns a new array, so a host may
	/// keep or change it freely. The "Operator" states leave out the commands that write.
	/// </summary>
	public class MenuStateList
	{
		#region Positions

		/// <summary>Position of <see cref="IEditMenu.Cut"/>.</summary>
		public const int EditCut = 0;
		/// <summary>Position of <see cref="IEditMenu.Copy"/>.</summary>
		public const int EditCopy = 1;
		/// <summary>Position of <see cref="IEditMenu.Paste"/>.</summary>
		public const int EditPaste = 2;
		/// <summary>Position of <see cref="IEditMenu.Rename"/>.</summary>
		public const int EditRename = 3;
		/// <summary>Position of <see cref="IEditMenu.Delete"/>.</summary>
		public const int EditDelete = 4;
		/// <summary>Position of <see cref="IEditMenu.DeleteAll"/>.</summary>
		public const int EditDeleteAll = 5;
		/// <summary>Position of <see cref="IEditMenu.Select"/>.</summary>
		public const int EditSelect = 6;
		/// <summary>Position of <see cref="IEditMenu.SelectAll"/>.</summary>
		public const int EditSelectAll = 7;
		/// <summary>Position of <see cref="IEditMenu.UnSelectAll"/>.</summary>
		public const int EditUnSelectAll = 8;
		/// <summary>Position of <see cref="IEditMenu.Extended"/>.</summary>
		public const int EditExtended = 9;
		/// <summary>Position of <see cref="IEditMenu.RemarkFlag"/>.</summary>
		public const int EditRemarkFlag = 10;
		/// <summary>Number of entries of an edit state.</summary>
		public const int EditCount = 11;

		/// <summary>Position of <see cref="IExportMenu.TestSetup"/>.</summary>
		public const int ExportTestSetup = 0;
		/// <summary>Position of <see cref="IExportMenu.TestDifinition"/>.</summary>
		public const int ExportTestDifinition = 1;
		/// <summary>Position of <see cref="IExportMenu.TestResult"/>.</summary>
		public const int ExportTestResult = 2;
		/// <summary>Position of <see cref="IExportMenu.CompressedTestResult"/>.</summary>
		public const int ExportCompressedTestResult = 3;
		/// <summary>Position of <see cref="IExportMenu.CSV"/>.</summary>
		public const int ExportCSV = 4;
		/// <summary>Position of <see cref="IExportMenu.XMLSpreadSheet"/>.</summary>
		public const int ExportXMLSpreadSheet = 5;
		/// <summary>Position of <see cref="IExportMenu.MyFormat"/>.</summary>
		public const int ExportMyFormat = 6;
		/// <summary>Position of <see cref="IExportMenu.Text"/>.</summary>
		public const int ExportText = 7;
		/// <summary>Position of <see cref="IExportMenu.Folder"/>.</summary>
		public const int ExportFolder = 8;
		/// <summary>Position of <see cref="IExportMenu.Options"/>.</summary>
		public const int ExportOptions = 9;
		/// <summary>Number of entries of an export state.</summary>
		public const int ExportCount = 10;

		/// <summary>Position of <see cref="IImportMenu.ImportTestSetup"/>.</summary>
		public const int ImportTestSetup = 0;
		/// <summary>Position of <see cref="IImportMenu.ImportTestDifinition"/>.</summary>
		public const int ImportTestDifinition = 1;
		/// <summary>Position of <see cref="IImportMenu.Data"/>.</summary>
		public const int ImportData = 2;
		/// <summary>Number of entries of an import state.</summary>
		public const int ImportCount = 3;

		/// <summary>Position of <see cref="IFileNewOpenMenu.NewTestDifinition"/>.</summary>
		public const int FileNew = 0;
		/// <summary>Position of <see cref="IFileNewOpenMenu.OpenTestDifinition"/>.</summary>
		public const int FileOpen = 1;
		/// <summary>Number of entries of a file new/open state.</summary>
		public const int FileNewOpenCount = 2;

		#endregion

		#region Edit menu states

		/// <summary>Nothing has the focus: every edit command disabled.</summary>
		public int[] MenuEditInitState
		{
			get { return State(EditCount); }
		}

		/// <summary>A button has the focus: Select (presses it).</summary>
		public int[] MenuEditButtonSelectState
		{
			get { return State(EditCount, EditSelect); }
		}

		/// <summary>A text box has the focus: Cut, Copy, Paste and SelectAll.</summary>
		public int[] MenuEditTextBoxSelectState
		{
			get { return State(EditCount, EditCut, EditCopy, EditPaste, EditSelectAll); }
		}

		/// <summary>A pane of value fields has the focus: Cut, Copy and Paste of the focused field.</summary>
		public int[] MenuEditVariousBoxSelectState
		{
			get { return State(EditCount, EditCut, EditCopy, EditPaste); }
		}

		/// <summary>As <see cref="MenuEditVariousBoxSelectState"/> for a user without write access: Copy only.</summary>
		public int[] MenuEditVariousBoxSelectOperatorState
		{
			get { return State(EditCount, EditCopy); }
		}

		/// <summary>The test parameter pane has the focus: Cut, Copy, Paste and Extended (the extended setup).</summary>
		public int[] MenuEditTestPramboxState
		{
			get { return State(EditCount, EditCut, EditCopy, EditPaste, EditExtended); }
		}

		/// <summary>As <see cref="MenuEditTestPramboxState"/> for a user without write access: Copy only.</summary>
		public int[] MenuEditTestPramboxOperatorState
		{
			get { return State(EditCount, EditCopy); }
		}

		/// <summary>One test selected in the library: Delete, Select, SelectAll and UnSelectAll.</summary>
		public int[] MenuEditTestSelectState
		{
			get { return State(EditCount, EditDelete, EditSelect, EditSelectAll, EditUnSelectAll); }
		}

		/// <summary>As <see cref="MenuEditTestSelectState"/> without Delete.</summary>
		public int[] MenuEditTestOperatorSelectState
		{
			get { return State(EditCount, EditSelect, EditSelectAll, EditUnSelectAll); }
		}

		/// <summary>Every test of the library selected: Delete, Select and UnSelectAll.</summary>
		public int[] MenuEditTestAllSelectState
		{
			get { return State(EditCount, EditDelete, EditSelect, EditUnSelectAll); }
		}

		/// <summary>As <see cref="MenuEditTestAllSelectState"/> without Delete.</summary>
		public int[] MenuEditTestOperatorAllSelectState
		{
			get { return State(EditCount, EditSelect, EditUnSelectAll); }
		}

		/// <summary>Several (not all) tests selected: Delete, Select, SelectAll and UnSelectAll.</summary>
		public int[] MenuEditTestMultiSelectState
		{
			get { return State(EditCount, EditDelete, EditSelect, EditSelectAll, EditUnSelectAll); }
		}

		/// <summary>As <see cref="MenuEditTestMultiSelectState"/> without Delete.</summary>
		public int[] MenuEditTestOperatorMultiSelectState
		{
			get { return State(EditCount, EditSelect, EditSelectAll, EditUnSelectAll); }
		}

		/// <summary>The library has the focus with nothing selected: SelectAll.</summary>
		public int[] MenuEditTestNotSelectState
		{
			get { return State(EditCount, EditSelectAll); }
		}

		#endregion

		#region Export, import and file new/open states

		/// <summary>Tests selected: export of the test definitions.</summary>
		public int[] MenuExportDefiniTestSelectState
		{
			get { return State(ExportCount, ExportTestDifinition); }
		}

		/// <summary>No test selected: every export command disabled.</summary>
		public int[] MenuExportDefiniTestNoSelectState
		{
			get { return State(ExportCount); }
		}

		/// <summary>The library has the focus: import of test definitions.</summary>
		public int[] MenuImportSelectState
		{
			get { return State(ImportCount, ImportTestDifinition); }
		}

		/// <summary>The library does not have the focus: every import command disabled.</summary>
		public int[] MenuImportInitState
		{
			get { return State(ImportCount); }
		}

		/// <summary>Tests selected: New and Open.</summary>
		public int[] MenuFileNewOpenTestSelectState
		{
			get { return State(FileNewOpenCount, FileNew, FileOpen); }
		}

		/// <summary>The library has the focus with nothing selected: New.</summary>
		public int[] MenuFileNewOpenNoTestSelecteState
		{
			get { return State(FileNewOpenCount, FileNew); }
		}

		/// <summary>The library does not have the focus: New and Open disabled.</summary>
		public int[] MenuFileNewOpenInitState
		{
			get { return State(FileNewOpenCount); }
		}

		#endregion

		/// <summary>
		/// Makes a state of <paramref name="count"/> entries with the given positions enabled.
		/// </summary>
		private static int[] State(int count, params int[] enabled)
		{
			int[] state = new int[count];
			foreach (int position in enabled)
			{
				state[position] = 1;
			}
			return state;
		}
	}
}
