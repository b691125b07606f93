/*
 * Contract for a category view that hands out its target and item selector entries, takes
 * replacement lists through RenewItems, and raises events when categorizing starts, the target
 * model changes or the selection changes.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using Agilent.B1500.Test.Creation.ApplicationTest;

    public interface IApplicationTestPluginCategoryUI
    {
        event EventHandler Categorizing;
        event EventHandler TargetModelChanged;
        event EventHandler SelectionChanged;

        IItemSelectorItem[] GetTargets();
        IItemSelectorItem[] GetItems();

        void RenewItems(IItemSelectorItem[] targets, IItemSelectorItem[] items);
    }
}
