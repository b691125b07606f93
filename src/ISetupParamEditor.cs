/*
 * Common contract for one parameter editor: a named field with a value and description, a bound
 * proxy, a read-only index, placement and width in its host, and its control, raising value and
 * focus events with SetupParamEditorEventArgs.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;

    public interface ISetupParamEditor : IItemizing, IMessaging
    {
        string FieldName { get; set;}
        string Value { get; set;}
        string Description { get; set;}
        /// <summary>
        /// Typed editor interfaces declare their own Proxy with a narrower type, which hides this
        /// object-typed one.
        /// </summary>
        Object Proxy { get; set; }
        int Index { get; }
        Point Location { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        Control Control { get; }
        event SetupParamEditorEventHandler ValueChanged;
        event SetupParamEditorEventHandler GotFocus;
        event SetupParamEditorEventHandler LostFocus;
    }
}
