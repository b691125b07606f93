/*
 * Parameter editor bound through a descriptor proxy, shaped like the resource editor.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using Agilent.B1500.GuiModels;

    public interface ITerminalSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
    {
        IDescriptorProxy Proxy { get; set; }
    }
}
