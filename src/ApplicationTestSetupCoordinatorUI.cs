/*
 * A Windows Forms user control that places a selection area (a category pane above a test list
 * pane, in a SplitContainer inside selectPanel) beside a setup area, with a Splitter between them,
 * and hosts one replaceable setup editor. Events raised by the two child panes are raised again
 * from this control, so an outer controller subscribes only here; operation requests show a wait
 * cursor while their handlers run. Widths and distances set through the size properties are stored
 * and applied on the next resize. FixedLayout and SetDefault restore default sizes, and the
 * editor's enabled state follows the account's write access and the operator-mode lock.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;


namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Summary description for ApplicationTestSetupCoordinatorUI.
	/// </summary>
	public class ApplicationTestSetupCoordinatorUI : System.Windows.Forms.UserControl, IApplicationTestSetupCoordinatorUI
	{
		/// <summary>
		/// Width of selectPanel that is restored by a double-click on the vertical splitter, by
		/// SetDefault and by FixedLayout(true).
		/// </summary>
		static readonly int defaultSelectPanelWidth = 113;
		/// <summary>
		/// SplitterDistance between the category pane and the test pane that is restored by a
		/// double-click on splitContainer and by SetDefault.
		/// </summary>
		static readonly int defaultSplitterDistance = 151;
		/// <summary>
		/// Set only by FixedLayout, and passed to every editor that SetTestSetupUI installs so that
		/// a new editor matches the current lock state.
		/// </summary>
		bool fixedLayoutFlag;

		/// <summary>
		/// Values from the SelectPanelWidth and SplitterDistance setters wait in these fields.
		/// OnResize applies each one once and then clears its flag.
		/// </summary>
		bool setLastselectPanelWidthFlag;
		bool setLastDistanceFlag;
		int setLastDistance;
		int setLastselectPanelWidth;
		/// <summary>
		/// Raised by a splitter double-click and cleared by the next SplitterMoved, which applies
		/// the default width again.
		/// </summary>
		bool resetSelectPanelWidthFlag;

		private System.ComponentModel.Container components = null;
		private ApplicationTestCategorySelectPane categorySelectPane;
		private ApplicationTestSelectPane testSelectPane;
		private IApplicationTestSetupEditUI testSetupPane;
		private System.Windows.Forms.Label labelSelectCateogory;
		private System.Windows.Forms.Label labelSelectTest;
		private System.Windows.Forms.PictureBox fingerPictureTest;
		private System.Windows.Forms.PictureBox fingerPictureCategory;
		private System.Windows.Forms.Panel setupPanel;
		private System.Windows.Forms.Panel selectPanel;
		private System.Windows.Forms.Label labelDefineNew;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.Splitter splitter;

		public event EventHandler CategoryBannerClick;

		public event EventHandler OpenNewTestRequested;

		public event EventHandler FindTestRequested;
		
		private event EventHandler onLibraryViewLargeIconsRequest;//in order to support conversion of "Show Description" to "Icon view Style"

		private event EventHandler onLibraryViewSmallIconsRequest;//in order to support conversion of "Show Description" to "Icon view Style"

		public event EventHandler FixedLayoutChanged;

		private event EventHandler temporaryUnlock;

		private event EventHandler lockAgain;

		public event ApplicationTestOperationEventHandler PropertyRequested;

		public event ApplicationTestOperationEventHandler OpenTestRequested;

		public event ApplicationTestOperationEventHandler DeleteTestRequested;

		public event Agilent.B1500.GuiModels.Applications.FileOp.EventHandler ImportTestRequested;

		public event ApplicationTestFileOpEventHandler ExportTestRequested;

		public event ApplicationTestOperationEventHandler PasswordSettingTestRequested;

		public event ApplicationTestOperationEventHandler ReadOnlyTestRequested;

		public event ApplicationTestOperationEventHandler PasswordUnlockTestRequested;

		/// <summary>
		/// Adding a handler here or through EditMenuChangeRequest puts it on the same delegate
		/// list, so one handler added both ways runs twice.
		/// </summary>
		public event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		private event ExportMenuChangeRequestEventHandler exportMenuDefinitionChangeRequest;

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{editMenuChangeRequest += value;}
			remove{editMenuChangeRequest -= value;}
		}

		public event ExportMenuChangeRequestEventHandler ExportMenuDefinitionChangeRequest
		{
			add{exportMenuDefinitionChangeRequest += value;}
			remove{exportMenuDefinitionChangeRequest -= value;}
		}

		private event ImportMenuChangeRequestEventHandler importMenuChangeRequest;

		public event ImportMenuChangeRequestEventHandler ImportMenuChangeRequest
		{
			add{importMenuChangeRequest += value;}
			remove{importMenuChangeRequest -= value;}
		}

		private event NewOpenMenuChangeRequestEventHandler newOpenMenuChangeRequest;

		public event NewOpenMenuChangeRequestEventHandler NewOpenMenuChangeRequest
		{
			add{newOpenMenuChangeRequest += value;}
			remove{newOpenMenuChangeRequest -= value;}
		}

		public event EventHandler LibraryViewLargeIconsRequest
		{
			add{onLibraryViewLargeIconsRequest += value;}
			remove{onLibraryViewLargeIconsRequest -= value;}
		}

		public event EventHandler LibraryViewSmallIconsRequest
		{
			add{onLibraryViewSmallIconsRequest += value;}
			remove{onLibraryViewSmallIconsRequest -= value;}
		}

		public event EventHandler TemporaryUnlockRequest
		{
			add{temporaryUnlock += value;}
			remove{temporaryUnlock -= value;}
		}

		public event EventHandler LockAgainRequest
		{
			add{lockAgain += value;}
			remove{lockAgain -= value;}
		}

		/// <summary>
		/// The setter does not resize anything; it only stores the value for OnResize. Reading the
		/// property straight after setting it still returns the old live width.
		/// </summary>
		public int SelectPanelWidth
		{
			get
			{
				return selectPanel.Width;
			}
			set
			{
				setLastselectPanelWidth = value;
				setLastselectPanelWidthFlag = true;
			}
		}

		/// <summary>
		/// As with SelectPanelWidth, the setter only stores the value; splitContainer moves on the
		/// next OnResize.
		/// </summary>
		public int SplitterDistance
		{
			get
			{
				return splitContainer.SplitterDistance;
			}
			set
			{
				setLastDistanceFlag = true;
				setLastDistance = value;
			}
		}

		public IItemSelectorUI CategorySelectorUI
		{
			get
			{
				return categorySelectPane.ItemSelector;
			}
		}

		public IItemSelectorUI TestSelectorUI
		{
			get
			{
				return testSelectPane.ItemSelector;
			}
		}


		public UserControl Control
		{
			get
			{
				return this;
			}
		}

		public Control CategoryNaviUI
		{
			get
			{
				return labelSelectCateogory;
			}
		}

		public Control TestNaviUI
		{
			get
			{
				return labelSelectTest;
			}
		}

		public Control DefinitionNaviUI
		{
			get
			{
				return labelDefineNew;
			}
		}


		public bool FixedLayoutFlag
		{
			get{return fixedLayoutFlag;}
		}

		/// <summary>
		/// Read on each access, so every caller gets the account's write access at the time of the
		/// call.
		/// </summary>
		private bool hasPrivilege
		{
			get
			{
				return Agilent.B1500.Profile.UserAccountControl.WriteAccess;
			}
		}

		/// <summary>
		/// Swaps the hosted editor. The new one is docked, given the current fixed-layout state and
		/// enabled by write access, and then the old one is removed and disposed. Passing null
		/// leaves the panel empty and gives it a Fixed3D border. Passing the editor that is already
		/// hosted removes and disposes it, because it is also the old one.
		/// </summary>
		public void SetTestSetupUI(IApplicationTestSetupEditUI gui)
		{
			IApplicationTestSetupEditUI disposedSetting = this.testSetupPane;

			this.setupPanel.BorderStyle = (gui == null) ? BorderStyle.Fixed3D : BorderStyle.None;

			if((this.testSetupPane = gui) != null)
			{
				this.testSetupPane.Control.Name = "testSetupPane";
				this.testSetupPane.Control.Location = new System.Drawing.Point(0, 0);
				this.testSetupPane.Control.Dock = System.Windows.Forms.DockStyle.Fill;
				this.testSetupPane.Control.TabIndex = 0;
				this.testSetupPane.FixedLayout(fixedLayoutFlag);

				this.setupPanel.Controls.Add(testSetupPane.Control);
				this.testSetupPane.Control.Enabled = hasPrivilege;
			}

			if(disposedSetting != null)
			{
				this.setupPanel.Controls.Remove(disposedSetting.Control);
				disposedSetting.Control.Dispose();
			}

		}

		/// <summary>
		/// Each On... method raises its event with this control as sender, and does nothing when no
		/// handler is attached.
		/// </summary>
		private void OnCategoryBannerClick(System.EventArgs e) 
		{	
			if(this.CategoryBannerClick != null) 
			{
				this.CategoryBannerClick(this, e);	
			}	
		}

		private void OnOpenNewRequested(System.EventArgs e) 
		{	
			if(this.OpenNewTestRequested != null) 
			{
				this.OpenNewTestRequested(this, e);	
			}	
		}

		private void OnFindTestRequested(System.EventArgs e) 
		{	
			if(this.FindTestRequested != null) 
			{
				this.FindTestRequested(this, e);	
			}	
		}

		private void OnOpenRequested(ApplicationTestOperationEventArgs e) 
		{
			if(this.OpenTestRequested != null)
			{
				this.OpenTestRequested(this, e);	
			}	
		}

		private void OnPasswordSettingRequested(ApplicationTestOperationEventArgs e) 
		{
			if(this.PasswordSettingTestRequested != null)
			{
				this.PasswordSettingTestRequested(this, e);	
			}	
		}

		private void OnReadOnlyRequested(ApplicationTestOperationEventArgs e) 
		{
			if(this.ReadOnlyTestRequested != null)
			{
				this.ReadOnlyTestRequested(this, e);	
			}	
		}

		private void OnPasswordUnlockRequested(ApplicationTestOperationEventArgs e) 
		{
			if(this.PasswordUnlockTestRequested != null)
			{
				this.PasswordUnlockTestRequested(this, e);	
			}	
		}

		private void OnPropertyRequested(ApplicationTestOperationEventArgs e) 
		{	
			if(this.PropertyRequested != null)
			{
				this.PropertyRequested(this, e);	
			}	
		}

		private void OnDeleteRequested(ApplicationTestOperationEventArgs e) 
		{	
			if(this.DeleteTestRequested != null)
			{
				this.DeleteTestRequested(this, e);	
			}	
		}

		private void OnImportRequested(Agilent.B1500.GuiModels.Applications.FileOp.EventArgs e) 
		{	
			if(this.ImportTestRequested != null)
			{
				this.ImportTestRequested(this, e);	
			}	
		}

		private void OnExportRequested(ApplicationTestFileOpEventArgs e) 
		{	
			if(this.ExportTestRequested != null)
			{
				this.ExportTestRequested(this, e);	
			}	
		}

		private void categorySelectPane_BannerClick(object sender, System.EventArgs e)
		{
			this.OnCategoryBannerClick(e);
		}

		/// <summary>
		/// Each forwarder from here to the export handler shows the wait cursor while subscribers
		/// run. The finally block puts back the previous cursor even when a handler throws.
		/// </summary>
		private void testSelectPane_OpenNewRequested(object sender, System.EventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnOpenNewRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_FindRequested(object sender, System.EventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnFindTestRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_OpenRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnOpenRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_PasswordSettingRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnPasswordSettingRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_ReadOnlyRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnReadOnlyRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_PasswordUnlockRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnPasswordUnlockRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_PropertyRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.OnPropertyRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_DeleteRequested(object sender, ApplicationTestOperationEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;


			try
			{
				this.OnDeleteRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_ImportRequested(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;


			try
			{
				this.OnImportRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		private void testSelectPane_ExportRequested(object sender, ApplicationTestFileOpEventArgs e)
		{
			Cursor currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;


			try
			{
				this.OnExportRequested(e);
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		/// <summary>
		/// Menu-state requests pass straight through with their list and menu unchanged. They show
		/// no wait cursor and do nothing when no one subscribes.
		/// </summary>
		private void testSelectPane_NewOpenMenuChangeRequest(int[] list, IFileNewOpenMenu menu)
		{
			if(newOpenMenuChangeRequest != null)
				newOpenMenuChangeRequest(list, menu);
		}

		private void testSelectPane_ImportMenuChangeRequest(int[] list, IImportMenu menu)
		{
			if(importMenuChangeRequest != null)
				importMenuChangeRequest(list, menu);
		}

		private void testSelectPane_ExportMenuChangeRequest(int[] list, IExportMenu menu)
		{
			if(exportMenuDefinitionChangeRequest != null)
				exportMenuDefinitionChangeRequest(list, menu);
		}

		/// <summary>
		/// Requests from the category pane and from the test pane both go out on the same
		/// editMenuChangeRequest event, so subscribers cannot tell the source from the arguments.
		/// </summary>
		private void categorySelectPane_EditMenuChanged(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
				editMenuChangeRequest(list, menu);
		}
		private void testSelectPane_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
				editMenuChangeRequest(list, menu);
		}

		/// <summary>
		/// Unlike the On... methods, these forwarders pass on the child pane's sender, not this
		/// control.
		/// </summary>
		private void testSelectPane_ViewLargeIconsRequest(object sender, System.EventArgs e)
		{
			if(onLibraryViewLargeIconsRequest != null)
				onLibraryViewLargeIconsRequest(sender, e);
		}

		private void testSelectPane_ViewSmallIconsRequest(object sender, System.EventArgs e)
		{
			if(onLibraryViewSmallIconsRequest != null)
				onLibraryViewSmallIconsRequest(sender, e);
		}

		

		private void testSelectPane_TemporaryUnlockRequest(object sender, System.EventArgs e)
		{
			if(temporaryUnlock != null)
				temporaryUnlock(sender, e);
		}

		private void testSelectPane_LockAgainRequest(object sender, System.EventArgs e)
		{
			if(lockAgain != null)
				lockAgain(sender, e);
		}

		
		/// <summary>
		/// A double-click sets the selection area back to defaultSelectPanelWidth right away.
		/// </summary>
		private void splitter_DoubleClick(object sender, System.EventArgs e)
		{
			this.selectPanel.Width = defaultSelectPanelWidth;
			// On Mono the second press also starts a drag, whose end puts the old width back;
			// SplitterMoved applies the default again after it.
			this.resetSelectPanelWidthFlag = true;
		}

		/// <summary>
		/// A double-click sets the category and test panes back to defaultSplitterDistance.
		/// </summary>
		private void splitContainer_DoubleClick(object sender, System.EventArgs e)
		{
			this.splitContainer.SplitterDistance = defaultSplitterDistance;
		}
		
		/// <summary>
		/// When both flags are false, the whole selection area is hidden. Otherwise each
		/// SplitContainer panel collapses when its flag is false; for example, (true, false)
		/// collapses Panel2 so the category pane fills the area. Only the category pane's own
		/// visibility changes here; LibraryVisible does the same for the test pane, so callers pass
		/// both flags to keep the collapse state consistent.
		/// </summary>
		public void CategoryVisible(bool categoryChecked, bool libraryChecked)
		{
			if(categoryChecked || libraryChecked)
			{
				this.selectPanel.Visible = true;
				this.splitContainer.Panel1Collapsed = !categoryChecked;
				this.splitContainer.Panel2Collapsed = !libraryChecked;
			}
			else
			{
				this.selectPanel.Visible = false;
			}

			this.categorySelectPane.Visible = categoryChecked;
		}

		/// <summary>
		/// Mirror of CategoryVisible that changes only the test pane's visibility.
		/// </summary>
		public void LibraryVisible(bool categoryChecked, bool libraryChecked)
		{
			if(categoryChecked || libraryChecked)
			{
				this.selectPanel.Visible = true;
				this.splitContainer.Panel1Collapsed = !categoryChecked;
				this.splitContainer.Panel2Collapsed = !libraryChecked;
			}
			else
			{
				this.selectPanel.Visible = false;
			}

			this.testSelectPane.Visible = libraryChecked;
		}

		/// <summary>
		/// Locking calls SetDefault first, so sizes snap to their defaults before the splitter is
		/// hidden and the split fixed. Unlocking shows the splitter and frees the split but keeps
		/// the current sizes. The hosted editor gets the same flag in both cases, and
		/// FixedLayoutChanged is raised each time, even when the state does not change.
		/// </summary>
		public void FixedLayout(bool fixedFlag)
		{
			if(fixedFlag)
			{
				this.SetDefault();				
				this.splitter.Visible = false;
				this.splitContainer.FixedPanel = FixedPanel.Panel1;
				this.splitContainer.IsSplitterFixed = fixedFlag;
				if(this.testSetupPane != null)
				{
					this.testSetupPane.FixedLayout(fixedFlag);
				}
				fixedLayoutFlag = true;
			}
			else
			{
				this.splitContainer.FixedPanel = FixedPanel.Panel1;
				this.splitContainer.IsSplitterFixed = fixedFlag;
				this.splitter.Visible = true;
				if(this.testSetupPane != null)
				{
					this.testSetupPane.FixedLayout(fixedFlag);
				}
				fixedLayoutFlag = false;
			}

			if(this.FixedLayoutChanged != null)
			{
				EventArgs e = new EventArgs();
				this.FixedLayoutChanged(this, e);
			}
		}
		//Sets the viewStyle of ItemIconView.
		public void SetIconViewStyle(bool iconSize)
		{
			testSelectPane.setViewStyle(iconSize);
		}

		/// <summary>
		/// Shows both panes and applies the default sizes at once rather than deferring them. It
		/// does not clear a pending SelectPanelWidth or SplitterDistance value, so such a value
		/// still replaces the defaults on the next resize.
		/// </summary>
		public void SetDefault()
		{
			CategoryVisible(true, true);
			LibraryVisible(true, true);
			this.selectPanel.Width = defaultSelectPanelWidth;
			this.splitContainer.SplitterDistance = defaultSplitterDistance;
			this.splitContainer.FixedPanel = FixedPanel.Panel1;
			if(this.testSetupPane != null)
			{
				this.testSetupPane.SetDefault();
			}
		}

		/// <summary>
		/// Passes the call to the hosted editor and does nothing when no editor is installed.
		/// </summary>
		public void SetAccountMenu()
		{
			if(this.testSetupPane != null)
			{
				this.testSetupPane.SetAccountMenu();
			}
		}

		/// <summary>
		/// First applies any deferred width, then clamps it. If the control is no wider than
		/// selectPanel, or setupPanel is narrower than splitter.MinSize plus the splitter width,
		/// selectPanel shrinks to leave exactly that room. For example, with Width 400, MinSize 25
		/// and a splitter 3 wide, selectPanel becomes 372.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			if(this.setLastselectPanelWidthFlag)
			{
				this.selectPanel.Width = this.setLastselectPanelWidth;
				if(this.Width <= this.selectPanel.Width||this.setupPanel.Width < this.splitter.MinSize + this.splitter.Width)
				{
					this.selectPanel.Width = this.Width - (this.splitter.MinSize + this.splitter.Width);
				}
				this.setLastselectPanelWidthFlag = false;
			}
			else
			{
				if(this.Width <= this.selectPanel.Width||this.setupPanel.Width < this.splitter.MinSize + this.splitter.Width)
				{
					this.selectPanel.Width = this.Width - (this.splitter.MinSize + this.splitter.Width);
				}
			}

			// A deferred distance is applied only once; later resizes leave the splitter where it
			// is.
			if(this.setLastDistanceFlag)
			{
				this.splitContainer.SplitterDistance = this.setLastDistance;
				this.setLastDistanceFlag = false;
			}
			// When the test pane has shrunk to its minimum height, the splitter is moved so that
			// the pane keeps that minimum at the bottom. For example, Height 500, Panel2MinSize 25
			// and SplitterWidth 4 give a distance of 471.
			if(this.splitContainer.Panel2.Height == this.splitContainer.Panel2MinSize)
			{
				this.splitContainer.SplitterDistance = this.Height - (this.splitContainer.Panel2MinSize + this.splitContainer.SplitterWidth);
			}
			
		}

		/// <summary>
		/// Takes back focus after every move; the default width is applied again only when a
		/// double-click raised the reset flag.
		/// </summary>
		private void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			if (this.resetSelectPanelWidthFlag)
			{
				this.resetSelectPanelWidthFlag = false;
				this.selectPanel.Width = defaultSelectPanelWidth;
			}
			this.splitter.Focus();
		}

		/// <summary>
		/// Disables the editor whatever the privilege is, while Unlock enables it only with write
		/// access. An editor installed later by SetTestSetupUI gets the privilege-based state, not
		/// this lock.
		/// </summary>
		public void LockCurrentSetupOperatorMode()
		{
			if(this.testSetupPane != null)
			{
				this.testSetupPane.Control.Enabled = false;
			}
		}

		public void UnlockCurrentSetupOperatorMode()
		{
			if(this.testSetupPane != null)
			{
				this.testSetupPane.Control.Enabled = hasPrivilege;
			}
		}

		#region wiondow Forms Designer generated code

		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationTestSetupCoordinatorUI));
			this.categorySelectPane = new Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestCategorySelectPane();
			this.testSelectPane = new Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestSelectPane();
			this.labelSelectCateogory = new System.Windows.Forms.Label();
			this.fingerPictureCategory = new System.Windows.Forms.PictureBox();
			this.setupPanel = new System.Windows.Forms.Panel();
			this.labelDefineNew = new System.Windows.Forms.Label();
			this.labelSelectTest = new System.Windows.Forms.Label();
			this.fingerPictureTest = new System.Windows.Forms.PictureBox();
			this.selectPanel = new System.Windows.Forms.Panel();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.splitter = new System.Windows.Forms.Splitter();
			this.labelSelectCateogory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fingerPictureCategory)).BeginInit();
			this.setupPanel.SuspendLayout();
			this.labelSelectTest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fingerPictureTest)).BeginInit();
			this.selectPanel.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// categorySelectPane
			// 
			resources.ApplyResources(this.categorySelectPane, "categorySelectPane");
			this.categorySelectPane.Name = "categorySelectPane";
			// 
			// testSelectPane
			// 
			resources.ApplyResources(this.testSelectPane, "testSelectPane");
			this.testSelectPane.Name = "testSelectPane";
			// 
			// labelSelectCateogory
			// 
			this.labelSelectCateogory.Controls.Add(this.fingerPictureCategory);
			resources.ApplyResources(this.labelSelectCateogory, "labelSelectCateogory");
			this.labelSelectCateogory.Name = "labelSelectCateogory";
			// 
			// fingerPictureCategory
			// 
			resources.ApplyResources(this.fingerPictureCategory, "fingerPictureCategory");
			this.fingerPictureCategory.Name = "fingerPictureCategory";
			this.fingerPictureCategory.TabStop = false;
			// 
			// setupPanel
			// 
			this.setupPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.setupPanel.Controls.Add(this.labelDefineNew);
			this.setupPanel.Controls.Add(this.labelSelectTest);
			this.setupPanel.Controls.Add(this.labelSelectCateogory);
			resources.ApplyResources(this.setupPanel, "setupPanel");
			this.setupPanel.Name = "setupPanel";
			// 
			// labelDefineNew
			// 
			resources.ApplyResources(this.labelDefineNew, "labelDefineNew");
			this.labelDefineNew.Name = "labelDefineNew";
			// 
			// labelSelectTest
			// 
			this.labelSelectTest.Controls.Add(this.fingerPictureTest);
			resources.ApplyResources(this.labelSelectTest, "labelSelectTest");
			this.labelSelectTest.Name = "labelSelectTest";
			// 
			// fingerPictureTest
			// 
			resources.ApplyResources(this.fingerPictureTest, "fingerPictureTest");
			this.fingerPictureTest.Name = "fingerPictureTest";
			this.fingerPictureTest.TabStop = false;
			// 
			// selectPanel
			// 
			this.selectPanel.Controls.Add(this.splitContainer);
			resources.ApplyResources(this.selectPanel, "selectPanel");
			this.selectPanel.Name = "selectPanel";
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.categorySelectPane);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.testSelectPane);
			this.splitContainer.DoubleClick += new System.EventHandler(this.splitContainer_DoubleClick);
			// 
			// splitter
			// 
			resources.ApplyResources(this.splitter, "splitter");
			this.splitter.Name = "splitter";
			this.splitter.TabStop = false;
			this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
			this.splitter.DoubleClick += new System.EventHandler(this.splitter_DoubleClick);
			// 
			// ApplicationTestSetupCoordinatorUI
			// 
			this.Controls.Add(this.setupPanel);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.selectPanel);
			this.Name = "ApplicationTestSetupCoordinatorUI";
			resources.ApplyResources(this, "$this");
			this.labelSelectCateogory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fingerPictureCategory)).EndInit();
			this.setupPanel.ResumeLayout(false);
			this.labelSelectTest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fingerPictureTest)).EndInit();
			this.selectPanel.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies both finger images into new bitmaps with white made transparent, so the resources
		/// must supply an image for each picture box. It then subscribes to the child panes, which
		/// means pane events raised during InitializeComponent are not forwarded.
		/// </summary>
		public ApplicationTestSetupCoordinatorUI()
		{
			
			InitializeComponent();
		
			Bitmap bmp1 = new Bitmap(this.fingerPictureCategory.Image);
			bmp1.MakeTransparent(System.Drawing.Color.White);
			this.fingerPictureCategory.Image = bmp1;

			Bitmap bmp2 = new Bitmap(this.fingerPictureTest.Image);
			bmp2.MakeTransparent(System.Drawing.Color.White);
			this.fingerPictureTest.Image = bmp2;

			this.categorySelectPane.BannerClick += new System.EventHandler(categorySelectPane_BannerClick);

			this.testSelectPane.OpenNewRequested += new EventHandler(testSelectPane_OpenNewRequested);
			this.testSelectPane.OpenRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_OpenRequested);
			this.testSelectPane.DeleteRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_DeleteRequested);
			this.testSelectPane.ImportRequested += new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(this.testSelectPane_ImportRequested);
			this.testSelectPane.ExportRequested += new ApplicationTestFileOpEventHandler(this.testSelectPane_ExportRequested);
			this.testSelectPane.PropertyRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_PropertyRequested);
			this.testSelectPane.PasswordSettingRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_PasswordSettingRequested);
			this.testSelectPane.ReadOnlyRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_ReadOnlyRequested);
			this.testSelectPane.PasswordUnlockRequested += new ApplicationTestOperationEventHandler(this.testSelectPane_PasswordUnlockRequested);
			this.testSelectPane.FindRequested+=new EventHandler(testSelectPane_FindRequested);
			this.testSelectPane.TemporaryUnlockRequest += new EventHandler(this.testSelectPane_TemporaryUnlockRequest);
			this.testSelectPane.LockAgainRequest += new EventHandler(this.testSelectPane_LockAgainRequest);

			// The category pane forwards only its banner click and its edit-menu requests; every
			// other request comes from the test pane.
			this.categorySelectPane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.categorySelectPane_EditMenuChanged);
			this.testSelectPane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.testSelectPane_EditMenuChangeRequest);
			this.testSelectPane.ViewLargeIconsRequest += new EventHandler(this.testSelectPane_ViewLargeIconsRequest);
			this.testSelectPane.ViewSmallIconsRequest += new EventHandler(this.testSelectPane_ViewSmallIconsRequest);
			this.testSelectPane.ExportMenuChangeRequest += new ExportMenuChangeRequestEventHandler(this.testSelectPane_ExportMenuChangeRequest);
			this.testSelectPane.ImportMenuChangeRequest += new ImportMenuChangeRequestEventHandler(this.testSelectPane_ImportMenuChangeRequest);
			this.testSelectPane.NewOpenMenuChangeRequest += new NewOpenMenuChangeRequestEventHandler(this.testSelectPane_NewOpenMenuChangeRequest);
			
		}
		#endregion

		#region IApplicationTestSetupCoordinatorUI メンバ

		/// <summary>
		/// Explicit interface member that maps to the control's own Enabled property, so setting it
		/// to false also disables every child pane and the hosted editor.
		/// </summary>
		bool IApplicationTestSetupCoordinatorUI.Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		#endregion

	}
}
