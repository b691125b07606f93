// Stand-in for the framework type Test.Creation.ApplicationTest.ApplicationTestCreationCoordinator: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// The test definition editor (a plain stand-in): each definition opens in a small non-modal
	/// window to edit its name, description, categories, target models and the tests it uses
	/// (from the panels that the plug-in group coordinator providers make for the library's
	/// provider group). Save stores the definition through the fixture and raises DefinitionSaved;
	/// Debug raises DebugExecutionStarting, and a second click (Stop Debug) or closing that window
	/// raises DebugExecutionFinished.
	/// </summary>
	public class ApplicationTestCreationCoordinator : IItemizing, IMessaging, IDisposable
	{
		#region Attributes

		private IApplicationTestSetupFixture fixture;
		private IObjectGuiMediatorProvider[] editorProviders;
		private IObjectGuiMediatorProvider[] groupCoordinatorProviders;
		private IObjectGuiMediatorProvider[] valueFieldProviders;
		private IParameterUIProvider parameterUIProvider;
		private Size setupPaneSize;

		private IItemizer itemizer;
		private IMessenger messenger;
		private bool fixedLayout;
		private bool debugLocked;
		private ApplicationTestDefinitionEditorForm debugging;
		private List<ApplicationTestDefinitionEditorForm> editors = new List<ApplicationTestDefinitionEditorForm>();

		#endregion

		#region Constructors

		/// <summary>Creates the editor for the tests of a fixture.</summary>
		/// <param name="fixture">The test library.</param>
		/// <param name="editorProviders">Setup editor providers (kept; this plain editor has no setup pane).</param>
		/// <param name="groupCoordinatorProviders">Providers of the plug-in group panels shown in each window; may be null.</param>
		/// <param name="valueFieldProviders">Value field providers (kept; this plain editor has no setup pane); may be null.</param>
		/// <param name="parameterUIProvider">Parameter field provider (kept; this plain editor has no setup pane).</param>
		/// <param name="setupPaneSize">The largest size of a setup pane (kept).</param>
		public ApplicationTestCreationCoordinator(IApplicationTestSetupFixture fixture, IObjectGuiMediatorProvider[] editorProviders, IObjectGuiMediatorProvider[] groupCoordinatorProviders, IObjectGuiMediatorProvider[] valueFieldProviders, IParameterUIProvider parameterUIProvider, Size setupPaneSize)
		{
			if (fixture == null)
			{
				throw new ArgumentNullException("fixture");
			}
			this.fixture = fixture;
			this.editorProviders = editorProviders;
			this.groupCoordinatorProviders = (groupCoordinatorProviders != null) ? groupCoordinatorProviders : new IObjectGuiMediatorProvider[0];
			this.valueFieldProviders = valueFieldProviders;
			this.parameterUIProvider = parameterUIProvider;
			this.setupPaneSize = setupPaneSize;
			this.itemizer = new ItemizerBase();
			this.messenger = new MessageDialog();
		}

		#endregion

		#region Events

		/// <summary>Raised after a definition was stored (Target: the stored test).</summary>
		public event ApplicationTestOperationEventHandler DefinitionSaved;

		/// <summary>Raised when a debug run of a test starts.</summary>
		public event EventHandler DebugExecutionStarting;

		/// <summary>Raised when the debug run ends.</summary>
		public event EventHandler DebugExecutionFinished;

		/// <summary>Raised before a definition is stored; a handler may refuse (CancelEventArgs.Cancel).</summary>
		public event EventHandler TemporaryUnlockRequest;

		/// <summary>Raised after a definition was stored (or refused).</summary>
		public event EventHandler LockAgainRequest;

		#endregion

		#region Settings

		/// <summary>Fixed layout: the editor windows cannot be resized.</summary>
		/// <param name="fixedFlag">True for a fixed layout.</param>
		public void FixedLayout(bool fixedFlag)
		{
			this.fixedLayout = fixedFlag;
			foreach (ApplicationTestDefinitionEditorForm editor in Editors())
			{
				ApplyLayout(editor);
			}
		}

		/// <summary>Sets the itemizer (clipboard items of fields; the plain text boxes here use the clipboard directly).</summary>
		public void SetItemizer(IItemizer itemizer)
		{
			if (itemizer == null)
			{
				throw new ArgumentNullException("itemizer");
			}
			this.itemizer = itemizer;
		}

		/// <summary>Sets the messenger that reports errors.</summary>
		public void SetMessenger(IMessenger messenger)
		{
			if (messenger == null)
			{
				throw new ArgumentNullException("messenger");
			}
			this.messenger = messenger;
		}

		#endregion

		#region Opening

		/// <summary>Opens a window for a new definition.</summary>
		/// <param name="owner">The owner window, or null.</param>
		public void CreateDefinition(Form owner)
		{
			ShowEditor(new ApplicationTestDefinitionEditorForm(fixture.CreateDefinition(), null), owner);
		}

		/// <summary>Opens the definition of the current test (nothing when there is none).</summary>
		/// <param name="owner">The owner window, or null.</param>
		public void OpenDefinition(Form owner)
		{
			IApplicationTestSetup setup = fixture.Setup;
			if (setup != null)
			{
				IApplicationTestDescriptor dsc = fixture.FindDescriptor(setup.Profile.TestProfile.Name);
				if (dsc != null)
				{
					OpenDefinition(dsc, owner);
				}
			}
		}

		/// <summary>Opens the definition of a test; a window already open for it is brought to the front.</summary>
		/// <param name="dsc">The test.</param>
		/// <param name="owner">The owner window, or null.</param>
		public void OpenDefinition(IApplicationTestDescriptor dsc, Form owner)
		{
			ApplicationTestDefinitionEditorForm open = FindEditor(dsc.Name);
			if (open != null)
			{
				open.Activate();
				return;
			}
			ShowEditor(new ApplicationTestDefinitionEditorForm(fixture.RecallDefinition(dsc), dsc.Name), owner);
		}

		private void ShowEditor(ApplicationTestDefinitionEditorForm editor, Form owner)
		{
			IApplicationTestPluginProviderGroup group = fixture.PluginProviderGroup;
			foreach (IObjectGuiMediatorProvider provider in groupCoordinatorProviders)
			{
				if (group != null && provider != null && provider.Test(group))
				{
					IObjectGuiMediator mediator = provider.Create(group);
					if (mediator != null)
					{
						editor.AddGroupPanel(mediator);
					}
				}
			}
			editor.SaveClick += new EventHandler(editor_SaveClick);
			editor.DebugClick += new EventHandler(editor_DebugClick);
			editor.FormClosed += new FormClosedEventHandler(editor_FormClosed);
			editor.SetDebugEnabled(!debugLocked);
			ApplyLayout(editor);
			lock (editors)
			{
				editors.Add(editor);
			}
			if (owner != null)
			{
				editor.Show(owner);
			}
			else
			{
				editor.Show();
			}
		}

		private void ApplyLayout(ApplicationTestDefinitionEditorForm editor)
		{
			editor.FormBorderStyle = fixedLayout ? FormBorderStyle.FixedDialog : FormBorderStyle.Sizable;
		}

		#endregion

		#region Debugging

		/// <summary>Disables the Debug buttons (the button of a running debug stays, to stop it).</summary>
		public void LockDebugging()
		{
			debugLocked = true;
			foreach (ApplicationTestDefinitionEditorForm editor in Editors())
			{
				editor.SetDebugEnabled(editor == debugging);
			}
		}

		/// <summary>Enables the Debug buttons.</summary>
		public void UnlockDebugging()
		{
			debugLocked = false;
			foreach (ApplicationTestDefinitionEditorForm editor in Editors())
			{
				editor.SetDebugEnabled(true);
			}
		}

		private void StartDebugging(ApplicationTestDefinitionEditorForm editor)
		{
			debugging = editor;
			editor.Debugging = true;
			if (DebugExecutionStarting != null)
			{
				DebugExecutionStarting(this, EventArgs.Empty);
			}
		}

		private void FinishDebugging()
		{
			ApplicationTestDefinitionEditorForm editor = debugging;
			debugging = null;
			if (!editor.IsDisposed)
			{
				editor.Debugging = false;
			}
			if (DebugExecutionFinished != null)
			{
				DebugExecutionFinished(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Closing

		/// <summary>Closes the window of a test (it may be called from a worker thread).</summary>
		/// <param name="dsc">The test.</param>
		public void Dispose(IApplicationTestDescriptor dsc)
		{
			ApplicationTestDefinitionEditorForm editor = FindEditor(dsc.Name);
			if (editor != null)
			{
				CloseEditor(editor);
			}
		}

		/// <summary>Closes every window.</summary>
		public void Dispose()
		{
			foreach (ApplicationTestDefinitionEditorForm editor in Editors())
			{
				CloseEditor(editor);
			}
		}

		private static void CloseEditor(ApplicationTestDefinitionEditorForm editor)
		{
			if (editor.InvokeRequired)
			{
				editor.BeginInvoke(new MethodInvoker(editor.Close));
			}
			else
			{
				editor.Close();
			}
		}

		#endregion

		#region Editor event handlers

		/// <summary>Stores the definition (after the temporary unlock) and raises DefinitionSaved.</summary>
		private void editor_SaveClick(object sender, EventArgs e)
		{
			ApplicationTestDefinitionEditorForm editor = (ApplicationTestDefinitionEditorForm)sender;
			IApplicationTestDescriptor saved = null;
			try
			{
				using (AutoUnlockerHandler unlocker = new AutoUnlockerHandler(TemporaryUnlockRequest, LockAgainRequest, this, EventArgs.Empty))
				{
					if (!unlocker.Unlocked)
					{
						return;
					}
					// The fixture refuses a definition with no name or with the name of another test.
					editor.StoreFields();
					fixture.StoreDefinition(editor.Definition);
					editor.StoredName = editor.Definition.Name;
					editor.LoadFields();
					saved = fixture.FindDescriptor(editor.StoredName);
				}
			}
			catch (Exception exception)
			{
				messenger.Notify(exception);
				return;
			}
			if (saved != null && DefinitionSaved != null)
			{
				DefinitionSaved(this, new ApplicationTestOperationEventArgs(saved));
			}
		}

		/// <summary>Starts a debug run of the window's test, or stops the one running there.</summary>
		private void editor_DebugClick(object sender, EventArgs e)
		{
			ApplicationTestDefinitionEditorForm editor = (ApplicationTestDefinitionEditorForm)sender;
			if (debugging == editor)
			{
				FinishDebugging();
			}
			else if (debugging == null)
			{
				StartDebugging(editor);
			}
		}

		private void editor_FormClosed(object sender, FormClosedEventArgs e)
		{
			ApplicationTestDefinitionEditorForm editor = (ApplicationTestDefinitionEditorForm)sender;
			lock (editors)
			{
				editors.Remove(editor);
			}
			if (debugging == editor)
			{
				FinishDebugging();
			}
		}

		#endregion

		#region Helpers

		private ApplicationTestDefinitionEditorForm[] Editors()
		{
			lock (editors)
			{
				return editors.ToArray();
			}
		}

		private ApplicationTestDefinitionEditorForm FindEditor(string name)
		{
			foreach (ApplicationTestDefinitionEditorForm editor in Editors())
			{
				if (editor.StoredName == name)
				{
					return editor;
				}
			}
			return null;
		}

		#endregion
	}
}
