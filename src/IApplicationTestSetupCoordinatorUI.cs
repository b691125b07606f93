/*
 * Contract for the main test-setup screen, which hosts a category selector and a test selector
 * with their navigation controls, plus an edit panel supplied through SetTestSetupUI. Test actions
 * (new, open, delete, import, export, properties, password, read-only and unlock) and view or lock
 * changes are raised as events for a listener to handle. The menu-change events ask the listener
 * to update the edit, export, import and new/open menus. Callers set the layout through the
 * visibility, fixed-layout, panel-width and splitter members.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using System.Windows.Forms;
    using Agilent.B1500.Test.Creation.ApplicationTest;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.Scripting.Operation;

    public interface IApplicationTestSetupCoordinatorUI
    {
        event EventHandler CategoryBannerClick;

        event EventHandler OpenNewTestRequested;
        event ApplicationTestOperationEventHandler OpenTestRequested;
        event ApplicationTestOperationEventHandler DeleteTestRequested;
        event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ImportTestRequested;
        event ApplicationTestFileOpEventHandler ExportTestRequested;
        event ApplicationTestOperationEventHandler PropertyRequested;
        event ApplicationTestOperationEventHandler PasswordSettingTestRequested;
        event ApplicationTestOperationEventHandler ReadOnlyTestRequested;
        event ApplicationTestOperationEventHandler PasswordUnlockTestRequested;


        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
        event ExportMenuChangeRequestEventHandler ExportMenuDefinitionChangeRequest;
        event ImportMenuChangeRequestEventHandler ImportMenuChangeRequest;
        event NewOpenMenuChangeRequestEventHandler NewOpenMenuChangeRequest;

        event EventHandler FixedLayoutChanged;
        event EventHandler FindTestRequested;
        event EventHandler LibraryViewLargeIconsRequest;
        event EventHandler LibraryViewSmallIconsRequest;
        event EventHandler TemporaryUnlockRequest;
        event EventHandler LockAgainRequest;

        Control DefinitionNaviUI { get; }

        IItemSelectorUI CategorySelectorUI { get; }
        Control CategoryNaviUI { get; }

        IItemSelectorUI TestSelectorUI { get; }
        Control TestNaviUI { get; }

        UserControl Control { get; }

        bool Enabled { get; set; }

        int SelectPanelWidth { get; set; }
        int SplitterDistance { get; set; }

        /// <summary>
        /// The edit panel comes only from this method; the interface has no getter for it.
        /// </summary>
        void SetTestSetupUI(IApplicationTestSetupEditUI gui);
        /// <summary>
        /// Each visibility method takes the state of both toggles, so a caller passes the other
        /// pane's current state along with the one that changed.
        /// </summary>
        void CategoryVisible(bool categoryChecked,bool libraryChecked); 
        void LibraryVisible(bool categoryChecked,bool libraryChecked);
        void FixedLayout(bool fixedFlag);
        void SetDefault();
        void SetAccountMenu();
        bool FixedLayoutFlag { get; }

        /// <summary>
        /// A single bool picks one of the two icon sizes; the large and small icon request events
        /// are the matching user requests.
        /// </summary>
        void SetIconViewStyle(bool iconSize);
		void LockCurrentSetupOperatorMode();
        void UnlockCurrentSetupOperatorMode();
    }
}
