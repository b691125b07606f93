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
        /// Returns the index given to the added editor, which matches what IndexOf later returns
        /// for it.
        /// </summary>
        int Add(ISetupParamEditor argEditor);
        int IndexOf(ISetupParamEditor argEditor);
    }
    public delegate void SetupParamEditorEventHandler(object sender, SetupParamEditorEventArgs target);
}
