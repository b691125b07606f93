/*
 * A WinForms pane that shows a library of application test definitions as an icon list, with a
 * search box and a banner button that opens the library context menu. Focus, selection and leave
 * events work out the Edit, Export, Import and File New/Open menu states from the selection count
 * and the user's write access, and raise them through the four private menu-change events. User
 * actions are passed to public delegate fields, which the constructor first sets to empty
 * fallbacks. Most changing actions run inside an AutoUnlockerHandler built from the
 * temporary-unlock and lock-again events, and go ahead only when it reports Unlocked. A single
 * export goes through a save dialog, while two or more go through a folder export form that asks
 * before overwriting files.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using Agilent.B1500.Profile;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// The host drives this pane through the four menu interfaces it implements, and listens to the
	/// menu-change events to update its own menus.
	/// </summary>
	public class ApplicationTestSelectPane : UserControl, IEditMenu,IExportMenu,IImportMenu,IFileNewOpenMenu
	{
	    /// <summary>
	    /// Raised with a state from stateList and this pane whenever focus or selection changes, so
	    /// the host can enable or disable its Edit menu to match.
	    /// </summary>
	    private event EditMenuChangeRequestEventHandler editMenuChangeRequest; 
		
		private event ExportMenuChangeRequestEventHandler exportMenuChangeRequest; 
		private event ImportMenuChangeRequestEventHandler importMenuChangeRequest; 
        private event NewOpenMenuChangeRequestEventHandler newOpenMenuChangeRequest;
        
		/// <summary>
		/// Used only when two or more definitions are exported. It is created in the constructor,
		/// its Triggered event runs exportForm_Triggered, and it is disposed in Dispose because it
		/// is not held in components.
		/// </summary>
		private TestDefinitionFolderExportForm exportForm;

		/// <summary>
		/// Static so every pane shares one manager; it supplies the localized message text used in
		/// fileNameCheck and in the overwrite prompt.
		/// </summary>
		private static readonly ResourceManager resources = new ResourceManager(typeof(ApplicationTestSelectPane));

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// basepanel holds the item list, the search panel and the banner button; the search panel
		/// holds the search box and the panel with the search button.
		/// </summary>
		private Panel basepanel;
		private ContextMenu libraryMenu;
		private MenuItem menuCancel;
		private MenuItem menuSplit1;
		private MenuItem menuDefineNew;
		private MenuItem menuOpen;
		private MenuItem menuDelete;
		private MenuItem menuSplit2;
		private MenuItem menuImport;
		private MenuItem menuExport;
		private SaveFileDialog testDefinitionExportDialog;
		private Button libraryAreaBanner;
		private Panel searchPanel;
		private TextBoxStringField searchBox;
		private Panel panel2;
		private MenuItem menuViewSeparator;
		private MenuItem menuView;
		private MenuItem menuViewLargeIcons;
		private MenuItem menuViewSmallIcons;
		private FolderBrowserDialog testDefinitionsExporFolderDialog;
		private MenuItem menuProperties;
		private MenuItem menuPropertiesSeparator;
		/// <summary>
		/// Its Checked mark is set in libraryMenu_Popup from the first selected item's read-only
		/// flag, and menuReadOnry_Click reads it to decide the new value.
		/// </summary>
		private MenuItem menuReadOnry;
		private MenuItem menuPasswordSetting;
		private MenuItem menuLockSeparator;
		private MenuItem menuPasswordUnlock;
		private Button buttonSearch;
		private OpenFileDialog testDefinitionImportDialog;

		public ApplicationTestSelectPane()
		{
			// InitializeComponent must run first, because every step below uses controls that it
			// creates.
			InitializeComponent();

			// Runs after the controls exist, so Enter and Leave are hooked on every child created
			// above; the pane's own Enter and Leave are wired inside InitializeComponent.
			setFocusCallbacks(this);

			// Each request delegate starts as an empty fallback. Invoking one before the host
			// assigns a real handler then does nothing instead of throwing.
			this.OpenNewRequested = new EventHandler(Fallback);
			this.OpenRequested = new ApplicationTestOperationEventHandler(Fallback);
			this.DeleteRequested = new ApplicationTestOperationEventHandler(Fallback);
			this.ImportRequested = new GuiModels.Applications.FileOp.EventHandler(Fallback);
			this.ExportRequested = new ApplicationTestFileOpEventHandler(Fallback);
			this.PropertyRequested = new ApplicationTestOperationEventHandler(Fallback);
            this.PasswordSettingRequested = new ApplicationTestOperationEventHandler(Fallback);
            this.ReadOnlyRequested = new ApplicationTestOperationEventHandler(Fallback);
            this.PasswordUnlockRequested = new ApplicationTestOperationEventHandler(Fallback);

            this.FindRequested = new EventHandler(Fallback);

			this.onViewLargeIcons = new System.EventHandler(Fallback);
			this.onViewSmallIcons = new System.EventHandler(Fallback);

			this.exportForm = new TestDefinitionFolderExportForm();
			this.exportForm.Triggered += new CancelEventHandler(exportForm_Triggered);

		    // The import and export dialogs start in the user data directory only when it is
		    // available; otherwise they keep the directories set by their resources.
		    if (FileOp.Hints.UserDataDirectory.Available)
		    {
		        this.testDefinitionImportDialog.InitialDirectory = FileOp.Hints.UserDataDirectory.FullPath;
		        this.testDefinitionExportDialog.InitialDirectory = FileOp.Hints.UserDataDirectory.FullPath;
		        this.testDefinitionsExporFolderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
		    }

		    // Seeds the proxy's value from the box's current text before the proxy is attached, so
		    // the first get returns that text.
		    filterKeywords = searchBox.Text;
			this.searchBox.TextChanged += new EventHandler(searchBox_TextChanged);
			this.searchBox.Coordinator.Proxy = new StringProxy(
				new StringProxy.SetValueMethod(SetFilterKeywords),
				new StringProxy.GetValueMethod(GetFilterKeywords),
				null,
				null,
				null
			);
       		
			// Selection changes raise the menu states again even when focus does not move, so the
			// host menus follow mouse and keyboard selection.
			this.itemSelector.SelectionChanged +=new ItemSelectorEventHandler(itemSelector_SelectionChanged);
			
			// The list always starts in large-icon view with the matching View menu item checked.
			this.setViewStyle(true);
		}

		/// <summary>
		/// This accessor and the three below only forward to the private backing events, which the
		/// handlers in this pane invoke directly.
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { editMenuChangeRequest += value; }
			remove { editMenuChangeRequest -= value; }
		}



		public event ExportMenuChangeRequestEventHandler ExportMenuChangeRequest
		{
			add { exportMenuChangeRequest += value; }
			remove { exportMenuChangeRequest -= value; }
		}

		public event ImportMenuChangeRequestEventHandler ImportMenuChangeRequest
		{
			add { importMenuChangeRequest += value; }
			remove { importMenuChangeRequest -= value; }
		}

        public event NewOpenMenuChangeRequestEventHandler NewOpenMenuChangeRequest
        {
            add { newOpenMenuChangeRequest += value; }
            remove { newOpenMenuChangeRequest -= value; }
        }

    
        /// <summary>
        /// Created in InitializeComponent and exposed read-only through the IItemSelectorUI
        /// interface.
        /// </summary>
        IconifiedListViewItemSelector itemSelector;
        public IItemSelectorUI ItemSelector
        {
            get { return this.itemSelector; }
        }

		/// <summary>
		/// Supplies the named menu-state values that are handed to the menu-change events.
		/// </summary>
		private MenuStateList stateList = new MenuStateList();

		/// <summary>
		/// Set to a fallback in the constructor, so menuViewLargeIcons_Click can invoke it with no
		/// subscribers.
		/// </summary>
		EventHandler onViewLargeIcons;
        public event EventHandler ViewLargeIconsRequest
        {
            add { onViewLargeIcons += value; }
            remove { onViewLargeIcons -= value; }
        }

        EventHandler onViewSmallIcons;
        public event EventHandler ViewSmallIconsRequest
        {
            add { onViewSmallIcons += value; }
            remove { onViewSmallIcons -= value; }
        }

        /// <summary>
        /// This and lockAgain are not invoked here; both are passed to AutoUnlockerHandler for each
        /// guarded action.
        /// </summary>
        private event EventHandler temporaryUnlock;
        public event System.EventHandler TemporaryUnlockRequest
        {
            add { temporaryUnlock += value; }
            remove { temporaryUnlock -= value; }
        }

        private event EventHandler lockAgain;
        public event System.EventHandler LockAgainRequest
        {
            add { lockAgain += value; }
            remove { lockAgain -= value; }
        }

		// 라이브러리, 검색리스트의 컨트롤들이 포커스를 가질 경우 연결된 포커스콜백메서드를 호출하기 위해 이벤트를 세팅
		private void setFocusCallbacks(Control parent)
		{
			// Walks the control tree depth-first and hooks every descendant of the pane. Called
			// once from the constructor; a second call would attach each handler twice.
			foreach (Control c in parent.Controls)
			{
				if (c.Controls != null)
					setFocusCallbacks(c);
				c.Enter += new System.EventHandler(gotFocus);
				c.Leave += new System.EventHandler(lostFocus);
			}
		}

		// control에 포커스가 생길경우, 각 control의 특성에 따른 메뉴를 표시하는 함수를 호출
		private void gotFocus(object sender, System.EventArgs e)
		{
			// Single selection is tested before the all-selected case, so a list holding one
			// selected item takes the single-selection menu state. An empty list takes the
			// no-selection state.
			if(sender is IconifiedListViewItemSelector)
			{
				// The count is taken when focus arrives, so the menus match the selection as it
				// already stands.
				int selectedItems = itemSelector.GetSelectedIndices().Length;

				// Import stays available whatever the selection, so it is requested before the
				// count-based branches.
				importMenuChangeRequest(stateList.MenuImportSelectState, this);

				if(selectedItems == 1)//선택된 Item이 한개일경우
				{
                    // Users without write access get the operator version of each edit state.
                    // Export and New/Open states are the same either way.
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestSelectState, this);
                    }
                    
				    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState,this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else if(selectedItems != 0 && selectedItems == itemSelector.Items.Count)//모든 Item이 선택될경우
				{
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorAllSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestAllSelectState, this);
                    }
                    
				    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else if(selectedItems >= 2)//여러개의 item이 선택될경우
				{
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorMultiSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestMultiSelectState, this);
                    }

				    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else//선택된 item이 없을경우
				{
						
					// With nothing selected, export is disabled and New/Open falls back to its
					// no-test state.
					editMenuChangeRequest(stateList.MenuEditTestNotSelectState, this);
					exportMenuChangeRequest(stateList.MenuExportDefiniTestNoSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenNoTestSelecteState,this);
				}
				return;
			}
			// A focused text box changes only the edit state, so Import, Export and New/Open keep
			// their last values.
			if(sender is TextBoxStringField)
			{
				editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, this);
				return;
			}
			// Matches any Button, so both the banner and the search button use the button states.
			if(sender is Button)
			{
				editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
				importMenuChangeRequest(stateList.MenuImportSelectState, this);
				newOpenMenuChangeRequest(stateList.MenuFileNewOpenNoTestSelecteState, this);
				return;
			}
		}

		// control에 포커스가 사라질 경우 전체 편집창은 Export는 비활성화 Import는 활성화
		private void lostFocus(object sender, System.EventArgs e)
		{
				
			// Leaving a child control resets Export, Import and New/Open but not Edit. Edit is
			// reset only when focus leaves the whole pane.
			exportMenuChangeRequest(stateList.MenuExportDefiniTestNoSelectState, this);
			importMenuChangeRequest(stateList.MenuImportInitState, this);
			newOpenMenuChangeRequest(stateList.MenuFileNewOpenInitState, this);
		}

		//라이브러리가 포커스가 생겼는지를 확인해서 편집 메뉴의 상태를 설정
		private void ApplicationTestSelectPane_Enter(object sender, EventArgs e)
		{
			// Wired to the Enter event of the pane, the list, the search box and the banner. It
			// checks which control has focus rather than the sender, and its three checks are
			// independent, not else-if.
			int selectedItems;

			if (itemSelector.GetFocused())
			{
				selectedItems = itemSelector.GetSelectedIndices().Length;

				importMenuChangeRequest(stateList.MenuImportSelectState, this);

				// Uses the same single, all, multi and none ladder as gotFocus, so any change to
				// the menu rules must be made in both places and in itemSelector_SelectionChanged.
				if(selectedItems == 1)
				{
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestSelectState, this);
                    }
					
					exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else if(selectedItems != 0 && selectedItems == itemSelector.Items.Count)
				{
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorAllSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestAllSelectState, this);
                    }
					
					exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else if(selectedItems >= 2)
				{
                    if (!UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest(stateList.MenuEditTestOperatorMultiSelectState, this);
                    }
                    else
                    {
                        editMenuChangeRequest(stateList.MenuEditTestMultiSelectState, this);
                    }

				    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				}
				else
				{
					editMenuChangeRequest(stateList.MenuEditTestNotSelectState, this);
					exportMenuChangeRequest(stateList.MenuExportDefiniTestNoSelectState, this);
					newOpenMenuChangeRequest(stateList.MenuFileNewOpenNoTestSelecteState,this);
				}
			}

			// The banner behaves like a button: edit button state, import enabled and no test for
			// New/Open.
			if (this.libraryAreaBanner.Focused)
			{
				editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
				importMenuChangeRequest(this.stateList.MenuImportSelectState, this);
				newOpenMenuChangeRequest(this.stateList.MenuFileNewOpenNoTestSelecteState, this);
			}

			if (this.searchBox.Focused)
			{
				editMenuChangeRequest(this.stateList.MenuEditTextBoxSelectState, this);
			}
		}

		//라이브러리가 포커스가 날아갔을 경우 편집 메뉴의 상태를 설정
		private void ApplicationTestSelectPane_Leave(object sender, EventArgs e)
		{
			// Leaving the pane resets all four menus to their initial states, so no menu stays
			// enabled for a selection that is no longer active.
			editMenuChangeRequest(stateList.MenuEditInitState, this);
			exportMenuChangeRequest(stateList.MenuExportDefiniTestNoSelectState, this);
			importMenuChangeRequest(stateList.MenuImportInitState, this);
			newOpenMenuChangeRequest(stateList.MenuFileNewOpenInitState, this);
		}

        //라이브러리의 선택이 변경되면 IEditMenu의 메뉴 상태를 설정
		private void itemSelector_SelectionChanged(object sender, ItemSelectorEventArgs e)
		{
			// Unlike the focus handlers, this does not raise an import state, because a selection
			// change does not affect import.
			int selectedItems = itemSelector.GetSelectedIndices().Length;

			if(selectedItems == 1)
			{
                if (!UserAccountControl.WriteAccess)
                {
                    editMenuChangeRequest(stateList.MenuEditTestOperatorSelectState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditTestSelectState, this);
                }
                
			    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
				newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
			}
			else if(selectedItems != 0 && selectedItems == itemSelector.Items.Count)
			{
                if (!UserAccountControl.WriteAccess)
                {
                    editMenuChangeRequest(stateList.MenuEditTestOperatorAllSelectState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditTestAllSelectState, this);
                }
                
			    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
				newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
			}
			else if(selectedItems >= 2)
			{
                if (!UserAccountControl.WriteAccess)
                {
                    editMenuChangeRequest(stateList.MenuEditTestOperatorMultiSelectState, this);
                }
                else
                {
                    editMenuChangeRequest(stateList.MenuEditTestMultiSelectState, this);
                }

			    exportMenuChangeRequest(stateList.MenuExportDefiniTestSelectState, this);
				newOpenMenuChangeRequest(stateList.MenuFileNewOpenTestSelectState,this);
				
			}
			else
			{
					
				editMenuChangeRequest(stateList.MenuEditTestNotSelectState, this);	
				exportMenuChangeRequest(stateList.MenuExportDefiniTestNoSelectState, this);	
				newOpenMenuChangeRequest(stateList.MenuFileNewOpenNoTestSelecteState,this);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The banner look is applied at load time, after the control has been created and laid
			// out.
			BannerTraits traits = new BannerTraits();
			traits.ApplyTo(libraryAreaBanner);
		}

        // 라이브러리 메뉴에서 새 테스트 정의를 클릭했을 경우
		private void menuDefineNew_Click(object sender, System.EventArgs e)
		{
			// Raised through the public delegate; the fallback makes this a no-op until the host
			// assigns a handler.
			this.OpenNewRequested(this, EventArgs.Empty);
		}
	    
        // 선택된 테스트 정의 수 만큼 테스트 정의 열기
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			// Raises one open request per selected item, up to three. For example, with 5 items
			// selected, indices 0, 1 and 2 are raised and the loop breaks after the third.
			var selectedItems = this.itemSelector.GetSelectedIndices();
			if (selectedItems.Length > 0)
			{
				for (int i=0; i<selectedItems.Length; i++)
				{
					this.OpenRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor));
					if (i == 2)
					{
						break;// 최대 3개 까지만 열 수 있음
					}
				}
			}
		}

		// 선택된 테스트 정의 수 만큼 삭제 확인
		private void menuDelete_Click(object sender, EventArgs e)
		{
		    // The unlocker lives only for this using block and is disposed at its end; nothing is
		    // deleted unless it reports Unlocked.
		    using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            int[] selectedItems = this.itemSelector.GetSelectedIndices();

		            // A single item is sent as one descriptor, and several items are sent together
		            // as one list in a single request.
		            if (selectedItems.Length == 1)
		            {
		                this.DeleteRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[0]].Descriptor));

		                // The selection is read again after the request. If the handler left
		                // nothing selected, the edit menu goes back to its initial state.
		                if (this.itemSelector.GetSelectedIndices().Length == 0)
		                {
		                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
		                }
		            }
		            else if (selectedItems.Length >= 2)
		            {
		                IApplicationTestDescriptor descriptor;
		                ArrayList selected = new ArrayList();
		                for (int i = 0; i < selectedItems.Length; i++)
		                {
		                    descriptor = this.itemSelector.Items[selectedItems[i]].Descriptor as IApplicationTestDescriptor;
		                    // If any selected item is not an IApplicationTestDescriptor, the
		                    // method returns before any request is raised, so nothing is deleted.
		                    if (descriptor == null)
		                        return;

		                    selected.Add(descriptor);
		                }

		                this.DeleteRequested(this, new ApplicationTestOperationEventArgs(selected));

		                if (this.itemSelector.GetSelectedIndices().Length == 0)
		                {
		                    this.editMenuChangeRequest(this.stateList.MenuEditInitState, this);
		                }
		            }
		        }
		    }
		}

		//가져오기 버튼 클릭시 xtd 확장자의 테스트 정의 파일을 가져오기 위해서 다이얼로그창 표시
		private void menuImport_Click(object sender, System.EventArgs e)
		{
		    // Only shows the dialog; the import itself happens in
		    // testDefinitionImportDialog_FileOk when the user confirms.
		    using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            this.testDefinitionImportDialog.ShowDialog();
		        }
		    }
		}
	
		//파일명 중 특수문자가 있는지 확인
		private bool fileNameCheck()
		{
			// Gathers every selected name that contains a character from
			// Path.GetInvalidFileNameChars, one name per line. If any exist it shows them in a
			// warning and returns false once the box is closed with OK; it returns true when no
			// name has an invalid character.
			string itemName;
			string strReName = String.Empty;
			char[] strInvalid = Path.GetInvalidFileNameChars();
			int[] selectedItems = this.itemSelector.GetSelectedIndices();

			for (int i = 0; i < selectedItems.Length; i++ )
			{
				itemName = this.itemSelector.Items[selectedItems[i]].Descriptor.Name;
				
				if (itemName.IndexOfAny(strInvalid) >= 0)						
					strReName += itemName + "\n";
			}

			if (strReName.Length > 0 && MessageBox.Show(resources.GetString("InvalidFilename.NlsMessage") + "\n" + strReName, "Test Definition Folder Folder Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
			{
				return false;
			}
			return true;
		}

		//하나의 파일 내보내기시 저장할 파일 이름 기본값 설정
		private void PresetTestDefinitionExportPath()
		{
			// Only the first selected item sets the suggested file name, with invalid characters
			// replaced by underscores.
			int[] selectedItems = this.itemSelector.GetSelectedIndices();
			if (selectedItems.Length > 0)
			{
				int index = selectedItems[0];
				this.testDefinitionExportDialog.FileName = fileNameReplace(this.itemSelector.Items[index].Descriptor.Name);
			}
		}

		//선택된 내보내기의 갯수가 1개 이상일때 와 이하일때 각각 다르게 예외 처리
		private void menuExport_Click(object sender, System.EventArgs e)
		{
		    using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            this.exportTestSetup();
		        }
		    }
		}

        //선택된 갯수에 따라서 다른 다이얼로그창 표시
		private void exportTestSetup()
		{
			// Two or more selected items go to the folder export form; zero or one go to the
			// single-file save dialog.
			if (itemSelector.GetSelectedIndices().Length >= 2)
			{
				// An empty folder path is filled in with the user data directory, so the form
				// never opens blank.
				if ( exportForm.FolderPathUI.ExportPathName == string.Empty)
				{
					exportForm.FolderPathUI.ExportPathName = GuiModels.Applications.FileOp.Hints.UserDataDirectory.FullPath;
				}
				this.exportForm.ShowDialog();
			}
			else
			{		
				// If presetting the name or showing the dialog throws, the dialog is shown again
				// with an empty file name. With nothing selected no name is preset, and the FileOk
				// handler returns early.
				try
				{
					PresetTestDefinitionExportPath();
					this.testDefinitionExportDialog.ShowDialog();
				}
				catch
				{
					this.testDefinitionExportDialog.FileName = string.Empty;
					this.testDefinitionExportDialog.ShowDialog();
				}
				
			}

		}

		//파일명에서 유효하지 않은 문자를 _로 교체		
		private string fileNameReplace(string str)
		{
			// Replaces each invalid file-name character with an underscore. For example, "a/b:c"
			// becomes "a_b_c" because both '/' and ':' are invalid.
			string strReName = str;
			
			char[] strInvalid = Path.GetInvalidFileNameChars();
			
			foreach(char c in strInvalid)
			{
				strReName = strReName.Replace(c, '_');
			}
			return strReName;
		}

        //라이브러리의 배너를 클릭했을 경우 라이브러리 메뉴를 표시
		private void libraryAreaBanner_Click(object sender, System.EventArgs e)
		{
			// The menu is anchored to the banner 5 pixels in from its right edge at the top.
			itemSelector.ResetClickItem();
			this.libraryMenu.Show(libraryAreaBanner, new Point((libraryAreaBanner.Width) - 5,0));
        }
        //Import 파일 선택 다이얼로그창에서 확인을 누르면 불러온 파일을 라이브러리에 저장

		private void testDefinitionImportDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The wait cursor is restored in the finally block even if the import handler throws.
			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// All chosen file names are passed, since the dialog allows multiple selection.
				// The dialog's CancelEventArgs goes along too, so a handler can set Cancel to keep
				// the dialog open.
				ImportRequested(this,
					new GuiModels.Applications.FileOp.EventArgs(this.testDefinitionImportDialog.FileNames, e));
				if(e.Cancel == false)
				{
					// The dialog's directory is kept only when the import was not cancelled.
					FileOp.PreserveCurrentDirectory(this.testDefinitionImportDialog);
				}
			}
			finally
			{
				Cursor.Current = tempCursor;
			}
		}

		//Export 선택 버튼 클릭해서 Export 다이얼로그창에서 폴더 선택 후 선택된 갯수만큼 내보내기, 중복되는것이 있으면 덮어쓰기 확인 창 표시
		private void exportForm_Triggered(object sender, CancelEventArgs e)
		{
			// Builds two parallel lists, descriptors and target paths, that are added in the same
			// step so their indices stay aligned for ExportRequested.
			int[] selectedItems = this.itemSelector.GetSelectedIndices();
			string strExportPath = string.Empty;
			string name = string.Empty;
			ArrayList filePath = new ArrayList();

			IApplicationTestDescriptor descriptor;
			ArrayList descriptors = new ArrayList();
			int i;
			for(i = 0; i < selectedItems.Length; i++)
			{
				descriptor = this.itemSelector.Items[selectedItems[i]].Descriptor as IApplicationTestDescriptor;
				// A selected item that is not an IApplicationTestDescriptor ends the whole export
				// before anything is written.
				if (descriptor == null)
					return;

				name = fileNameReplace(this.itemSelector.Items[selectedItems[i]].Descriptor.Name);

                // The target is the chosen folder plus the sanitized name plus ".xtd". For
                // example, folder C:\Data and name "A/B" give C:\Data\A_B.xtd.
                strExportPath = exportForm.FolderPathUI.ExportPathName + System.IO.Path.DirectorySeparatorChar + name + ".xtd";
				if(File.Exists(strExportPath) == true)
				{
					// Cancel is the default button. An item the user declines is left out of both
					// lists, and the others are still exported.
					if (MessageBox.Show(name + ".xtd " + resources.GetString("OverwritingTestDefinitionMessage.NlsMessage"), "Test Definition Folder Export", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{	
						descriptors.Add(descriptor);
						filePath.Add(strExportPath);				
					}
				}

				else
				{
					descriptors.Add(descriptor);
					filePath.Add(strExportPath);	
				}
			}

			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// If every overwrite was declined, no export request is raised at all.
				if (descriptors.Count > 0)
				{
                    this.ExportRequested(this, new ApplicationTestFileOpEventArgs(descriptors, (string[])filePath.ToArray(typeof(string)), e));
					if(e.Cancel == false)
					{
						FileOp.PreserveCurrentDirectory(this.testDefinitionExportDialog);
					}
				}
			}
			finally
			{
				Cursor.Current = tempCursor;
			}
		}

		//Export 창에서 폴더 선택 후 이름 지정한대로 내보내기 설정
		private void testDefinitionExportDialog_FileOk(object sender, CancelEventArgs e)
		{
			// Only the first selected item is exported, to the exact file name chosen in the
			// dialog.
			int[] selectedItems = this.itemSelector.GetSelectedIndices();
			if (selectedItems.Length < 1)
				return;

			IApplicationTestDescriptor descriptor = this.itemSelector.Items[selectedItems[0]].Descriptor as IApplicationTestDescriptor;
			if (descriptor == null)
				return;

			// The wait cursor is set only after the early returns above, and the finally block
			// always restores it.
			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				this.ExportRequested(this, new ApplicationTestFileOpEventArgs(descriptor, this.testDefinitionExportDialog.FileName, e));
				if(e.Cancel == false)
				{
					FileOp.PreserveCurrentDirectory(this.testDefinitionExportDialog);
				}
			}
			finally
			{
				Cursor.Current = tempCursor;
			}
		}

		//라이브러리가 팝업됬을때 각 메뉴의 활성화 비활성화 처리
		private void libraryMenu_Popup(object sender, System.EventArgs e)
		{
			// Items that need a selection are enabled only when at least one item is selected; New
			// and Import are always enabled here.
			int selectItemsCount = this.itemSelector.GetSelectedIndices().Length;

			this.menuDefineNew.Enabled = true;
			this.menuOpen.Enabled = selectItemsCount > 0;
			this.menuDelete.Enabled = selectItemsCount > 0;
			this.menuImport.Enabled = true;
			this.menuExport.Enabled = selectItemsCount > 0;
			this.menuProperties.Enabled = selectItemsCount > 0;
            
			// Password and read-only actions apply only to exactly one selected item, whose
			// profile supplies the read-only check mark.
			if (selectItemsCount == 1)
			{
                this.menuPasswordSetting.Enabled = true;
                this.menuReadOnry.Enabled = true;
				int[] selectedItems = this.itemSelector.GetSelectedIndices();
                if (selectedItems.Length > 0)
                {
                    this.menuReadOnry.Checked = ((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[0]].Descriptor).Profile.ReadOnly;
                }

			    // Unlock is offered only when the item's profile has a non-empty password.
			    if (((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[0]].Descriptor).Profile.Password == string.Empty)
                {
                    this.menuPasswordUnlock.Enabled = false;
                }
                else
                {
                    this.menuPasswordUnlock.Enabled = true;
                }                
			}
			else 
			{
				this.menuPasswordUnlock.Enabled = false;
				this.menuPasswordSetting.Enabled = false;
				this.menuReadOnry.Enabled = false;
				this.menuReadOnry.Checked = false;

			}

            // This block runs last, so for users without write access it overrides everything
            // above. Only Cancel and the View submenu stay usable.
            if (UserAccountControl.WriteAccess == false)
            {
                this.menuDefineNew.Enabled = false;
                this.menuOpen.Enabled = false;
                this.menuDelete.Enabled = false;
                this.menuImport.Enabled = false;
                this.menuExport.Enabled = false;
                this.menuProperties.Enabled = false;
                this.menuPasswordUnlock.Enabled = false;
                this.menuPasswordSetting.Enabled = false;
                this.menuReadOnry.Enabled = false;
                this.menuReadOnry.Checked = false;
            }

		}

		#region Search Box
		private void searchBox_TextChanged(object sender, EventArgs e)
		{
			// Splits on runs of whitespace and passes every piece to the filter. For example, "
			// foo bar" gives "", "foo" and "bar", because leading whitespace produces an empty
			// first element.
			Regex rxSpace = new Regex(@"\s+");
			this.itemSelector.Filter(rxSpace.Split(this.searchBox.Text));
		}

		/// <summary>
		/// Holds the value the search box proxy sets and gets; the list filter reads searchBox.Text
		/// instead.
		/// </summary>
		private string filterKeywords;
		private void SetFilterKeywords(string text)
		{
			filterKeywords = text;
		}
		private string GetFilterKeywords()
		{
			return filterKeywords;
		}
		#endregion

		/// <summary>
		/// There is one overload per delegate signature, so the constructor can bind a no-op to
		/// each request delegate.
		/// </summary>
		static void Fallback(object sender, EventArgs args) {}
		static void Fallback(object sender, ApplicationTestOperationEventArgs args) {}
		static void Fallback(object sender, GuiModels.Applications.FileOp.EventArgs args) {}
		static void Fallback(object sender, ApplicationTestFileOpEventArgs args) {}

		/// <summary>
		/// Keeps the two View items' check marks mutually exclusive. For example, false checks
		/// small icons and shows the list in Details view.
		/// </summary>
		public void setViewStyle(bool bLarge)
		{
			// 선택된 뷰의 menuitem은 체크되도록...
			this.menuViewLargeIcons.Checked = bLarge;
			this.menuViewSmallIcons.Checked = !bLarge;
			itemSelector.SetViewStyle(bLarge ? View.LargeIcon : View.Details);
		}

		private void menuViewLargeIcons_Click(object sender, System.EventArgs e)
		{
			// Listeners are told first, then the pane applies the style itself.
			onViewLargeIcons(sender, e);
			setViewStyle(true);
		}

		private void menuViewSmallIcons_Click(object sender, System.EventArgs e)
		{
			onViewSmallIcons(sender, e);
			setViewStyle(false);
		}

		private void menuProperties_Click(object sender, System.EventArgs e)
		{
		    using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            #region 컨텍스트 메뉴 속성 클릭
		            // Collects every selected descriptor into one list and raises one property
		            // request for all of them; a non-descriptor item aborts with no request.
		            Cursor tempCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

		            int[] selectedItems = this.itemSelector.GetSelectedIndices();
		            if (selectedItems.Length <= 0)
		                return;

		            IApplicationTestDescriptor descriptor;
		            ArrayList descriptors = new ArrayList();

		            try
		            {
		                for (int i = 0; i < selectedItems.Length; i++)
		                {
		                    descriptor = this.itemSelector.Items[selectedItems[i]].Descriptor as IApplicationTestDescriptor;
		                    if (descriptor == null)
		                        return;

		                    descriptors.Add(descriptor);
		                }

		                this.PropertyRequested(this, new ApplicationTestOperationEventArgs(descriptors));
		            }
		            finally
		            {
		                Cursor.Current = tempCursor;
		            }
		            #endregion
		        }
		    }
		}

	    #region IEditMenu 메서드
		/// <summary>
		/// Cut, Copy and Paste act only on the search box; list items are never cut, copied or
		/// pasted.
		/// </summary>
		public void Cut()
		{
			if(searchBox.Focused == true)
				searchBox.Cut();
		}

		public void Copy()
		{
			if(searchBox.Focused == true)
				searchBox.Copy();
		}

		public void Paste()
		{
			if(searchBox.Focused == true)
				searchBox.Paste();
		}

		public void Rename()
		{
		}

		public void Delete()
		{
            // Deleting through the Edit menu needs both an unlocked state and focus on the list,
            // so the keyboard path cannot delete while another control has focus.
            using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
                if (unlocker.Unlocked && itemSelector.GetFocused())
                {
                    int[] selectedItems = itemSelector.GetSelectedIndices();
                    if (selectedItems.Length == 1)
                    {
                        this.DeleteRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[0]].Descriptor));

                        if (itemSelector.GetSelectedIndices().Length == 0)
                        {
                            editMenuChangeRequest(stateList.MenuEditInitState, this);
						
                            // Only on the single-item path, and only when the selection ends up
                            // empty, is the selector's select form hidden as well.
                            this.itemSelector.HideSelectForm();
                        }
                    }
                    else if (selectedItems.Length >= 2)
                    {
                        IApplicationTestDescriptor descriptor;
                        ArrayList selected = new ArrayList();
                        for (int i = 0; i < selectedItems.Length; i++)
                        {
                            descriptor = this.itemSelector.Items[selectedItems[i]].Descriptor as IApplicationTestDescriptor;
                            if (descriptor == null)
                                return;

                            selected.Add(descriptor);
                        }

                        this.DeleteRequested(this, new ApplicationTestOperationEventArgs(selected));

                        if (itemSelector.GetSelectedIndices().Length == 0)
                        {
                            editMenuChangeRequest(stateList.MenuEditInitState, this);
                        }
                    }
                }
		    }		    
		}

		public void DeleteAll()
		{
		}

		/// <summary>
		/// Works as a keyboard select: on the list it selects the focused items, and on the banner
		/// it opens the same menu a click does.
		/// </summary>
		void IEditMenu.Select()
		{
			if (itemSelector.GetFocused())
			{
				itemSelector.ListViewItems_Select();
			}

			if(this.libraryAreaBanner.Focused)
			{
				this.libraryMenu.Show(libraryAreaBanner, new Point((libraryAreaBanner.Width) - 5,0));
			}
		}

		public void SelectAll()
		{
			// The list and search box checks are independent; only the control that has focus is
			// affected.
			if (itemSelector.GetFocused())
			{
				itemSelector.SelectAll();
			}

			if(searchBox.Focused == true)
				searchBox.SelectAll();
		}

		public void UnSelectAll()
		{
			if(itemSelector.GetFocused())
			{
				itemSelector.UnselectAll();
			}
		}

		public void Extended()
		{
		}

		public void RemarkFlag()
		{
		}
		#endregion

		#region IExportMenu 메서드
    	public void TestSetup()
		{
		}

		/// <summary>
		/// Goes through the same unlocked export path as the context menu's Export item.
		/// </summary>
		public void TestDifinition()
		{
            using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            this.exportTestSetup();
		        }
		    }
		}

		public void TestResult()
		{
		}

		public void CompressedTestResult()
		{
		}

		public void CSV()
		{
		}

		public void XMLSpreadSheet()
		{
		}

		public void MyFormat()
		{
		}

		void IExportMenu.Text()
		{
		}

        public void Folder()
        {
        }

        public void Options()
        {
        }
		#endregion

        #region IImportMenu 메소드
		public void ImportTestSetup()
		{
		}

		public void ImportTestDifinition()
		{
		    using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
		        if (unlocker.Unlocked)
		        {
		            this.testDefinitionImportDialog.ShowDialog();
		        }
		    }

			// Runs after the dialog closes, whether or not the unlock succeeded, and restores the
			// import state when the list or banner still has focus.
			if(itemSelector.GetFocused()||this.libraryAreaBanner.Focused)
			{
				importMenuChangeRequest(this.stateList.MenuImportSelectState, this);
			}
		}

		public void Data()
		{
		}
        #endregion

        #region IFileNewOpenMenu 메소드
        public void NewTestDifinition()
        {
            this.OpenNewRequested(this, EventArgs.Empty);
        }

        public void OpenTestDifinition()
        {
            // Follows the same rule as menuOpen_Click: one open request per selected item, at most
            // three.
            var selectedItems = this.itemSelector.GetSelectedIndices();
            if (selectedItems.Length > 0)
            {
                for (int i=0; i<selectedItems.Length; i++)
                {
                    this.OpenRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor));
                    if (i == 2)
                    {
                        break;// 최대 3개 까지만 열 수 있음
                    }
                }
            }
        }
        #endregion

        public void SetPasswordLockState(bool[] lockState)
        {
            // The array is passed to the selector unchanged.
            this.itemSelector.SetPasswordLockState(lockState);
        }

        /// <summary>
        /// These are public delegate fields, not events. Assigning one replaces the constructor's
        /// fallback, and setting one to null makes the next invoke throw.
        /// </summary>
        public EventHandler OpenNewRequested;
        public ApplicationTestOperationEventHandler OpenRequested;
        public ApplicationTestOperationEventHandler PasswordSettingRequested;
        public ApplicationTestOperationEventHandler ReadOnlyRequested;
        public ApplicationTestOperationEventHandler DeleteRequested;
        public ApplicationTestOperationEventHandler PasswordUnlockRequested;

        public GuiModels.Applications.FileOp.EventHandler ImportRequested;
        public ApplicationTestFileOpEventHandler ExportRequested;
        public ApplicationTestOperationEventHandler PropertyRequested;

        private void menuPasswordSetting_Click(object sender, EventArgs e)
        {
            using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
		    {
                if (unlocker.Unlocked)
                {
                    // Raises one password-setting request per selected item, at most three, the
                    // same cap used for opening.
                    int[] selectedItems = this.itemSelector.GetSelectedIndices();
                    if (selectedItems.Length > 0)
                    {
                        for (int i = 0; i < selectedItems.Length; i++)
                        {
                            this.PasswordSettingRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor));
                            if (i == 2)
                            {
                                break;// 최대 3개 까지만 열 수 있음
                            }
                        }
                    }
                }
            }
		}

        private void menuReadOnry_Click(object sender, EventArgs e)
        {
            using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
            {
                if (unlocker.Unlocked)
                {
                    int[] selectedItems = this.itemSelector.GetSelectedIndices();
                    if (selectedItems.Length > 0)
                    {
                        // Each item's request is raised first, then its read-only flag is set to
                        // the opposite of the menu check mark, so handlers see the old value. For
                        // example, a checked item (read-only) becomes writable.
                        for (int i = 0; i < selectedItems.Length; i++)
                        {
                            this.ReadOnlyRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor));
                            ((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor).Profile.ReadOnly = !this.menuReadOnry.Checked;
                        }
                    }
                }
            }
        }

        private void menuPasswordUnlock_Click(object sender, EventArgs e)
        {
            using (var unlocker = new AutoUnlockerHandler(this.temporaryUnlock, this.lockAgain, this, EventArgs.Empty))
            {
                if (unlocker.Unlocked)
                {
                    int[] selectedItems = this.itemSelector.GetSelectedIndices();
                    if (selectedItems.Length > 0)
                    {
                        for (int i = 0; i < selectedItems.Length; i++)
                        {
                            // Raises one unlock request per selected item, at most three.
                            this.PasswordUnlockRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedItems[i]].Descriptor));
                            if (i == 2)
                            {
                                break;// 최대 3개 까지만 열 수 있음
                            }
                        }
                    }
                }
            }         
        }

        public System.EventHandler FindRequested;

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Invokes the fallback unless the host has assigned a find handler.
            this.FindRequested(this, EventArgs.Empty);
        }

		protected override void Dispose(bool disposing)
		{
			// The designer container and the export form are disposed only on an explicit dispose,
			// never from the finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				this.exportForm.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and nests every control, applies localized text and layout from the resources,
		/// and wires the click, popup and FileOk handlers. Enter on the pane, list, search box and
		/// banner all go to ApplicationTestSelectPane_Enter, and the pane's Leave goes to
		/// ApplicationTestSelectPane_Leave.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationTestSelectPane));
			this.itemSelector = new IconifiedListViewItemSelector();
			this.libraryMenu = new ContextMenu();
			this.menuCancel = new MenuItem();
			this.menuSplit1 = new MenuItem();
			this.menuDefineNew = new MenuItem();
			this.menuOpen = new MenuItem();
			this.menuDelete = new MenuItem();
			this.menuSplit2 = new MenuItem();
			this.menuImport = new MenuItem();
			this.menuExport = new MenuItem();
			this.menuViewSeparator = new MenuItem();
			this.menuView = new MenuItem();
			this.menuViewLargeIcons = new MenuItem();
			this.menuViewSmallIcons = new MenuItem();
			this.menuLockSeparator = new MenuItem();
			this.menuPasswordSetting = new MenuItem();
			this.menuPasswordUnlock = new MenuItem();
			this.menuReadOnry = new MenuItem();
			this.menuPropertiesSeparator = new MenuItem();
			this.menuProperties = new MenuItem();
			this.basepanel = new Panel();
			this.searchPanel = new Panel();
			this.searchBox = new TextBoxStringField();
			this.panel2 = new Panel();
			this.buttonSearch = new Button();
			this.libraryAreaBanner = new Button();
			this.testDefinitionExportDialog = new SaveFileDialog();
			this.testDefinitionsExporFolderDialog = new FolderBrowserDialog();
			this.testDefinitionImportDialog = new OpenFileDialog();
			this.basepanel.SuspendLayout();
			this.searchPanel.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// itemSelector
			// 
			componentResources.ApplyResources(this.itemSelector, "itemSelector");
			this.itemSelector.ContextMenu = this.libraryMenu;
			this.itemSelector.Name = "itemSelector";
			this.itemSelector.RegularExpression = false;
			this.itemSelector.ShowFindForm = true;
			this.itemSelector.Enter += new System.EventHandler(this.ApplicationTestSelectPane_Enter);
			// 
			// libraryMenu
			// 
			this.libraryMenu.MenuItems.AddRange(new MenuItem[] {
				this.menuCancel,
				this.menuSplit1,
				this.menuDefineNew,
				this.menuOpen,
				this.menuDelete,
				this.menuSplit2,
				this.menuImport,
				this.menuExport,
				this.menuViewSeparator,
				this.menuView,
				this.menuLockSeparator,
				this.menuPasswordSetting,
				this.menuPasswordUnlock,
				this.menuReadOnry,
				this.menuPropertiesSeparator,
				this.menuProperties});
			this.libraryMenu.Popup += new System.EventHandler(this.libraryMenu_Popup);
			// 
			// menuCancel
			// 
			this.menuCancel.Index = 0;
			componentResources.ApplyResources(this.menuCancel, "menuCancel");
			// 
			// menuSplit1
			// 
			this.menuSplit1.Index = 1;
			componentResources.ApplyResources(this.menuSplit1, "menuSplit1");
			// 
			// menuDefineNew
			// 
			this.menuDefineNew.Index = 2;
			componentResources.ApplyResources(this.menuDefineNew, "menuDefineNew");
			this.menuDefineNew.Click += new System.EventHandler(this.menuDefineNew_Click);
			// 
			// menuOpen
			// 
			this.menuOpen.Index = 3;
			componentResources.ApplyResources(this.menuOpen, "menuOpen");
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuDelete
			// 
			this.menuDelete.Index = 4;
			componentResources.ApplyResources(this.menuDelete, "menuDelete");
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// menuSplit2
			// 
			this.menuSplit2.Index = 5;
			componentResources.ApplyResources(this.menuSplit2, "menuSplit2");
			// 
			// menuImport
			// 
			this.menuImport.Index = 6;
			componentResources.ApplyResources(this.menuImport, "menuImport");
			this.menuImport.Click += new System.EventHandler(this.menuImport_Click);
			// 
			// menuExport
			// 
			this.menuExport.Index = 7;
			componentResources.ApplyResources(this.menuExport, "menuExport");
			this.menuExport.Click += new System.EventHandler(this.menuExport_Click);
			// 
			// menuViewSeparator
			// 
			this.menuViewSeparator.Index = 8;
			componentResources.ApplyResources(this.menuViewSeparator, "menuViewSeparator");
			// 
			// menuView
			// 
			this.menuView.Index = 9;
			this.menuView.MenuItems.AddRange(new MenuItem[] {
				this.menuViewLargeIcons,
				this.menuViewSmallIcons});
			componentResources.ApplyResources(this.menuView, "menuView");
			// 
			// menuViewLargeIcons
			// 
			this.menuViewLargeIcons.Index = 0;
			componentResources.ApplyResources(this.menuViewLargeIcons, "menuViewLargeIcons");
			this.menuViewLargeIcons.Click += new System.EventHandler(this.menuViewLargeIcons_Click);
			// 
			// menuViewSmallIcons
			// 
			this.menuViewSmallIcons.Index = 1;
			componentResources.ApplyResources(this.menuViewSmallIcons, "menuViewSmallIcons");
			this.menuViewSmallIcons.Click += new System.EventHandler(this.menuViewSmallIcons_Click);
			// 
			// menuLockSeparator
			// 
			this.menuLockSeparator.Index = 10;
			componentResources.ApplyResources(this.menuLockSeparator, "menuLockSeparator");
			// 
			// menuPasswordSetting
			// 
			this.menuPasswordSetting.Index = 11;
			componentResources.ApplyResources(this.menuPasswordSetting, "menuPasswordSetting");
			this.menuPasswordSetting.Click += new System.EventHandler(this.menuPasswordSetting_Click);
			// 
			// menuPasswordUnlock
			// 
			this.menuPasswordUnlock.Index = 12;
			componentResources.ApplyResources(this.menuPasswordUnlock, "menuPasswordUnlock");
			this.menuPasswordUnlock.Click += new System.EventHandler(this.menuPasswordUnlock_Click);
			// 
			// menuReadOnry
			// 
			this.menuReadOnry.Index = 13;
			componentResources.ApplyResources(this.menuReadOnry, "menuReadOnry");
			this.menuReadOnry.Click += new System.EventHandler(this.menuReadOnry_Click);
			// 
			// menuPropertiesSeparator
			// 
			this.menuPropertiesSeparator.Index = 14;
			componentResources.ApplyResources(this.menuPropertiesSeparator, "menuPropertiesSeparator");
			// 
			// menuProperties
			// 
			this.menuProperties.Index = 15;
			componentResources.ApplyResources(this.menuProperties, "menuProperties");
			this.menuProperties.Click += new System.EventHandler(this.menuProperties_Click);
			// 
			// basepanel
			// 
			this.basepanel.BorderStyle = BorderStyle.Fixed3D;
			this.basepanel.Controls.Add(this.itemSelector);
			this.basepanel.Controls.Add(this.searchPanel);
			this.basepanel.Controls.Add(this.libraryAreaBanner);
			componentResources.ApplyResources(this.basepanel, "basepanel");
			this.basepanel.Name = "basepanel";
			// 
			// searchPanel
			// 
			this.searchPanel.Controls.Add(this.searchBox);
			this.searchPanel.Controls.Add(this.panel2);
			componentResources.ApplyResources(this.searchPanel, "searchPanel");
			this.searchPanel.Name = "searchPanel";
			// 
			// searchBox
			// 
			this.searchBox.BorderStyle = BorderStyle.Fixed3D;
			componentResources.ApplyResources(this.searchBox, "searchBox");
			this.searchBox.Name = "searchBox";
			this.searchBox.PasswordChar = '\0';
			this.searchBox.ReadOnly = false;
			this.searchBox.Tag = "IsEditable";
			this.searchBox.Enter += new System.EventHandler(this.ApplicationTestSelectPane_Enter);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonSearch);
			componentResources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// buttonSearch
			// 
			componentResources.ApplyResources(this.buttonSearch, "buttonSearch");
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// libraryAreaBanner
			// 
			componentResources.ApplyResources(this.libraryAreaBanner, "libraryAreaBanner");
			this.libraryAreaBanner.Name = "libraryAreaBanner";
			this.libraryAreaBanner.Click += new System.EventHandler(this.libraryAreaBanner_Click);
			this.libraryAreaBanner.Enter += new System.EventHandler(this.ApplicationTestSelectPane_Enter);
			// 
			// testDefinitionExportDialog
			// 
			this.testDefinitionExportDialog.DefaultExt = "xtd";
			componentResources.ApplyResources(this.testDefinitionExportDialog, "testDefinitionExportDialog");
			this.testDefinitionExportDialog.RestoreDirectory = true;
			this.testDefinitionExportDialog.FileOk += new CancelEventHandler(this.testDefinitionExportDialog_FileOk);
			// 
			// testDefinitionImportDialog
			// 
			this.testDefinitionImportDialog.DefaultExt = "xtd";
			componentResources.ApplyResources(this.testDefinitionImportDialog, "testDefinitionImportDialog");
			this.testDefinitionImportDialog.FilterIndex = 0;
			this.testDefinitionImportDialog.Multiselect = true;
			this.testDefinitionImportDialog.RestoreDirectory = true;
			this.testDefinitionImportDialog.FileOk += new CancelEventHandler(this.testDefinitionImportDialog_FileOk);
			// 
			// ApplicationTestSelectPane
			// 
			this.Controls.Add(this.basepanel);
			this.Name = "ApplicationTestSelectPane";
			componentResources.ApplyResources(this, "$this");
			this.Enter += new System.EventHandler(this.ApplicationTestSelectPane_Enter);
			this.Leave += new System.EventHandler(this.ApplicationTestSelectPane_Leave);
			this.basepanel.ResumeLayout(false);
			this.basepanel.PerformLayout();
			this.searchPanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
