/*
 * Parameter editor bound to a vector proxy that can also be given a numeric keypad.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using Agilent.B1500.GuiModels;

    public interface IVectorSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
    {
        IVectorProxy Proxy { get; set; }

        void SetKeypad(NumericKeyPad keypad);
    }
}
