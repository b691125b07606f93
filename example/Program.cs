using System;
using System.IO;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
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
			Coordinator.DebugModeAsserted += delegate { Coordinator.LockCurrentSetup(); };
			Coordinator.DebugModeCleared += delegate { Coordinator.UnlockCurrentSetup(); };
			UI.SetDefault();
			Coordinator.UpdateTestSetupEditor();
			Form.FormClosed += delegate { Coordinator.Dispose(); };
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
