namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System.Collections;

    /// <summary>
    /// Ordered editors; the collection raises ValueChanged when any editor it holds changes.
    /// </summary>
    public interface ISetupParamEditorCollection: IEnumerable
    {
        ISetupParamEditor this[int index] { get;}
        event SetupParamEditorEventHandler ValueChanged;
        /// <summary>
        /// Returns the index of the added editor at the time it is added; each later Add moves it
        /// up by one.
        /// </summary>
        int Add(ISetupParamEditor argEditor);
        int IndexOf(ISetupParamEditor argEditor);
    }
    public delegate void SetupParamEditorEventHandler(object sender, SetupParamEditorEventArgs target);
}
