/*
 * Parameter editor whose value is bound through a descriptor proxy.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using Agilent.B1500.GuiModels;

    public interface IResourceSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
    {
        IDescriptorProxy Proxy { get; set; }
    }
}
