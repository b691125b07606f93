/*
 * Contract for the setup title bar, holding the test name, category, icon and setup title, with
 * the title also bound through a string proxy and coordinator; it reports information-button
 * clicks and supports cleanup.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
	using System.Drawing;

    public interface ITestSetupTitleUI : IItemizing, IMessaging
    {
        event EventHandler InformationButtonClicked;
        string TestName { get; set; }
        DescriptorSet Category { get; set; }
        Image Icon { get; set; }
        string SetupTitle { get; set; }
        IStringProxy SetupTitleProxy { get; set;}
        IStringTextFieldCoordinator SetupTitleCoordinator { get; }
        void Cleanup();

    }
}
