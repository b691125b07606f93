/*
 * Contract for the test-setup edit panel, giving access to its title bar, DUT and test parameter
 * areas, external-variable button and hosting control, and relaying edit-menu change requests.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Applications;

    public interface IApplicationTestSetupEditUI
    {
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        ITestSetupTitleUI SetupTitle { get; }
        IParamSetupUI DUTParamSetup { get; }
        ITestParamSetupUI TestParamSetup { get; }
        IDatumAssignmentButtonUI ExternalVarButtonUI { get; }
        Control Control { get; }

        void Cleanup();
        void FixedLayout(bool fixedFlag);
        void SetDefault();
        void SetAccountMenu();
    }
}
