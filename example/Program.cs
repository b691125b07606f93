using System;
using System.IO;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Operation.ApplicationTest;

namespace ApplicationTestExample
{
	/// <summary>The start: a short host that does the host's part and no more.</summary>
	public class ExampleHost
	{
		/// <summary>The host window.</summary>
		public Form Form;
		/// <summary>The module's user interface, docked in the window.</summary>
		public ApplicationTestSetupCoordinatorUI UI;
		/// <summary>The test library folder fixture.</summary>
		public ApplicationTestFolderFixture Fixture;
		/// <summary>The module's coordinator.</summary>
		public ApplicationTestSetupCoordinator Coordinator;

		#region Menu bar
		// The targets the module handed over last, and the items of each menu by their position
		// in the module's state lists (MenuStateList); null where the host has no item.
		private IEditMenu editTarget;
		private IExportMenu exportTarget;
		private IImportMenu importTarget;
		private IFileNewOpenMenu fileTarget;
		private ToolStripMenuItem[] editItems = new ToolStripMenuItem[MenuStateList.EditCount];
		private ToolStripMenuItem[] exportItems = new ToolStripMenuItem[MenuStateList.ExportCount];
		private ToolStripMenuItem[] importItems = new ToolStripMenuItem[MenuStateList.ImportCount];
		private ToolStripMenuItem[] fileItems = new ToolStripMenuItem[MenuStateList.FileNewOpenCount];
		#endregion

		/// <summary>Creates the window, the module and the fixture on a library folder, joined as a host joins them.</summary>
		/// <param name="folder">The test library folder.</param>
		public ExampleHost(string folder)
		{
			Directory.CreateDirectory(folder);
			Form = new Form();
			Form.Text = "Application Test Library";
			Form.ClientSize = new System.Drawing.Size(1000, 700);
			UI = new ApplicationTestSetupCoordinatorUI();
			UI.Dock = DockStyle.Fill;
			Form.Controls.Add(UI);
			Fixture = new ApplicationTestFolderFixture(folder);
			Coordinator = new ApplicationTestSetupCoordinator(
				Fixture, UI, null,
				new IObjectGuiMediatorProvider[] { new ApplicationTestPluginProviderGroupCoordinatorProvider() },
				new IObjectGuiMediatorProvider[] { new WaveformValueFieldProvider() });
			AddMenuBar();
			Coordinator.EditMenuChangeRequest += delegate(int[] list, IEditMenu menu) { editTarget = menu; Enable(editItems, list); };
			Coordinator.ExportMenuDefinitionChangeRequest += delegate(int[] list, IExportMenu menu) { exportTarget = menu; Enable(exportItems, list, UserAccountControl.WriteAccess); };
			Coordinator.ImportMenuChangeRequest += delegate(int[] list, IImportMenu menu) { importTarget = menu; Enable(importItems, list, UserAccountControl.WriteAccess); };
			Coordinator.NewOpenMenuChangeRequest += delegate(int[] list, IFileNewOpenMenu menu) { fileTarget = menu; Enable(fileItems, list, UserAccountControl.WriteAccess); };
			Coordinator.DebugModeAsserted += delegate { Coordinator.LockCurrentSetup(); };
			Coordinator.DebugModeCleared += delegate { Coordinator.UnlockCurrentSetup(); };
			UI.SetDefault();
			Coordinator.UpdateTestSetupEditor();
			Form.FormClosed += delegate { Coordinator.Dispose(); };
		}

		/// <summary>Builds the menu bar: each item runs its command on the menu's last target; all start disabled.</summary>
		private void AddMenuBar()
		{
			MenuStrip bar = new MenuStrip();
			ToolStripMenuItem file = Menu(bar, "&File");
			fileItems[MenuStateList.FileNew] = Item(file, "&New", delegate { fileTarget.NewTestDifinition(); });
			fileItems[MenuStateList.FileOpen] = Item(file, "&Open", delegate { fileTarget.OpenTestDifinition(); });
			ToolStripMenuItem edit = Menu(bar, "&Edit");
			editItems[MenuStateList.EditCut] = Item(edit, "Cu&t", delegate { editTarget.Cut(); });
			editItems[MenuStateList.EditCopy] = Item(edit, "&Copy", delegate { editTarget.Copy(); });
			editItems[MenuStateList.EditPaste] = Item(edit, "&Paste", delegate { editTarget.Paste(); });
			editItems[MenuStateList.EditDelete] = Item(edit, "&Delete", delegate { editTarget.Delete(); });
			editItems[MenuStateList.EditSelect] = Item(edit, "&Select", delegate { editTarget.Select(); });
			editItems[MenuStateList.EditSelectAll] = Item(edit, "Select &All", delegate { editTarget.SelectAll(); });
			editItems[MenuStateList.EditUnSelectAll] = Item(edit, "&Unselect All", delegate { editTarget.UnSelectAll(); });
			editItems[MenuStateList.EditExtended] = Item(edit, "E&xtended", delegate { editTarget.Extended(); });
			importItems[MenuStateList.ImportTestDifinition] = Item(Menu(bar, "&Import"), "&Test Definition", delegate { importTarget.ImportTestDifinition(); });
			exportItems[MenuStateList.ExportTestDifinition] = Item(Menu(bar, "E&xport"), "&Test Definition", delegate { exportTarget.TestDifinition(); });
			ToolStripMenuItem view = Menu(bar, "&View");
			Item(view, "&Large Icons", delegate { UI.SetIconViewStyle(true); }).Enabled = true;
			Item(view, "&Small Icons", delegate { UI.SetIconViewStyle(false); }).Enabled = true;
			Form.Controls.Add(bar);
			Form.MainMenuStrip = bar;
		}

		/// <summary>Adds a menu to the bar.</summary>
		private static ToolStripMenuItem Menu(MenuStrip bar, string text)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(text);
			bar.Items.Add(menu);
			return menu;
		}

		/// <summary>Adds a disabled item that runs a command.</summary>
		private static ToolStripMenuItem Item(ToolStripMenuItem menu, string text, EventHandler command)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text, null, command);
			item.Enabled = false;
			menu.DropDownItems.Add(item);
			return item;
		}

		/// <summary>Enables the items whose position in the state list is 1, where the account allows them.</summary>
		private static void Enable(ToolStripMenuItem[] items, int[] list, bool allowed = true)
		{
			for (int i = 0; i < items.Length; i++)
			{
				if (items[i] != null)
				{
					items[i].Enabled = allowed && list[i] == 1;
				}
			}
		}

		/// <summary>Starts the program on the library folder args[0] (default: "library" beside the program).</summary>
		[STAThread]
		public static void Main(string[] args)
		{
			string folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "library");
			Application.EnableVisualStyles();
			Application.Run(new ExampleHost(folder).Form);
		}
	}
}
