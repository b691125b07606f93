/*
 * Contract for a coordinator that refreshes plug-in categories and reports selection changes.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public interface IApplicationTestPluginCategoryCoordinator
    {
        void RenewCategories();
        event System.EventHandler SelectionChanged;
    }
}
