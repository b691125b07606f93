/*
 * Parameter setup area that also raises an event when its external-parameter setup is clicked.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using Agilent.B1500.GuiModels;

    public interface ITestParamSetupUI : IParamSetupUI, ISetupParamEditorCollection,IItemizing,IMessaging
    {
        event EventHandler ExtParamSetup_Clicked;
    }
}
