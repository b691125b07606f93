/*
 * Parameter editor whose value is bound through a string proxy.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using Agilent.B1500.GuiModels;

    public interface IStringSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
    {
        IStringProxy Proxy { get; set; }
    }
}
