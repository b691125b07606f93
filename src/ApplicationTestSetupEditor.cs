/*
 * Binds an application test setup to its editing control and keeps the two in step. The
 * constructor builds the UI, a profile proxy that backs the title field, and one numeric keypad
 * whose function and variable lists come from the setup. It also builds controllers for the DUT
 * and test parameter panes. The extended-parameter controller and the external-output form editor
 * are created only on the first click of their buttons. An itemizer or messenger passed in later
 * is forwarded to every child that exists and stored, so children created afterwards get it too.
 * Dispose releases the children that were made, the parameter controllers and the proxy before the
 * base class.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels.Applications;
using System.Diagnostics.CodeAnalysis;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class ApplicationTestSetupEditor : SingleAutoRefHolder, IObjectGuiMediator, IItemizing, IMessaging, INamedEditor
    {
        /// <summary>
        /// Re-exposes the UI's edit-menu requests so hosts subscribe to the editor, not its
        /// control; the private backing event is raised from editorUI_EditMenuChangeRequest.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        private void editorUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // No host may have subscribed yet, and raising a null event would throw.
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        public ApplicationTestSetupEditor(IApplicationTestSetup setup)
            : base(setup)
        {
            // Every later step dereferences setup, including setup.Profile for the title and the
            // parameter collections for the controllers.
            if (setup == null)
            {
                throw new ArgumentNullException();
            }

            this.setup = setup;

            editorUI = new ApplicationTestSetupEditorUI();
            editorUI.ParentChanged += new System.EventHandler(ApplicationTestSetupEditor_ParentChanged);

            editorUI.TestParamSetup.ExtParamSetup_Clicked += new System.EventHandler(TestParamSetup_ExtParamSetup_Clicked);
            // The datum-assignment button and the UI's ButtonClick, which its IEditMenu.Select
            // raises, both go to the same handler, so either path opens the external-output form.
            editorUI.ExternalVarButtonUI.Click += new System.EventHandler(ExternalVarButtonUI_Click);
            editorUI.ButtonClick += new System.EventHandler(ExternalVarButtonUI_Click);
            editorUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editorUI_EditMenuChangeRequest);

            profileProxy = new ApplicationTestSetupProfileProxy(setup.Profile);

            titleUI = editorUI.SetupTitle;
            // The title field reads and writes the profile name through this proxy, so edits in
            // the field go straight to setup.Profile.
            titleUI.SetupTitleProxy = profileProxy.TitleProxy;
            titleUI.TestName = setup.Profile.TestProfile.Name;
            titleUI.SetupTitleCoordinator.ValueChanged += new System.EventHandler(SetupTitle_ValueChanged);
            titleUI.InformationButtonClicked += new EventHandler(titleUI_InformationButtonClicked);

            // One keypad is shared by the DUT, test and extended parameter controllers; its
            // function and variable lists are fetched from the setup through QueryFunctions and
            // QueryVariables.
            keypad = new NumericKeyPad();
            keypad.SetFunctionsQuery(new NumericKeyPad.FunctionsQuery(QueryFunctions));
            keypad.SetVariablesQuery(new NumericKeyPad.VariablesQuery(QueryVariables));

            dutParamEdit = new ApplicationTestDUTParamSetupController(setup.DutParameters, editorUI.DUTParamSetup);
            dutParamEdit.SetKeypad(keypad);

            testParamEdit = new ApplicationTestParamSetupController(setup.TestParameters, editorUI.TestParamSetup);
            testParamEdit.SetKeypad(keypad);

            // Both stay null until their buttons are first clicked; Dispose, SetItemizer and
            // SetMessenger check for null before touching them.
            extTestParamEdit = null;
            datumFormEdit = null;

            // Default instances, so children created before any SetItemizer or SetMessenger call
            // still receive a non-null value.
            itemizer = new ItemizerBase();
            messenger = new MessageDialog();

            // A no-op handler keeps onNameChanged non-null, so SetupTitle_ValueChanged can invoke
            // it without a null check.
            onNameChanged = new EventHandler(Fallback);
        }

        public void SetupTitleValidateField()
        {
            if (titleUI != null)
            {
                titleUI.SetupTitleCoordinator.ValidateField();
            }
        }

        public void AssertValueChange()
        {
            // Only the two controllers built in the constructor are asked; the lazily created
            // extended-parameter controller is not included.
            dutParamEdit.AssertValueChange();
            testParamEdit.AssertValueChange();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                editorUI.ParentChanged -= new System.EventHandler(ApplicationTestSetupEditor_ParentChanged);

                // Lazily created children are disposed only if they were ever made, and the fields
                // are cleared so a repeated Dispose skips them.
                if (datumFormEdit != null)
                {
                    datumFormEdit.Dispose();
                    datumFormEdit = null;
                }

                if (extTestParamEdit != null)
                {
                    extTestParamEdit.Dispose();
                    extTestParamEdit = null;
                }

                testParamEdit.Dispose();
                dutParamEdit.Dispose();

                profileProxy.Dispose();
            }
            base.Dispose(disposing);
        }

        public object Target
        {
            get { return setup; }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return editorUI; }
        }

        public void SetItemizer(IItemizer itemizer)
        {
            titleUI.SetItemizer(itemizer);
            // Each existing child gets the new itemizer, and the field keeps it for children the
            // click handlers create later.
            dutParamEdit.SetItemizer(itemizer);
            testParamEdit.SetItemizer(itemizer);

            if (extTestParamEdit != null)
            {
                extTestParamEdit.SetItemizer(itemizer);
            }

            if (datumFormEdit != null)
            {
                datumFormEdit.SetItemizer(itemizer);
            }

            this.itemizer = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            // Same propagation as SetItemizer, for the messenger.
            titleUI.SetMessenger(messenger);
            dutParamEdit.SetMessenger(messenger);
            testParamEdit.SetMessenger(messenger);

            if (extTestParamEdit != null)
            {
                extTestParamEdit.SetMessenger(messenger);
            }

            if (datumFormEdit != null)
            {
                datumFormEdit.SetMessenger(messenger);
            }

            this.messenger = messenger;
        }

        public string Name
        {
            // The name is whatever the title field shows, which the proxy keeps equal to the
            // profile name.
            get { return titleUI.SetupTitle; }
        }

        public event EventHandler NameChanged
        {
            add { onNameChanged += value; }
            remove { onNameChanged -= value; }
        }

        public IApplicationTestSetupEditUI EditorUI
        {
            get { return editorUI; }
        }

        public void ShowTestInformation()
        {
            InformTestProfile();
        }

        private void InformTestProfile()
        {
            // The dialog is owned by the form that hosts the editor, shown modally, and disposed
            // once it closes.
            DescriptionDialog dialog = new DescriptionDialog(editorUI.FindForm());
            dialog.Title = "About " + setup.Profile.TestProfile.Name;
            dialog.Description = setup.Profile.Description;
            dialog.ShowDialog();
            dialog.Dispose();
        }


        private String[] QueryFunctions()
        {
            return setup.QueryExternalFunctions();
        }

        private String[] QueryVariables()
        {
            return setup.QueryExternalVariables();
        }

        /// <summary>
        /// The DUT pane fills its panel only when the hosting form's caption contains the host's product
        /// name; in any other host it is not docked.
        /// </summary>
        private void ApplicationTestSetupEditor_ParentChanged(object sender, EventArgs e)
        {
            // Before the control is placed on a form ParentForm is null, and the dock is left as
            // it was.
            if (editorUI.ParentForm != null)
            {
                this.editorUI.DUTParamSetup.Control.Dock = editorUI.ParentForm.Text.Contains("Keysight EasyEXPERT") ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
            }
        }

        private void TestParamSetup_ExtParamSetup_Clicked(object sender, EventArgs e)
        {
            // Created once on the first click and reused after; every click refreshes it from the
            // current test parameters.
            if (extTestParamEdit == null)
            {
                extTestParamEdit = new ApplicationExtTestParamSetupController(setup.TestParameters);
                extTestParamEdit.SetKeypad(keypad);
                extTestParamEdit.SetItemizer(itemizer);
                extTestParamEdit.SetMessenger(messenger);
            }
            extTestParamEdit.Refresh(setup.TestParameters);
        }

        private void ExternalVarButtonUI_Click(object sender, EventArgs e)
        {
            // A newly built form editor is not refreshed because it was just constructed from the
            // current outputs; later clicks refresh the existing one before showing it.
            if (datumFormEdit == null)
            {
                datumFormEdit = new DatumAssignmentSetupFormEditor(setup.ExternalOutputs, editorUI.ParentForm);

                datumFormEdit.SetItemizer(itemizer);
                datumFormEdit.SetMessenger(messenger);
            }
            else
            {
                datumFormEdit.Refresh(setup.ExternalOutputs);
            }
            datumFormEdit.ShowForm();
        }

        private void titleUI_InformationButtonClicked(object sender, EventArgs e)
        {
            InformTestProfile();
        }

        private void SetupTitle_ValueChanged(object sender, EventArgs e)
        {
            // Relays the title field's change as NameChanged, with this editor as sender.
            onNameChanged(this, e);
        }

        private static void Fallback(object sender, EventArgs e)
        {
        }

        private IApplicationTestSetup setup;

        private ApplicationTestSetupEditorUI editorUI;

        private ApplicationTestSetupProfileProxy profileProxy;

        private ITestSetupTitleUI titleUI;

        private NumericKeyPad keypad;

        private ApplicationTestDUTParamSetupController dutParamEdit;

        private ApplicationTestParamSetupController testParamEdit;

        private ApplicationExtTestParamSetupController extTestParamEdit;

        private DatumAssignmentSetupFormEditor datumFormEdit;

        private IItemizer itemizer;
        private IMessenger messenger;

        private EventHandler onNameChanged;
    }
}
