/*
 * Contract for entering an export path, with change notification and a completeness check.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;

    public interface ITestDefinitionFolderPathUI
    {
        string ExportPathName { get; set; }
        event EventHandler ExportPathNameChanged;
        bool IsComplete();
    }
}
