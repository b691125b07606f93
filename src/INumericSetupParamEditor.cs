/*
 * Parameter editor bound to a numeric proxy that can also be given a numeric keypad.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using Agilent.B1500.GuiModels;

    public interface INumericSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
    {
        INumericProxy Proxy { get; set; }
        void SetKeypad(NumericKeyPad keypad);
    }
}
