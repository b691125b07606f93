/*
 * Coordinates an application test library screen by tying a browser over the test catalog, an
 * editor for the test currently set up in the fixture and a creation coordinator for opening and
 * saving definitions to one UI object. It also re-raises that UI's menu, view and lock requests as
 * its own events. Selecting a test sets it up in the fixture, and UpdateTestSetupEditor then
 * either swaps in a fresh editor or shows navigation panes when nothing is set up. Deleting,
 * importing or exporting several tests runs on a thread-pool thread through delegate BeginInvoke
 * while a modal indicator blocks the UI thread, and the result comes back through EndInvoke. The
 * fixture's current setup, the catalog and the deleting flag are the state these paths share.
 */
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Profile;
using Agilent.B1500.Transport.ServiceInterface;


namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>Provides a coordinator to set up application test.</summary>
	/// <remarks></remarks>
	public class ApplicationTestSetupCoordinator : MultiAutoRefHolder, IItemizing, IMessaging
	{
		#region Events

		// application test setup instance changing delivery
		/// <summary>Raised when test setup edit provider is changed.</summary>
		/// <remarks></remarks>
		public event EventHandler TestSeupChanged;

		// Global Mode message in debug execution start
		/// <summary>Raised when any test is started debugging.</summary>
		/// <remarks></remarks>
		public event EventHandler DebugModeAsserted;
		/// <summary>Raised when all tests is finished debugging.</summary>
		/// <remarks></remarks>
		public event EventHandler DebugModeCleared;

		// information passing to main application instance, EditMenu, ExportMenu, ImportMenu, OpenNewMenu
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>Raised when Edit Menu changes.</summary>
		/// <remarks></remarks>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest{
			// Each menu, view and lock request event is backed by a private event field and
			// exposed through explicit accessors. The private forwarders further down raise a
			// field only when it has subscribers.
			add{ editMenuChangeRequest += value; }
			remove{ editMenuChangeRequest -= value; }
		}
		private event ExportMenuChangeRequestEventHandler exportMenuDefinitionChangeRequest;
		/// <summary>Raised when export menu is changed.</summary>
		/// <remarks></remarks>
		public event ExportMenuChangeRequestEventHandler ExportMenuDefinitionChangeRequest{
			add{ exportMenuDefinitionChangeRequest += value; }
			remove{ exportMenuDefinitionChangeRequest -= value; }
		}
		private event ImportMenuChangeRequestEventHandler importMenuChangeRequest;
		/// <summary>Raised when import menu is changed.</summary>
		/// <remarks></remarks>
		public event ImportMenuChangeRequestEventHandler ImportMenuChangeRequest {
			add { importMenuChangeRequest += value; }
			remove { importMenuChangeRequest -= value; }
		}
		private event NewOpenMenuChangeRequestEventHandler newOpenMenuChangeRequest;
		/// <summary>Raised when Open/New menu is changed.</summary>
		/// <remarks></remarks>
		public event NewOpenMenuChangeRequestEventHandler NewOpenMenuChangeRequest{
			add{ newOpenMenuChangeRequest += value; }
			remove{ newOpenMenuChangeRequest -= value; }
		}
		//
		private event EventHandler onLibraryViewLargeIconsRequest;
		/// <summary>Raised when user select 'Large Icon' of Library View menu.</summary>
		/// <remarks></remarks>
		public event EventHandler LibraryViewLargeIconsRequest {
			add { onLibraryViewLargeIconsRequest += value; }
			remove { onLibraryViewLargeIconsRequest -= value; }
		}
		private event EventHandler onLibraryViewSmallIconsRequest;
		/// <summary>Raised when user select 'Small Icon' of Library View menu.</summary>
		/// <remarks></remarks>
		public event EventHandler LibraryViewSmallIconsRequest {
			add { onLibraryViewSmallIconsRequest += value; }
			remove { onLibraryViewSmallIconsRequest -= value; }
		}

		/// <summary>
		/// Raised for the UI's unlock requests and for the creation coordinator's, since the
		/// constructor routes both sources to temporaryUnlockRequest.
		/// </summary>
		private event EventHandler temporaryUnlock;
		/// <summary>Raised when controls are unlocked.</summary>
		/// <remarks></remarks>
		public event EventHandler TemporaryUnlockRequest {
			add { temporaryUnlock += value; }
			remove { temporaryUnlock -= value; }
		}

		/// <summary>
		/// Like temporaryUnlock, fed by both the UI and the creation coordinator through
		/// lockAgainRequest.
		/// </summary>
		private event EventHandler lockAgain;
		/// <summary>Raised when controls are locked.</summary>
		/// <remarks></remarks>
		public event EventHandler LockAgainRequest {
			add { lockAgain += value; }
			remove { lockAgain -= value; }
		}

		#endregion

		#region Attributes and Properties

		#region Attribute of Concreate set

		/// <summary>
		/// Holds the current setup (null when none is set up) and performs every recall, store,
		/// delete, import and export of definitions done here.
		/// </summary>
		private IApplicationTestSetupFixture testFixture;
		/// <summary>
		/// Read from the fixture once in the constructor and used by the browser, the navigation
		/// counts and the search and category forms.
		/// </summary>
		private IApplicationTestCatalog testCatalog;

		#endregion

		#region Attribute of User interface

		/// <summary>
		/// Source of every user request handled here and host of the editor UI, navigation panes
		/// and selectors. Its Enabled flag also decides whether a saved definition is set up again.
		/// </summary>
		private IApplicationTestSetupCoordinatorUI coordinatorUI;
		
		#endregion

		#region Attribute of Factory instance

		#region Browser (and Cotainers)

		/// <summary>
		/// Fills the category and test selectors from the catalog. Its UpdateCategoryList is called
		/// after every change made here to stored definitions.
		/// </summary>
		private ApplicationTestBrowser testBrowser;

		#endregion

		#region Editor for Concreate set

		/// <summary>
		/// Creates each setup editor in UpdateTestSetupEditor and is also appended as the last
		/// editor provider passed to the creation coordinator.
		/// </summary>
		private ApplicationTestSetupEditProvider testSetupProvider;
		/// <summary>
		/// Editor for the fixture's current setup, or null when nothing is set up.
		/// UpdateTestSetupEditor replaces it and disposes the previous one.
		/// </summary>
		private ApplicationTestSetupEditor testSetupEditor;
		/// <summary>
		/// Creates, opens and saves definitions and runs debug execution. Its events drive
		/// re-setup, the debug mode events and the lock forwarding.
		/// </summary>
		private ApplicationTestCreationCoordinator testCreator;

		#endregion

		#region GUI Content Provider

		/// <summary>
		/// Default instances are replaced through SetItemizer and SetMessenger. They are kept here
		/// so that each editor created later receives the current pair.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;

		//start format control
		private Dictionary<string, PropertyDialog> singlePropertyDict;
		/// <summary>
		/// Property dialogs kept per test name, with one dictionary for single-selection dialogs
		/// and one for multi-selection dialogs, so a repeated request for the same name reuses its
		/// dialog. Dispose closes and disposes all of them.
		/// </summary>
		private Dictionary<string, PropertyDialog> multiPropertyDict;
		//end

		#endregion

		#endregion

		private ResourceManager resources;

		/// <summary>
		/// The password dialogs and their controllers are created once in the constructor and
		/// reused for every setting, unlock, open and delete prompt.
		/// </summary>
		private ApplicationTestPasswordSettingDialog passwordSettingForm;
		private ApplicationTestPasswordSetting passwordSettingController;
		private ApplicationTestPasswordInputDialog passwordInputForm;
		private ApplicationTestPasswordInput passwordInputController;

		/// <summary>
		/// True from the start of a batch delete until its worker finishes. While it is set,
		/// NavigateUser leaves the navigation panes alone.
		/// </summary>
		private bool deleting;
		#endregion

		#region Constructors and Dispatructor

		/// <summary>Create an instance.</summary>
		/// <param name="argFixture">Setup fixture instance.</param>
		/// <param name="argUI">user interface</param>
		/// <param name="argPluginEditorProviders">plugin editor providers</param>
		/// <param name="argPluginGroupCoordinatorProviders">plugin editor coordinator providers</param>
		/// <param name="argPluginValueFieldProviders">plugin value fields</param>
		/// <exception cref="ArgumentException">Controller instance is not enough to create.</exception>
		/// <remarks></remarks>
		public ApplicationTestSetupCoordinator(IApplicationTestSetupFixture argFixture, IApplicationTestSetupCoordinatorUI argUI, IObjectGuiMediatorProvider[] argPluginEditorProviders, IObjectGuiMediatorProvider[] argPluginGroupCoordinatorProviders, IObjectGuiMediatorProvider[] argPluginValueFieldProviders):base(argFixture, argFixture.Catalog){ // hold both fixture and it's catalog to prevent the change.
			// Construction requires a fixture and a UI whose category selector is a
			// CheckedListBoxItemSelector and whose test selector is an
			// IconifiedListViewItemSelector. Anything else throws before any handler is attached
			// or any object is created.
			if (
				(argFixture == null)
				|| (argUI == null) || ! (argUI.CategorySelectorUI is CheckedListBoxItemSelector) || ! (argUI.TestSelectorUI is IconifiedListViewItemSelector)
			) {
				throw new ArgumentException("Insufficient setup environment for creating Application Test Setup.");
			}
			//
			this.coordinatorUI = argUI;
			// initialization of connection
			this.testFixture = argFixture;
			this.testCatalog = testFixture.Catalog;
			//
			this.testSetupProvider = new ApplicationTestSetupEditProvider();
			//
			this.testBrowser = new ApplicationTestBrowser(testCatalog, argUI.CategorySelectorUI, argUI.TestSelectorUI);
			// Selecting a test in the browser sets it up in the fixture. A change to either list
			// re-evaluates which navigation panes are shown.
			testBrowser.TestSelected += new ApplicationTestOperationEventHandler(testBrowser_TestSelected);
			testBrowser.CategoryListChanged += new EventHandler(testBrowser_CategoryListChanged);
			testBrowser.TestListChanged += new EventHandler(testBrowser_TestListChanged);
			//
			argUI.CategoryBannerClick += new EventHandler(argUI_CategoryBannerClick);
			argUI.OpenNewTestRequested += new EventHandler(argUI_OpenNewTestRequested);
			argUI.OpenTestRequested += new ApplicationTestOperationEventHandler(argUI_OpenTestRequested);
			argUI.DeleteTestRequested += new ApplicationTestOperationEventHandler(argUI_DeleteTestRequested);
			argUI.ImportTestRequested += new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(argUI_ImportTestRequested);
			argUI.ExportTestRequested += new ApplicationTestFileOpEventHandler(argUI_ExportTestRequested);
			argUI.PropertyRequested += new ApplicationTestOperationEventHandler(argUI_PropertyRequested);
			argUI.PasswordSettingTestRequested += new ApplicationTestOperationEventHandler(argUI_PasswordSettingTestRequested);
			argUI.ReadOnlyTestRequested += new ApplicationTestOperationEventHandler(argUI_ReadOnlyTestRequested);
			argUI.PasswordUnlockTestRequested += new ApplicationTestOperationEventHandler(argUI_PasswordUnlockTestRequested);
			argUI.FindTestRequested += new EventHandler(argUI_FindTestRequested);
			argUI.LibraryViewLargeIconsRequest += new EventHandler(argUI_LibraryViewLargeIconsRequest);
			argUI.LibraryViewSmallIconsRequest += new EventHandler(argUI_LibraryViewSmallIconsRequest);
			//
			argUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(argUI_EditMenuChangeRequest);
			argUI.ExportMenuDefinitionChangeRequest += new ExportMenuChangeRequestEventHandler(argUI_ExportMenuDefinitionChangeRequest);
			argUI.ImportMenuChangeRequest += new ImportMenuChangeRequestEventHandler(argUI_ImportMenuChangeRequest);
			argUI.NewOpenMenuChangeRequest += new NewOpenMenuChangeRequestEventHandler(argUI_NewOpenMenuChangeRequest);
			//
			argUI.TemporaryUnlockRequest+=new EventHandler(temporaryUnlockRequest);
			argUI.LockAgainRequest+=new EventHandler(lockAgainRequest);
			//
			passwordSettingForm = new ApplicationTestPasswordSettingDialog();
			passwordSettingController = new ApplicationTestPasswordSetting(passwordSettingForm, null);
			//
			passwordInputForm = new ApplicationTestPasswordInputDialog();
			passwordInputController = new ApplicationTestPasswordInput(passwordInputForm, null);
			//
			IObjectGuiMediatorProvider[] editorProviders;
			// The plugin editor providers are followed by this class's own provider. For example,
			// two plugins give an array of length 3 with testSetupProvider at index 2, and null
			// gives length 1 holding only testSetupProvider.
			if (argPluginEditorProviders != null) {
				editorProviders = new IObjectGuiMediatorProvider[argPluginEditorProviders.Length + 1];
			} else {
				editorProviders = new IObjectGuiMediatorProvider[1];
			}
			// When no plugins are given, Length - 1 is 0, so the loop does not run and
			// argPluginEditorProviders is never indexed.
			for (int i = 0; i < editorProviders.Length - 1; i++) {
				editorProviders[i] = argPluginEditorProviders[i];
			}
			editorProviders[editorProviders.Length - 1] = testSetupProvider;
			//start format control
			singlePropertyDict = new Dictionary<string,PropertyDialog>();
			multiPropertyDict = new Dictionary<string,PropertyDialog>();
			//end

			//Set stub event to each event
			TestSeupChanged += new EventHandler(Fallback);
			DebugModeAsserted += new EventHandler(Fallback);
			DebugModeCleared += new EventHandler(Fallback);

			// initialize editor
			SetupParamEditorProviderCollectionProvider.SetPluginValueFieldProviders(argPluginValueFieldProviders);
			SetupParamEditorProviderCollection valueFieldProviders = SetupParamEditorProviderCollectionProvider.Create();

			// The largest parameter pane size becomes the setup pane size the creation coordinator
			// works with.
			Size setupPaneSize = new Size(ParamSetupPane.MaxWidth, ParamSetupPane.MaxHeight);

			this.testCreator = new ApplicationTestCreationCoordinator(testFixture, editorProviders, argPluginGroupCoordinatorProviders, argPluginValueFieldProviders, valueFieldProviders, setupPaneSize);

			// The fixed-layout flag is copied into the creation coordinator once now and again
			// each time the UI reports a change.
			coordinatorUI.FixedLayoutChanged += new EventHandler(FixedLayoutChanged);
			// A saved definition triggers re-setup and a list refresh. Debug start and finish map
			// to the public debug mode events, and lock requests are forwarded.
			testCreator.DefinitionSaved += new ApplicationTestOperationEventHandler(testCreator_DefinitionSaved);
			testCreator.DebugExecutionStarting += new EventHandler(EnterDebugMode);
			testCreator.DebugExecutionFinished += new EventHandler(ExitDebugMode);
			testCreator.TemporaryUnlockRequest += new EventHandler(temporaryUnlockRequest);
			testCreator.LockAgainRequest += new EventHandler(lockAgainRequest);
			testCreator.FixedLayout(coordinatorUI.FixedLayoutFlag);
			// Message box texts are looked up in this type's resources by their NlsMessage keys.
			resources = new ResourceManager(typeof(ApplicationTestSetupCoordinator));
			// set up GUI Content provider
			this.itemizer = new ItemizerBase();
			this.messenger = new MessageDialog();
		}

		/// <summary>
		/// These private events have no Fallback stub, so each forwarder checks for subscribers
		/// before re-raising the UI's request with the same arguments.
		/// </summary>
		private void argUI_NewOpenMenuChangeRequest(int[] list, IFileNewOpenMenu menu) {
			if (newOpenMenuChangeRequest != null) {
				newOpenMenuChangeRequest(list, menu);
			}
		}
		private void argUI_ImportMenuChangeRequest(int[] list, IImportMenu menu) {
			if (importMenuChangeRequest != null) {
				importMenuChangeRequest(list, menu);
			}
		}
		private void argUI_ExportMenuDefinitionChangeRequest(int[] list, IExportMenu menu) {
			if (exportMenuDefinitionChangeRequest != null) {
				exportMenuDefinitionChangeRequest(list, menu);
			}
		}
		private void argUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if (editMenuChangeRequest != null) {
				editMenuChangeRequest(list, menu);
			}
		}
		private void argUI_LibraryViewLargeIconsRequest(object sender, EventArgs e) {
			if (onLibraryViewLargeIconsRequest != null) {
				onLibraryViewLargeIconsRequest(sender, e);
			}
		}
		private void argUI_LibraryViewSmallIconsRequest(object sender, EventArgs e) {
			if (onLibraryViewSmallIconsRequest != null) {
				onLibraryViewSmallIconsRequest(sender, e);
			}
		}

		/// <summary>
		/// Receives unlock requests from both the UI and the creation coordinator.
		/// </summary>
		private void temporaryUnlockRequest(object sender, EventArgs e) {
			if (temporaryUnlock != null) {
				temporaryUnlock(sender, e);
			}
		}

		private void lockAgainRequest(object sender, EventArgs e) {
			if (lockAgain != null) {
				lockAgain(sender, e);
			}
		}
		/// <summary>
		/// Handlers are detached from the creation coordinator and the browser before each is
		/// disposed. The current editor and every kept property dialog are disposed, and the UI
		/// operation handlers listed here are detached. base.Dispose runs last whether or not
		/// disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Removing with a new delegate instance works because delegates compare equal by
				// target and method.
				testCreator.DefinitionSaved -= new ApplicationTestOperationEventHandler(testCreator_DefinitionSaved);
				testCreator.DebugExecutionStarting -= new EventHandler(EnterDebugMode);
				testCreator.DebugExecutionFinished -= new EventHandler(ExitDebugMode);
				testCreator.TemporaryUnlockRequest -= new EventHandler(temporaryUnlockRequest);
				testCreator.LockAgainRequest -= new EventHandler(lockAgainRequest);
				testCreator.Dispose();
				if (testSetupEditor != null) {
					testSetupEditor.Dispose();
					testSetupEditor = null;
				}
				//start format control
				if (singlePropertyDict != null) {
					// Each dialog is closed and then disposed. The dictionaries are only read
					// inside these loops, so enumerating their keys stays valid.
					foreach (string key in singlePropertyDict.Keys) {
						singlePropertyDict[key].Close();
						singlePropertyDict[key].Dispose();
					}
				}
				if (multiPropertyDict != null) {
					foreach (string key in multiPropertyDict.Keys) {
						multiPropertyDict[key].Close();
						multiPropertyDict[key].Dispose();
					}
				}
				//end
				testBrowser.TestSelected -= new ApplicationTestOperationEventHandler(testBrowser_TestSelected);
				testBrowser.CategoryListChanged -= new EventHandler(testBrowser_CategoryListChanged);
				testBrowser.TestListChanged -= new EventHandler(testBrowser_TestListChanged);
				testBrowser.Dispose();
				//
				coordinatorUI.CategoryBannerClick -= new EventHandler(argUI_CategoryBannerClick);
				coordinatorUI.OpenNewTestRequested -= new EventHandler(argUI_OpenNewTestRequested);
				coordinatorUI.OpenTestRequested -= new ApplicationTestOperationEventHandler(argUI_OpenTestRequested);
				coordinatorUI.DeleteTestRequested -= new ApplicationTestOperationEventHandler(argUI_DeleteTestRequested);
				coordinatorUI.ImportTestRequested -= new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(argUI_ImportTestRequested);
				coordinatorUI.ExportTestRequested -= new ApplicationTestFileOpEventHandler(argUI_ExportTestRequested);
				coordinatorUI.PropertyRequested -= new ApplicationTestOperationEventHandler(argUI_PropertyRequested);
				coordinatorUI.PasswordSettingTestRequested -= new ApplicationTestOperationEventHandler(argUI_PasswordSettingTestRequested);
				coordinatorUI.ReadOnlyTestRequested -= new ApplicationTestOperationEventHandler(argUI_ReadOnlyTestRequested);
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Peripheral Manager (Itemizer/Messenger)

		/// <summary>Sets <see cref="IItemizer"/>.</summary>
		/// <param name="argItemizer"></param>
		/// <remarks>Set <see cref="IItemizer"/> (to avoid argument null forcibly)</remarks>
		public void SetItemizer(IItemizer argItemizer) {
			// Null is rejected before anything is changed. The creation coordinator, the current
			// editor and the field therefore receive the same itemizer, and later editors get it
			// from the field.
			if (argItemizer == null) {
				throw new ArgumentNullException();
			}
			if (testCreator != null) {
				testCreator.SetItemizer(argItemizer);
			}
			if (testSetupEditor != null) {
				testSetupEditor.SetItemizer(argItemizer);
			}
			this.itemizer = argItemizer;
		}

		/// <summary>Sets <see cref="IMessenger"/>.</summary>
		/// <param name="argMessenger"></param>
		/// <remarks>Set <see cref="IMessenger"/> (to avoid argument null forcibly)</remarks>
		public void SetMessenger(IMessenger argMessenger) {
			// The constructor always sets testCreator, so only the editor needs a null check. As
			// with the itemizer, the stored messenger is handed to every later editor.
			if (argMessenger == null) {
				throw new ArgumentNullException();
			}
			testCreator.SetMessenger(argMessenger);
			if (testSetupEditor != null) {
				testSetupEditor.SetMessenger(argMessenger);
			}
			this.messenger = argMessenger;
		}
		#endregion

		#region UI Control

		/// <summary>Updates GUI with selected setup.</summary>
		/// <remarks>Reflect the fixture state to the setup editor. If it is null, component takes off from GUI.</remarks>
		public void UpdateTestSetupEditor() {
			// The previous editor is kept until the UI shows its replacement or nothing, and is
			// disposed only then, so the UI is never left holding a disposed editor's control.
			ApplicationTestSetupEditor old = testSetupEditor;
			IApplicationTestSetup setup = testFixture.Setup;

			// With no setup the editor UI is removed and the navigation panes are chosen from the
			// catalog's contents.
			if (setup == null) {// No setup is selected
				testSetupEditor = null;
				coordinatorUI.SetTestSetupUI(null);
				ShowNavigation();
			} else {// Show GUI
				// Navigation is hidden first. The new editor is given the current itemizer and
				// messenger and wired to forward its edit-menu requests before its UI is handed to
				// the coordinator UI.
				HideNavigation();
				testSetupEditor = testSetupProvider.CreateEditor(setup);
				testSetupEditor.EditMenuChangeRequest += testSetupEditor_EditMenuChangeRequest;
				testSetupEditor.SetItemizer(itemizer);
				testSetupEditor.SetMessenger(messenger);
				coordinatorUI.SetTestSetupUI(testSetupEditor.EditorUI);
			}
			if (old != null) {
				old.Dispose();
			}

			// Notify the new editor instance was provided
			this.TestSeupChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Edit-menu requests from the current editor go out through the same event as the UI's own
		/// requests.
		/// </summary>
		private void testSetupEditor_EditMenuChangeRequest(int[] list, IEditMenu menu) {
				if (editMenuChangeRequest != null) {
					editMenuChangeRequest(list, menu);
				}
		}

		//
		/// <summary>
		/// <para>Assert the title is unique.</para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Assert the title is unique.
		/// </para>
		/// </remarks>
		public void SetupTitleValidateField() {
			// Does nothing when no setup is selected; otherwise the current editor performs the
			// title check.
			if (testSetupEditor != null) {
				testSetupEditor.SetupTitleValidateField();
			}
		}

		/// <summary>
		/// <para>Notify any necessity of value change which may effect the other necessity.</para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Editor may have more than one selection box which value must be identical to others.
		/// </para>
		/// </remarks>
		public void AssertValueChange() {
			// Does nothing when no setup is selected; otherwise the current editor propagates the
			// value change.
			if (testSetupEditor != null) {
				testSetupEditor.AssertValueChange();
			}
		}

		#endregion

		#region User gotcha control

		/// <summary>Opens definition new editing.</summary>
		/// <remarks>Applet user gotcha when the selection is empty</remarks>
		public void OpenNewDefinitionEditor() {
			// Creating a definition needs no selection. The UI's parent form is passed to the
			// creation coordinator.
			testCreator.CreateDefinition(coordinatorUI.Control.ParentForm);
		}

		/// <summary>Opens current setup definition to edit.</summary>
		/// <remarks>Applet user gotcha when the selection is empty</remarks>
		public void OpenExistingDefinitionEditor() {
			// Without a current setup a localized error box is shown and the creation coordinator
			// is not called.
			if (testFixture.Setup == null) {
				System.Windows.Forms.MessageBox.Show(resources.GetString("ApplicationTestSetupNonSelectedError.NlsMessage"), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			testCreator.OpenDefinition(coordinatorUI.Control.ParentForm);
		}

		/// <summary>
		/// A null descriptor does nothing. When the profile's password is not string.Empty and the
		/// user is not administrator class, the password dialog must return true, and a false
		/// result ends the method without opening.
		/// </summary>
		public void OpenExistingDefinitionEditor(IApplicationTestDescriptor dsc) {
			if (dsc != null) {

				//start format control
				if (dsc.Profile.Password != string.Empty &&
					!UserAccountControl.IsAdministratorClass) {

					//User inputs password dialog
					if (!passwordInputController.ShowGuiAsModal(dsc)) {
						return;
					}
				}
				//end

				testCreator.OpenDefinition(dsc, coordinatorUI.Control.ParentForm);
			}
		}

		/// <summary>Password Setting</summary>
		/// <param name="dsc">selected target</param>
		public void PasswordSetting (IApplicationTestDescriptor dsc) {
			if (dsc != null) {
				// The definition is recalled from the fixture, and the dialog is told whether
				// overwriting is allowed for an administrator-class user. Only an OK result stores
				// the new password read from the form and refreshes the list. The cursor is
				// restored in finally, and both exception branches report through the messenger.
				IApplicationTestDefinition definition = testFixture.RecallDefinition(dsc);
				//
				passwordSettingController.SetOverwrite(UserAccountControl.IsAdministratorClass);
				//
				if (passwordSettingController.ShowGuiAsModal(definition.Profile)) {
					Cursor old = Cursor.Current;
					try {
						Cursor.Current = Cursors.WaitCursor;
						definition.Profile.Password = passwordSettingForm.GetValueNewPassword();
						testFixture.StoreDefinition(definition);
						testBrowser.UpdateCategoryList();
					} catch (NlsException exception) {
						messenger.Notify(exception);
					} catch (Exception exception) {
						NotifyMessage(exception);
					} finally {
						Cursor.Current = old;
					}
				}
			}
		}

		/// <summary>Password Unlock</summary>
		/// <param name="dsc">selected target</param>
		public void PasswordUnlock (IApplicationTestDescriptor dsc) {
			// Acts only when the profile's password is not string.Empty. Administrator-class users
			// clear it directly, while others must pass the password dialog first. Both paths
			// store the definition with string.Empty and refresh the list.
			if (dsc != null && dsc.Profile.Password != string.Empty) {
				IApplicationTestDefinition definition = testFixture.RecallDefinition(dsc);
				//
				if ( ! UserAccountControl.IsAdministratorClass) {
					if (passwordInputController.ShowGuiAsModal(dsc)) {
						Cursor old = Cursor.Current;
						try {
							Cursor.Current = Cursors.WaitCursor;
							definition.Profile.Password = string.Empty;
							testFixture.StoreDefinition(definition);
							testBrowser.UpdateCategoryList();
						} catch (NlsException exception) {
							messenger.Notify(exception);
						} catch (Exception exception) {
							NotifyMessage(exception);
						} finally {
							Cursor.Current = old;
						}
					}
				} else {
					Cursor old = Cursor.Current;
					try {
						Cursor.Current = Cursors.WaitCursor;
						definition.Profile.Password = string.Empty;
						testFixture.StoreDefinition(definition);
						testBrowser.UpdateCategoryList();
					} catch (NlsException exception) {
						messenger.Notify(exception);
					} catch (Exception exception) {
						NotifyMessage(exception);
					} finally {
						Cursor.Current = old;
					}
				}
			}
		}

		/// <summary>Read Only Protect</summary>
		/// <param name="dsc">selected target</param>
		public void ReadOnly (IApplicationTestDescriptor dsc) {
			// Recalls the definition, flips ReadOnly (a read-only test becomes writable and the
			// reverse), stores it and refreshes the list. Recall and store run inside the try, so
			// a failure is reported and the cursor is still restored.
			if (dsc != null) {
				Cursor old = Cursor.Current;
				try {
					Cursor.Current = Cursors.WaitCursor;
					IApplicationTestDefinition definition = testFixture.RecallDefinition(dsc);
					definition.Profile.ReadOnly = !definition.Profile.ReadOnly;
					testFixture.StoreDefinition(definition);
					testBrowser.UpdateCategoryList();
				} catch (NlsException exception) {
					messenger.Notify(exception);
				} catch (Exception exception) {
					NotifyMessage(exception);
				} finally {
					Cursor.Current = old;
				}
			}
		}

		#endregion

		#region File I/O processes

		/// <summary>Delete Current Selected definition.</summary>
		/// <remarks>If no selection, show user gotcha.</remarks>
		public void DeleteSelectedDefinition() {
			// Without a setup an error box is shown. Otherwise the confirmation box defaults to
			// Button2 (Cancel), so pressing Enter does not delete. The test name and its
			// categories with a trailing newline fill the message's placeholders.
			if (testFixture.Setup == null) {
				System.Windows.Forms.MessageBox.Show(resources.GetString("ApplicationTestSetupNonSelectedError.NlsMessage"), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			} else if (System.Windows.Forms.MessageBox.Show(string.Format(resources.GetString("ApplicationTestSetupDeleteConfirmation.NlsMessage"), testFixture.Setup.Profile.TestProfile.Name, testFixture.Setup.Profile.TestProfile.Categories + "\n"), resources.GetString("ApplicationTestSetupDeleteInstruction.NlsMessage"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK) {
				// After deletion the list is refreshed first, then UpdateTestSetupEditor rebuilds
				// the editor from whatever setup the fixture now reports.
				testFixture.DeleteSetupDefinition();
				testBrowser.UpdateCategoryList();
				UpdateTestSetupEditor();
			}
		}

		/// <summary>Deletes the given definition.</summary>
		/// <remarks>A password protected definition asks for the password first.</remarks>
		public void DeleteSelectedDefinition(IApplicationTestDescriptor dsc) {
			// A null descriptor does nothing. Unless UserAccountControl.IsAdministrator is true, a
			// password that is not string.Empty requires the password dialog, and a false result
			// returns before any confirmation appears.
			if (dsc != null) {

				//start format control
				if (dsc.Profile.Password != string.Empty &&
					!UserAccountControl.IsAdministrator) {

					//User inputs password dialog
					if (!passwordInputController.ShowGuiAsModal(dsc)) {
						return;
					}
				}
				//end

				if (System.Windows.Forms.MessageBox.Show(string.Format(resources.GetString("ApplicationTestSetupDeleteConfirmation.NlsMessage"), dsc.Name, dsc.Profile.Categories + "\n"), resources.GetString("ApplicationTestSetupDeleteInstruction.NlsMessage"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK) {
					// The creation coordinator releases this test first, then the fixture deletes
					// it, and only then are the list and the editor refreshed.
					testCreator.Dispose(dsc);
					testFixture.DeleteDefinition(dsc);
					testBrowser.UpdateCategoryList();
					UpdateTestSetupEditor();
				}
			}
		}

		/// <summary>Delete Multi Selected definitions.</summary>
		/// <remarks>If no selection, show user gotcha.</remarks>
		public void DeleteSelectedDefinitions(ArrayList targets) {
			// A null list does nothing. After OK, the deleting flag is set and DeleteDifinitions
			// runs on a thread-pool thread. ShowDialog blocks the UI thread until the worker ends
			// the indicator, and UpdateTestSetupEditor then runs on the UI thread. The delegate
			// itself is passed as the async state so the callback can call EndInvoke on it.
			if (targets != null) {
				IProgressIndicator indicator = new ProgressIndicatorForm();
				if (System.Windows.Forms.MessageBox.Show(resources.GetString("ApplicationTestSetupMultiDeleteConfirmation.NlsMessage"), resources.GetString("ApplicationTestSetupDeleteInstruction.NlsMessage"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK) {
					deleting = true;
					DeleteDefinitionsDelegate asyncDeleter = new DeleteDefinitionsDelegate(DeleteDifinitions);
					asyncDeleter.BeginInvoke(indicator, targets, new AsyncCallback(ModifyDefinitionsCallback), asyncDeleter);
					indicator.ShowDialog(coordinatorUI.Control.ParentForm);
					UpdateTestSetupEditor();
				}
			}
		}

		private delegate void DeleteDefinitionsDelegate(IProgressIndicator indicator, ArrayList targets);
		/// <summary>
		/// Worker for the batch delete. A password-protected test whose dialog returns false is
		/// skipped with continue, which leaves the message and value unchanged. Abort is checked
		/// only after a deletion, so a test being deleted is always finished. For example, with 4
		/// targets the second deletion sets "2 of 4 Tests are Deleted." and value 2.
		/// </summary>
		private void DeleteDifinitions(IProgressIndicator indicator, ArrayList targets) {
			int count = targets.Count;
			try {
				indicator.Begin(0, count);
				indicator.SetMessage("0 of " + count + " Tests are Deleted.");

				for (int i = 0; i < targets.Count; i++) {
					IApplicationTestDescriptor dsc = (IApplicationTestDescriptor)targets[i];

					//start format control
					if (dsc.Profile.Password != string.Empty &&
						!UserAccountControl.IsAdministratorClass) {
						//User inputs password dialog
						if (!passwordInputController.ShowGuiAsModal(dsc)) {
							continue;
						}
					}
					//end

					testCreator.Dispose(dsc);
					testFixture.DeleteDefinition(dsc);
					testBrowser.UpdateCategoryList();
					if (indicator.IsAborting) {
						break;
					}
					indicator.SetMessage((i + 1) + " of " + count + " Tests are Deleted.");
					indicator.SetValue(i + 1);
				}
			} finally {
				// Runs on every exit, including an exception, so the deleting flag is cleared and
				// the indicator the UI thread waits on is ended. The callback's EndInvoke then
				// rethrows the exception.
				deleting = false;
				indicator.End();
			}
		}

		/// <summary>
		/// Runs when the delete worker finishes. EndInvoke rethrows whatever the worker threw, and
		/// NlsException and SystemException are reported through the messenger.
		/// </summary>
		private void ModifyDefinitionsCallback(IAsyncResult ar) {
			DeleteDefinitionsDelegate proxy = (DeleteDefinitionsDelegate) ar.AsyncState;
			try {
				proxy.EndInvoke(ar);
			} catch (NlsException exception) {
				messenger.Notify(exception);
			} catch (SystemException exception) {
				messenger.Notify(exception);
			}
		}

		/// <summary>Imports (copy) stored data to the permanent place.</summary>
		/// <remarks>
		/// <para>Related files may also be imported.</para>
		/// </remarks>
		/// <exception cref="ArgumentNullException">Arguments are null.</exception>
		/// <exception cref="System.IO.IOException">File operation is faied.</exception>
		public void ImportDefinitions(string path) {
			// Synchronous import of a single package. The transporter is disposed before the
			// browser refreshes its category list.
			if (path == null) {
				throw new ArgumentNullException();
			}
			using (PackageTransporter transporter = new PackageTransporter(path)) {
				testFixture.ImportDefinitions(transporter);
			}
			testBrowser.UpdateCategoryList();
		}

		/// <summary>Exports current selected definition package to the other place.</summary>
		/// <param name="dsc"></param>
		/// <param name="path"></param>
		public void ExportDefinition(IApplicationTestDescriptor dsc, string path) {
			// The fixture builds the package for the descriptor, the transporter writes it to the
			// path, and the using block disposes it.
			if (dsc == null || path == null) {
				throw new ArgumentNullException();
			}
			using (PackageTransporter transporter = testFixture.ExportDefinition(dsc)) {
				transporter.StoreTo(path);
			}
		}
		#endregion

		/// <summary>Opens dialog about the current test.</summary>
		/// <remarks></remarks>
		public void ShowTestInformation() {
			// Needs a selected setup, because the current editor is null when none is set up.
			testSetupEditor.ShowTestInformation();
		}

		/// <summary>Lock the setup.</summary>
		/// <remarks>This lock can be disabled by <see cref="UnlockCurrentSetup"/>.</remarks>
		public void LockCurrentSetup() {
			// The UI is disabled before debugging is locked. Unlocking reverses that order. While
			// the UI is disabled, DefinitionSaved refreshes the list but does not set the saved
			// test up again.
			coordinatorUI.Enabled = false;
			testCreator.LockDebugging();
		}

		/// <summary>Unlock the setup.</summary>
		/// <remarks>This lock is created by <see cref="LockCurrentSetup"/>.</remarks>
		public void UnlockCurrentSetup() {
			testCreator.UnlockDebugging();
			coordinatorUI.Enabled = true;
		}

		/// <summary>Lock the setup. (Operator mode)</summary>
		/// <remarks>This lock can be disabled by <see cref="UnlockCurrentSetupOperatorMode"/>.</remarks>
		public void LockCurrentSetupOperatorMode() {
			// Operator-mode locking is handled entirely by the UI and leaves the creation
			// coordinator untouched.
			coordinatorUI.LockCurrentSetupOperatorMode();
		}

		/// <summary>Unlock the setup. (Operator mode)</summary>
		/// <remarks>This lock is created by <see cref="LockCurrentSetupOperatorMode"/>.</remarks>
		public void UnlockCurrentSetupOperatorMode() {
			coordinatorUI.UnlockCurrentSetupOperatorMode();
		}

		#region private methods

		/// <summary>Combines definitions from path of the file.</summary>
		/// <param name="indicator"></param>
		/// <param name="paths"></param>
		/// <remarks>For user import operations.</remarks>
		private delegate bool ImportDefinitionsDelegate(IProgressIndicator indicator, StringCollection paths, ref string message);
		/// <summary>
		/// Worker for importing several files; it returns true only when the user picks Cancel on a
		/// failure prompt. Each of the three failure kinds asks Retry or Cancel. Retry records the
		/// path and moves on to the next file, and Cancel stops the whole batch. Abort is checked
		/// before and after each file.
		/// </summary>
		private bool ImportDefinitions(IProgressIndicator indicator, StringCollection paths, ref string message) {
			bool cancel = false;
			StringCollection retryPath = new StringCollection();
			StringCollection duplicatePath = new StringCollection();
			StringCollection transportPath = new StringCollection();
			// importErrors receives entries only during RetryImportDefinition, while the duplicate
			// and transport dictionaries are filled here when the user picks Retry.
			Dictionary<string, object> importErrors = new Dictionary<string, object>();
			Dictionary<string, object> importDuplicateErrors = new Dictionary<string, object>();
			Dictionary<string, object> importTransportFunctions = new Dictionary<string, object>();

			try {
				int n = paths.Count;
				indicator.Begin(0, n);
				indicator.SetMessage("0 of " + n + " files are imported.");
				for (int i = 0; i < n; i++) {
					if (indicator.IsAborting) {
						break;
					}
					try {
						ImportDefinitionFile(paths[i]);
					} catch (DuplicateApplicationTestNameException exception) {
						if (System.Windows.Forms.MessageBox.Show(exception.Message, "Message ID: " + exception.NlsMessage.Id, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Retry) {
							duplicatePath.Add(paths[i]);
							importDuplicateErrors.Add(paths[i], exception);
							continue;
						} else {
							cancel = true;
							break;
						}
					} catch (UnresolvedApplicationTestException exception) {
						if (System.Windows.Forms.MessageBox.Show(exception.Message, "Message ID: " + exception.NlsMessage.Id, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Retry) {
							retryPath.Add(paths[i]);
							continue;
						} else {
							cancel = true;
							break;
						}
					} catch (TransportFunctionException exception) {
						if (System.Windows.Forms.MessageBox.Show(exception.Message, "Message ID: " + exception.NlsMessage.Id, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Retry) {
							transportPath.Add(paths[i]);
							importTransportFunctions.Add(paths[i], exception);
							continue;
						} else {
							cancel = true;
							break;
						}
					}
					if (indicator.IsAborting) {
						break;
					}
					// Files recorded for later are subtracted from the progress count. For
					// example, with n = 5 and one recorded path after the third file, the message
					// reads "2 of 5 files are imported." and the value is 2.
					int notImportedFiles = retryPath.Count + duplicatePath.Count + transportPath.Count;
					indicator.SetMessage((i + 1 - notImportedFiles) + " of " + n + " files are imported.");
					indicator.SetValue((i + 1 - notImportedFiles));
				}
	
				// Unresolved files are retried only when the batch was not cancelled. A retry can
				// move a path into the duplicate list.
				if (!cancel) {
					if (retryPath.Count > 0) {
						RetryImportDefinition(retryPath, importErrors, duplicatePath, importDuplicateErrors, transportPath, indicator, n);
					}
				}
				// Text is built only when some file stayed unimported. Otherwise message keeps the
				// empty string the caller passed.
				if (!cancel) {
					if (retryPath.Count > 0 || duplicatePath.Count > 0 || transportPath.Count > 0) {
						message = ErrorListView(retryPath, importErrors, duplicatePath, importDuplicateErrors, transportPath, importTransportFunctions);
					}
				}
				return cancel;
			} finally {
				// Ends the indicator on every exit, including an exception, so the dialog the
				// caller is showing closes.
				indicator.End();
			}
		}
		
		/// <summary>
		/// Builds the error report in the order transport, duplicate, unresolved. A section's
		/// header is added whenever its list is nonempty, and an entry is added only when the
		/// dictionary holds an exception for that path. For one transport failure the text is the
		/// header, then FileName, Message ID and message lines, then a blank line. The later
		/// sections are each preceded by a newline.
		/// </summary>
		private string ErrorListView(StringCollection unresolvedError, Dictionary<string, object> dictUnresolved, StringCollection duplicateError, Dictionary<string, object> dictDuplicate, StringCollection transportError, Dictionary<string, object> dictTransportFunction) {
			string message = "";
			string transportErrorMessage = "TransportError :";
			string duplicateErrorMessage = "DuplicateError :";
			string unresolvedErrorMessage = "UnresolvedError :";
			if (transportError.Count > 0) {
				for (int i = 0; i < transportError.Count; i++) {
					if (dictTransportFunction.ContainsKey(transportError[i])) {
						TransportFunctionException transportFunctionError = (TransportFunctionException)dictTransportFunction[transportError[i]];
						string fileName = System.IO.Path.GetFileName(transportError[i]);
						transportErrorMessage = transportErrorMessage + "\n" + "FileName: " + fileName + "\n" + "Message ID: " + transportFunctionError.NlsMessage.Id + "\n" + transportFunctionError.Message + "\n";
					}
				}
				message = message + transportErrorMessage + "\n";
			}

			if (duplicateError.Count > 0) {
				for (int i = 0; i < duplicateError.Count; i++) {
					if (dictDuplicate.ContainsKey(duplicateError[i])) {
						DuplicateApplicationTestNameException duplicateNameError = (DuplicateApplicationTestNameException)dictDuplicate[duplicateError[i]];
						string fileName = System.IO.Path.GetFileName(duplicateError[i]);
						duplicateErrorMessage = duplicateErrorMessage + "\n" + "FileName: " + fileName + "\n" + "Message ID: " + duplicateNameError.NlsMessage.Id + "\n" + duplicateNameError.Message + "\n";
					}
				}
				message = message + "\n" + duplicateErrorMessage + "\n";
			}

			if (unresolvedError.Count > 0) {
				for (int i = 0; i < unresolvedError.Count; i++) {
					if (dictUnresolved.ContainsKey(unresolvedError[i])) {
						UnresolvedApplicationTestException unresolvedNameError = (UnresolvedApplicationTestException)dictUnresolved[unresolvedError[i]];
						string fileName = System.IO.Path.GetFileName(unresolvedError[i]);
						unresolvedErrorMessage = unresolvedErrorMessage + "\n" + "FileName: " + fileName + "\n" + "Message ID: " + unresolvedNameError.NlsMessage.Id + "\n" + unresolvedNameError.Message + "\n";
					}
				}
				message = message + "\n" + unresolvedErrorMessage + "\n";
			}
			return message;
		}

		/// <summary>
		/// Walks the unresolved list backwards, so removing the current path never shifts the
		/// entries still to be visited. Progress counts the remaining paths of all three lists; for
		/// example, listCount 5 with 1 unresolved and 1 duplicate left reads "3 of 5 files are
		/// imported." A repeated unresolved failure stores its exception only once per path, and a
		/// duplicate failure moves the path to the duplicate list.
		/// </summary>
		private void RetryImportDefinition(StringCollection unresolvedError, Dictionary<string, object> dictUnresolved, StringCollection duplicateError, Dictionary<string, object> dictDuplicate, StringCollection transportError, IProgressIndicator indicator, int listCount) {
			bool progress = false;
			for (int i = unresolvedError.Count - 1; i >= 0; i--) {
				string path = unresolvedError[i];
				try {
					ImportDefinitionFile(path);
					unresolvedError.Remove(path);
					if (indicator.IsAborting) {
						progress = false;
						break;
					}
					int notImportedFiles = unresolvedError.Count + duplicateError.Count + transportError.Count;
					indicator.SetMessage((listCount - notImportedFiles) + " of " + listCount + " files are imported.");
					indicator.SetValue((listCount - notImportedFiles));
					progress = true;
				} catch (UnresolvedApplicationTestException exception) {
					if (!dictUnresolved.ContainsKey(path)) {
						dictUnresolved.Add(path, exception);
					}
				} catch (DuplicateApplicationTestNameException exception) {
					if (!dictDuplicate.ContainsKey(path)) {
						duplicateError.Add(path);
						unresolvedError.Remove(path);
						dictDuplicate.Add(path, exception);
					}
				}
			}
			// Another pass runs only if this pass imported at least one file, so a file that
			// failed before a later success is tried again. Each such pass removes at least one
			// path, so there are never more passes than unresolved files.
			if (progress) { // restart retry
				RetryImportDefinition(unresolvedError, dictUnresolved, duplicateError, dictDuplicate, transportError, indicator, listCount);
			}
		}

		private delegate void ImportDefinitionDelegate(IWaitIndicator indicator, string path);
		/// <summary>
		/// Worker for importing a single file. End runs in finally so the wait indicator closes
		/// even when the import throws.
		/// </summary>
		private void ImportDefinition(IWaitIndicator indicator, string path) {
			try {
				ImportDefinitionFile(path);
			} finally {
				indicator.End();
			}
		}

		/// <summary>
		/// Used by every import path here. The transporter is disposed before the browser reloads
		/// its category list.
		/// </summary>
		private void ImportDefinitionFile(string path) {
			using (PackageTransporter transporter = new PackageTransporter(path)) {
				testFixture.ImportDefinitions(transporter);
			}
			testBrowser.UpdateCategoryList();
		}

		private delegate void ExportDefinitionDelegate(IWaitIndicator indicator, IApplicationTestDescriptor dsc, string path);
		/// <summary>
		/// Worker for exporting a single test. End in finally closes the wait indicator even on
		/// failure.
		/// </summary>
		private void ExportDefinition(IWaitIndicator indicator, IApplicationTestDescriptor dsc, string path) {
			try {
				using (PackageTransporter transporter = testFixture.ExportDefinition(dsc)) {
					transporter.StoreTo(path);
				}
			} finally {
				indicator.End();
			}
		}

		private delegate void ExportDefinitionsDelegate(IProgressIndicator indicator, ArrayList targets, StringCollection paths);
		/// <summary>
		/// Worker for exporting several tests. paths[i] is the file for targets[i], and the total
		/// comes from the path count. Abort is checked only after a file is written, so the current
		/// file is always completed.
		/// </summary>
		private void ExportDefinitions(IProgressIndicator indicator, ArrayList targets, StringCollection paths) {
			try {
				int total = paths.Count;
				indicator.Begin(0, total);
				indicator.SetMessage("0 of " + total + " files are exported.");
				for (int i = 0; i < targets.Count; i++) {
					IApplicationTestDescriptor dsc = (IApplicationTestDescriptor) targets[i];
					using (PackageTransporter transporter = testFixture.ExportDefinition(dsc)) {
						transporter.StoreTo(paths[i]);
					}
					if (indicator.IsAborting) {
						break;
					}
					indicator.SetMessage((i + 1) + " of " + total + " files are exported.");
					indicator.SetValue((i + 1));
				}
			} finally {
				indicator.End();
			}
		}

		#region Handle messages

		/// <summary>
		/// Routes a failure to whichever messenger is current at the time of the call.
		/// </summary>
		private void NotifyMessage(Exception e) {
			this.messenger.Notify(e);
		}

		#endregion

		#region User gotcha controllers

		private void NavigateUser() {
			// Skipped during a batch delete, which ends with its own UpdateTestSetupEditor call.
			if (deleting) {
				return;
			}
			// With a setup the editor fills the pane and all navigation is hidden; otherwise
			// ShowNavigation chooses the panes from the catalog.
			if (testFixture.Setup != null) {
				HideNavigation();
			} else {
				ShowNavigation();
			}
		}

		private void HideNavigation() {
			coordinatorUI.DefinitionNaviUI.Hide();
			coordinatorUI.CategoryNaviUI.Hide();
			coordinatorUI.TestNaviUI.Hide();
		}

		private void ShowNavigation() {
			// An empty catalog shows only the definition pane, inviting the user to create a test.
			// Otherwise each pane is visible when its count is not zero; for example, 3 categories
			// and 0 tests show the category pane and hide the test pane.
			int categories = testCatalog.Categories.Count;
			int tests = testCatalog.Categorize().Length;
			if (categories == 0 && tests == 0) {
				// Start to create
				coordinatorUI.DefinitionNaviUI.Show();
				coordinatorUI.CategoryNaviUI.Hide();
				coordinatorUI.TestNaviUI.Hide();
			} else {
				coordinatorUI.DefinitionNaviUI.Hide();
				coordinatorUI.CategoryNaviUI.Visible = (categories != 0);
				coordinatorUI.TestNaviUI.Visible = (tests != 0);
			}
		}

		#endregion

		#region User operation event handlers and requests

		/// <summary>Event handler for <see cref="ApplicationTestBrowser.TestSelected"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testBrowser_TestSelected(object sender, ApplicationTestOperationEventArgs e) {
			// The wait cursor is set before the fixture sets up the chosen test and restored in
			// finally. The find form also routes its selections here.
			Cursor old = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor; // Prior notification
			try {
				testFixture.SetUp(e.Target);
				UpdateTestSetupEditor();
			} catch (NlsException exception) {
				messenger.Notify(exception);
			} catch (Exception exception) {
				NotifyMessage(exception);
			} finally {
				Cursor.Current = old;
			}
		}

		/// <summary>Event handler for <see cref="ApplicationTestBrowser.TestListChanged"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testBrowser_TestListChanged(object sender, EventArgs e) {
			NavigateUser();
		}

		/// <summary>Event handler for <see cref="ApplicationTestBrowser.CategoryListChanged"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testBrowser_CategoryListChanged(object sender, EventArgs e) {
			NavigateUser();
		}

		/// <summary>Event handler for <see cref="ApplicationTestCreationCoordinator.DefinitionSaved"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testCreator_DefinitionSaved(object sender, ApplicationTestOperationEventArgs e) {
			// A saved test is set up again and the editor rebuilt only while the UI is enabled
			// (LockCurrentSetup disables it). The category list refreshes in either case.
			Cursor old = Cursor.Current;
			try {
				Cursor.Current = Cursors.WaitCursor; // Prior notification
				if (coordinatorUI.Enabled) {
					testFixture.Refabricate(e.Target);
					UpdateTestSetupEditor();
				}
				testBrowser.UpdateCategoryList();
			} catch (NlsException exception) {
				messenger.Notify(exception);
			} catch (Exception exception) {
				NotifyMessage(exception);
			} finally {
				Cursor.Current = old;
			}
		}

		private void EnterDebugMode(object sender, EventArgs e) {
			// The editor is rebuilt before DebugModeAsserted is raised, and the raise needs no
			// null check because of Fallback.
			UpdateTestSetupEditor();
			this.DebugModeAsserted(this, EventArgs.Empty);
		}
		private void ExitDebugMode(object sender, EventArgs e) {
			this.DebugModeCleared(this, EventArgs.Empty);
		}

		private void FixedLayoutChanged(object sender, EventArgs e) {
			// Copies the UI's current fixed-layout flag into the creation coordinator.
			testCreator.FixedLayout(coordinatorUI.FixedLayoutFlag);
		}

		#endregion
		#endregion

		#region UI event handlers

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.CategoryBannerClick"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_CategoryBannerClick(object sender, EventArgs e) {
			// Clicking the category banner opens the category filter dialog.
			PromptCategories();
		}
		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.FindTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_FindTestRequested(object sender, EventArgs e) {
			showAppTestFindForm();
		}

		/// <summary>
		/// The AutoRef holds the category set while the search form is open. Nothing opens when the
		/// set has neither model options nor categories. The form's selection and open requests
		/// reuse the browser and UI handlers, and the using block disposes it after the dialog
		/// closes.
		/// </summary>
		private void showAppTestFindForm() {
			IApplicationTestCategorySet set;
			using (new AutoRef(set = testCatalog.Categories)) { // to hold it
				if (set.ModelOptions.Length == 0 && set.Count == 0) {
					return;
				}
				using (ApplicationTestFindForm findForm = new ApplicationTestFindForm(testCatalog)) {
					findForm.TestSelected += new ApplicationTestOperationEventHandler(testBrowser_TestSelected);
					findForm.OpenRequested += new ApplicationTestOperationEventHandler(argUI_OpenTestRequested);
					findForm.Owner = coordinatorUI.Control.ParentForm;
					findForm.Preset().ShowDialog();
				}
			}
		}

		/// <summary>Prompts categories to filter tests.</summary>
		/// <remarks>Category is various by platforms. When platform changes, this method updates category names.</remarks>
		private void PromptCategories() {
			// Returns without showing anything when the set has neither model options nor
			// categories. TargetModelChanged lets model edits in the form reshape the categories
			// while the dialog is still open.
			IApplicationTestCategorySet set;
			using (new AutoRef(set = testCatalog.Categories)) { // to avoid this changing.
				if (set.ModelOptions.Length == 0 && set.Count == 0) {
					return;
				}
				using (ApplicationTestCategorySelectForm categoryForm = new ApplicationTestCategorySelectForm(ModelNameSelectorItemFactory.Create(set), CategorySelectorItemFactory.Create(set))) {
					categoryForm.TargetModelChanged += new EventHandler(ChangeTargetModels);
					categoryForm.Owner = coordinatorUI.Control.ParentForm;
					//Save target models
					string[] savedTargetModels = set.TargetModels;
					if (categoryForm.Preset().ShowDialog() == DialogResult.OK) {
						IItemSelectorItem[] currents = categoryForm.GetCurrentItems();
						// Checked states are copied by position, which relies on the form's items
						// being in the same order as the set.
						for (int i = 0; i < currents.Length; i++) {
							set[i].Enabled = currents[i].Checked;
						}
						testBrowser.UpdateCategoryList();
					} else {
						//Escape From edit filter of target model
						set.TargetModels = savedTargetModels;
					}
				}
			}
		}


		/// <summary>
		/// The handler is detached while it works, so the form's Refresh cannot re-enter it through
		/// TargetModelChanged. The finally block reattaches it even if the work throws.
		/// </summary>
		private void ChangeTargetModels(object sender, EventArgs args) {
			// Avoid feed back loop.
			ApplicationTestCategorySelectForm categoryForm = sender as ApplicationTestCategorySelectForm;
			if (categoryForm == null) {
				return;
			}
			categoryForm.TargetModelChanged -= new EventHandler(ChangeTargetModels);
			try {
				ChangeTargetModels(categoryForm);
			} finally {
				categoryForm.TargetModelChanged += new EventHandler(ChangeTargetModels);
			}
		}
		/// <summary>
		/// The form's chosen targets are applied to the catalog's categories first, then the form
		/// is refilled from the updated set while an AutoRef holds it.
		/// </summary>
		private void ChangeTargetModels(ApplicationTestCategorySelectForm categoryForm) {
			// Notify the changing to family of setup.
			TargetModelCategorizer.Apply(testCatalog.Categories, categoryForm.GetCurrentTargets());

			// Refresh form.
			IApplicationTestCategorySet set;
			using (new AutoRef(set = testCatalog.Categories)) { // to avoid this changing.
				categoryForm.Refresh(ModelNameSelectorItemFactory.Create(set), CategorySelectorItemFactory.Create(set));
			}
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.OpenNewTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_OpenNewTestRequested(object sender, EventArgs e) {
			OpenNewDefinitionEditor();
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.PasswordSettingTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_PasswordSettingTestRequested(object sender, ApplicationTestOperationEventArgs e) {
			PasswordSetting(e.Target);
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.ReadOnlyTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_ReadOnlyTestRequested(object sender, ApplicationTestOperationEventArgs e) {
			ReadOnly(e.Target);
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.PasswordUnlockTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_PasswordUnlockTestRequested(object sender, ApplicationTestOperationEventArgs e) {
			PasswordUnlock(e.Target);
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.OpenTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_OpenTestRequested(object sender, ApplicationTestOperationEventArgs e) {
			OpenExistingDefinitionEditor(e.Target);
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.DeleteTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_DeleteTestRequested(object sender, ApplicationTestOperationEventArgs e) {
			// Two or more targets go to the batch delete with its progress dialog; otherwise the
			// single-test delete with password and confirmation prompts runs.
			if (e.Targets.Count >= 2) {
				DeleteSelectedDefinitions(e.Targets);
			} else {
				DeleteSelectedDefinition(e.Target);
			}
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.ImportTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		/// <remarks></remarks>
		private void argUI_ImportTestRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args) {
			// No paths sets Cancel, one path uses a wait indicator, and more than one uses the
			// progress-driven batch import.
			if (args.Paths.Count > 0) {
				if (args.Paths.Count > 1) {
					string message = string.Empty;
					IProgressIndicator indicator = new ProgressIndicatorForm();
					ImportDefinitionsDelegate asyncImporter = new ImportDefinitionsDelegate(ImportDefinitions);
					// The ref message is passed into BeginInvoke, and EndInvoke(ref message, ...)
					// hands back the text the worker built.
					IAsyncResult asynInvoking = asyncImporter.BeginInvoke(indicator, args.Paths, ref message, null, asyncImporter);
					indicator.ShowDialog();
					// ShowDialog returns once the worker ends the indicator. WaitOne then makes
					// sure the call has completed before EndInvoke collects its result or rethrows
					// its exception.
					asynInvoking.AsyncWaitHandle.WaitOne();
					try {
		 				bool cancel = asyncImporter.EndInvoke(ref message, asynInvoking);
						if (cancel) {
							args.Cancel = cancel;
						}
						// An error list is shown only when some file stayed unimported and the
						// batch was not cancelled.
						if (!message.Equals(string.Empty)) {
							this.messenger.Notify(message, "Import Error List");
						}
					} catch (NlsException exception) {
						messenger.Notify(exception);
						args.Cancel = true;
					} catch (SystemException exception) {
						messenger.Notify(exception);
						args.Cancel = true;
					}
				} else {
					// A single file runs through ImportDefinition. Only an NlsException is caught
					// here, and it sets Cancel.
					IWaitIndicator indicator = new WaitIndicatorForm();
					ImportDefinitionDelegate proxy = new ImportDefinitionDelegate(ImportDefinition);
					IAsyncResult ar = proxy.BeginInvoke(indicator, args.Paths[0], null, proxy);
					indicator.ShowDialog();
					ar.AsyncWaitHandle.WaitOne();
					try {
						proxy.EndInvoke(ar);
					} catch (NlsException exception) {
						messenger.Notify(exception);
						args.Cancel = true;
					}
				}
			} else {
				args.Cancel = true;
			}
		}

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.ExportTestRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void argUI_ExportTestRequested(object sender, ApplicationTestFileOpEventArgs args) {
			// Two or more targets are exported as a batch with a progress indicator, and a single
			// target uses a wait indicator. In both cases an NlsException is reported and sets
			// Cancel.
			if (args.Targets.Count >= 2) {
				IProgressIndicator indicator = new ProgressIndicatorForm();
				ExportDefinitionsDelegate exporter = new ExportDefinitionsDelegate(ExportDefinitions);
				IAsyncResult ar = exporter.BeginInvoke(indicator, args.Targets, args.Paths, null, exporter);
				indicator.ShowDialog();
				ar.AsyncWaitHandle.WaitOne();
				try {
					exporter.EndInvoke(ar);
				} catch (NlsException exception) {
					messenger.Notify(exception);
					args.Cancel = true;
				}
			} else {
				IWaitIndicator indicator = new WaitIndicatorForm();
				ExportDefinitionDelegate proxy = new ExportDefinitionDelegate(ExportDefinition);
				IAsyncResult ar = proxy.BeginInvoke(indicator, args.Target, args.Path, null, proxy);
				indicator.ShowDialog();
				ar.AsyncWaitHandle.WaitOne();
				try {
					proxy.EndInvoke(ar);
				} catch (NlsException exception) {
					messenger.Notify(exception);
					args.Cancel = true;
				}
			}
		}


		//start format control

		/// <summary>Event handler for <see cref="IApplicationTestSetupCoordinatorUI.PropertyRequested"/>.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void argUI_PropertyRequested(object sender, ApplicationTestOperationEventArgs e) {
			// Sums bytes and files over the selected tests and shows them in a non-modal property
			// dialog that is kept per focused test name. Each size list carries bytes at index 0
			// and a file count at index 1; for example, own [1200, 3] and children [800, 2] give
			// 2000 bytes and 5 files. An empty selection shows nothing.
			long sumBytes = 0;
			long sumFiles = 0;
			IconifiedListViewItem selectItem = coordinatorUI.TestSelectorUI.ClickItem;

			//number of select
			if (e.Targets.Count > 0) {//Select any Application Test

				if (e.Targets.Count > 1) {//When multi targets
					IApplicationTestDescriptor focusedTest;
					// A right-clicked item becomes the focused test only when it is part of the
					// selection. Otherwise the first selected target is focused.
					if (selectItem != null) {//right-click
						focusedTest = (IApplicationTestDescriptor)selectItem.Descriptor;
						if (e.Targets.IndexOf(focusedTest) < 0)
							focusedTest = (IApplicationTestDescriptor)e.Targets[0];
					} else
						focusedTest = (IApplicationTestDescriptor)e.Targets[0];//left-click

					for (int i = 0; i < e.Targets.Count; i++) {
						List<long> ownSize = testFixture.GetFileSize((IApplicationTestDescriptor)e.Targets[i]);
						List<long> childrenSize = testFixture.GetChildrenFileSize((IApplicationTestDescriptor)e.Targets[i]);
						sumBytes = sumBytes + ownSize[0] + childrenSize[0];
						sumFiles = sumFiles + ownSize[1] + childrenSize[1];
					}

					// A dialog already kept for this name is refilled and shown again. It is
					// centred on the parent form only while hidden, so a visible dialog keeps the
					// place the user moved it to.
					if (multiPropertyDict.ContainsKey(focusedTest.Name)) {//Check whether the dialog is exist or not
						PropertyDialog pd = multiPropertyDict[focusedTest.Name];//The dialog is open.
						pd.SetApplicationProperty(e.Targets.Count,//number of select
							focusedTest.Name,//focused item
							PropertyDialog.Type.ApplicationTest,//Test type
							sumBytes,//sum of byte
							sumFiles,//sum of files
							testFixture.GetLastWriteTime(focusedTest),//focus item last update date
							"Application Test");//module insatnce name

						//initial location
						if (this.coordinatorUI.Control.ParentForm != null && !pd.Visible) {
							// Centring example: with the parent at X 100 and width 800 and a
							// dialog width of 300, X is 100 + 400 - 150 = 350, and Y is computed
							// the same way from the heights.
							pd.Location = new System.Drawing.Point(
								this.coordinatorUI.Control.ParentForm.Location.X + this.coordinatorUI.Control.ParentForm.Width / 2 - pd.Width / 2,
								this.coordinatorUI.Control.ParentForm.Location.Y + this.coordinatorUI.Control.ParentForm.Height / 2 - pd.Height / 2);
						}

						pd.Show();
						if (!pd.Focused) {
							pd.Focus();
						}
					} else {//The dialog is not open.
						PropertyDialog pd = new PropertyDialog();
						pd.SetApplicationProperty(e.Targets.Count,//number of select
							focusedTest.Name,//focused item
							PropertyDialog.Type.ApplicationTest,//Test type
							sumBytes,//sum of byte
							sumFiles,//sum of files
							testFixture.GetLastWriteTime(focusedTest),//focus item last update date
							"Application Test");//module insatnce name

						//initial location
						if (this.coordinatorUI.Control.ParentForm != null) {
							pd.Location = new System.Drawing.Point(
								this.coordinatorUI.Control.ParentForm.Location.X + this.coordinatorUI.Control.ParentForm.Width / 2 - pd.Width / 2,
								this.coordinatorUI.Control.ParentForm.Location.Y + this.coordinatorUI.Control.ParentForm.Height / 2 - pd.Height / 2);
						}

						// The new dialog is stored under the focused name, so the next request for
						// that name reuses it rather than opening a second one.
						multiPropertyDict.Add(focusedTest.Name, pd);
						multiPropertyDict[focusedTest.Name].Show();
					}

				} else {//When single targets

					// A single selection is both the focused test and the only one whose sizes are
					// summed, and its dialog is kept in the separate single-selection dictionary.
					IApplicationTestDescriptor focusedTest = (IApplicationTestDescriptor)e.Targets[0];
					List<long> ownSize = testFixture.GetFileSize(focusedTest);
					List<long> childrenSize = testFixture.GetChildrenFileSize(focusedTest);
					sumBytes = ownSize[0] + childrenSize[0];
					sumFiles = ownSize[1] + childrenSize[1];

					if (singlePropertyDict.ContainsKey(focusedTest.Name)) {//Check whether the dialog is exist or not
						PropertyDialog pd = singlePropertyDict[focusedTest.Name];//The dialog is open.
						pd.SetApplicationProperty(e.Targets.Count,//number of select
							focusedTest.Name,//focused item
							PropertyDialog.Type.ApplicationTest,//Test type
							sumBytes,//sum of byte
							sumFiles,//sum of files
							testFixture.GetLastWriteTime(focusedTest),//focus item last update date
							"Application Test");//module insatnce name

						//initial location
						if (this.coordinatorUI.Control.ParentForm != null && !pd.Visible) {
							pd.Location = new System.Drawing.Point(
								this.coordinatorUI.Control.ParentForm.Location.X + this.coordinatorUI.Control.ParentForm.Width / 2 - pd.Width / 2,
								this.coordinatorUI.Control.ParentForm.Location.Y + this.coordinatorUI.Control.ParentForm.Height / 2 - pd.Height / 2);
						}

						pd.Show();
						if (!pd.Focused) {
							pd.Focus();
						}
					} else {//The dialog is not open.
						PropertyDialog pd = new PropertyDialog();
						pd.SetApplicationProperty(e.Targets.Count,//number of select
							focusedTest.Name,//focused item
							PropertyDialog.Type.ApplicationTest,//Test type
							sumBytes,//sum of byte
							sumFiles,//sum of files
							testFixture.GetLastWriteTime(focusedTest),//focus item last update date
							"Application Test");//module insatnce name

						//initial location
						if (this.coordinatorUI.Control.ParentForm != null) {
							pd.Location = new System.Drawing.Point(
								this.coordinatorUI.Control.ParentForm.Location.X + this.coordinatorUI.Control.ParentForm.Width / 2 - pd.Width / 2,
								this.coordinatorUI.Control.ParentForm.Location.Y + this.coordinatorUI.Control.ParentForm.Height / 2 - pd.Height / 2);
						}

						singlePropertyDict.Add(focusedTest.Name, pd);
						singlePropertyDict[focusedTest.Name].Show();
					}
				}
			}

		}
		//end

		#endregion

		#region Auxiliaries
		private static void Fallback(object sender, EventArgs e) {
			//Fallback routine of event
			//If there is any client, below code will NOT run.
		}
		#endregion
	}
}
