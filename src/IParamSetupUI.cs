/*
 * Decoratable setup area holding a collection of parameter editors, with a cleanup method.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;

    public interface IParamSetupUI : IDecoratableUI, ISetupParamEditorCollection, IItemizing, IMessaging
    {
        void Cleanup();
    }
}
