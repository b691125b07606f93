/*
 * Supplies editors for application test setups to the GUI mediator framework: Test accepts only
 * objects implementing IApplicationTestSetup, and Create returns null for anything else, otherwise
 * an ApplicationTestSetupEditor wrapping the setup.
 */
using System.Diagnostics.CodeAnalysis;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class ApplicationTestSetupEditProvider : IObjectGuiMediatorProvider
    {
        public ApplicationTestSetupEditProvider()
        {
        }

        public ApplicationTestSetupEditor CreateEditor(IApplicationTestSetup setup)
        {
            return new ApplicationTestSetupEditor(setup);
        }

        public IObjectGuiMediator Create(object target)
        {
            if ( ! this.Test(target))
            {
                return null;
            }
            // Test has already confirmed the type, so the as-cast here cannot yield null.
            return CreateEditor(target as IApplicationTestSetup);
        }

        public bool Test(object target)
        {
            return target is IApplicationTestSetup;
        }
    }
}
