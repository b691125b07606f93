/*
 * Hosts the test parameter editors and routes user actions out of the pane. The constructor
 * rebuilds the inherited context menu. The Extended Setup button, its matching menu item and
 * Extended() all raise ExtParamSetup_Clicked. Entering and leaving the pane drive
 * EditMenuChangeRequest with a menu state from stateList that depends on write access and focus.
 * While focus is inside, the pane also hooks each editor's focus events to show its Description as
 * a tooltip, and hooks the parent form's LocationChanged to move or hide that tooltip. Cut, Copy
 * and Paste are forwarded to whichever control in `controls` holds focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Program;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class TestParamSetupPane : ParamSetupPane, ITestParamSetupUI, IEditMenu
	{
		/// <summary>
		/// InitializeComponent must run before the menu is rebuilt, because it creates
		/// menuItemSetupExtParams, menuItemHideBGImage and menuSplit0. The other items are
		/// inherited members. Clearing first replaces whatever the base placed in baseContextMenu
		/// with exactly this order.
		/// </summary>
		public TestParamSetupPane() : base()
		{
			InitializeComponent();
			this.baseContextMenu.MenuItems.Clear();
			this.baseContextMenu.MenuItems.AddRange(new MenuItem[]{		this.menuCancel,
																		  this.menuSplit0,
																		  this.menuItemSetupExtParams,
																		  this.menuItemHideBGImage,
																		  this.menuSplit1,
																		  this.menuReset,
																		  this.menuSplit2,
																		  this.menuCopy,
																		  this.menuPaste});
		}

        #region ExtParamSetup Event

		/// <summary>
		/// Backing delegate for ExtParamSetup_Clicked. It stays null until someone subscribes, so
		/// every place that raises it checks for null first.
		/// </summary>
		private EventHandler extParamSetup_Clicked;
		/// <summary>
		/// The explicit add/remove writes to the private field, so this class can invoke the
		/// delegate directly from OnExtParamSetupClicked and Extended.
		/// </summary>
		public event EventHandler ExtParamSetup_Clicked
		{
			add { extParamSetup_Clicked  += value; }
			remove { extParamSetup_Clicked  -= value; }
		}
		
		#endregion

        #region Edit Menu Management  

        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. Receivers get a state object from stateList
        /// and this pane as the sender.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Supplies the three states used here: the operator state (no write access), the editable
        /// state (write access) and the init state sent on Leave.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Without write access it sends the operator state whether or not the pane has focus. With
        /// write access it sends the editable state only while focus is inside the pane, and
        /// otherwise sends nothing. Nothing is sent when there are no subscribers.
        /// </summary>
        public void SetEditMenu()
        {
            if (editMenuChangeRequest != null)
            {
                if ((UserAccountControl.WriteAccess == false))
                {
                    editMenuChangeRequest(this.stateList.MenuEditTestPramboxOperatorState, this);
                }
                else
                {
                    if (this.ContainsFocus == true)
                    {
                        editMenuChangeRequest(this.stateList.MenuEditTestPramboxState, this);
                    }
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Forwards the caller's EventArgs unchanged, with this pane as sender.
        /// </summary>
        private void OnExtParamSetupClicked(EventArgs e)
		{
            if (extParamSetup_Clicked != null)
			{
                extParamSetup_Clicked(this, e);
			}
		}
		
		/// <summary>
		/// Shared by the caption button and the Set up Extended Parameters menu item; both Click
		/// events are wired to it in InitializeComponent.
		/// </summary>
		private void extendedParamButton_Click(object sender, EventArgs e)
		{
			this.OnExtParamSetupClicked(e);
		}

        /// <summary>
        /// Centres each PictureBox in basepanel's client area. The exact-type test skips subclasses
        /// of PictureBox. Example: client width 600 and picture width 400 give Left = (600 - 400) /
        /// 2 = 100. When the picture is at least as wide as the client, Left follows
        /// AutoScrollPosition.X instead. For equal sizes both tests pass and the second assignment
        /// wins. The vertical axis works the same way.
        /// </summary>
        private void basepanel_Resize(object sender, System.EventArgs e)
        {
            foreach (Control item in this.basepanel.Controls)
            {
                if (item.GetType() == typeof(PictureBox))
                {
                    if (item.Width <= this.basepanel.ClientSize.Width)
                    {
                        item.Left = (this.basepanel.ClientSize.Width - item.Width) / 2;
                    }

                    if (item.Height <= this.basepanel.ClientSize.Height)
                    {
                        item.Top = (this.basepanel.ClientSize.Height - item.Height) / 2;
                    }

                    if (item.Width >= this.basepanel.ClientSize.Width)
                    {
                        item.Left = this.basepanel.AutoScrollPosition.X;
                    }

                    if (item.Height >= this.basepanel.ClientSize.Height)
                    {
                        item.Top = this.basepanel.AutoScrollPosition.Y;
                    }
                }
            }
        }

		/// <summary>
		/// Sends the same edit-menu state as SetEditMenu, but with no ContainsFocus test, because
		/// Enter means focus is arriving. Each Enter adds one more handler to the parent form and
		/// to every editor. Enter and Leave must therefore alternate, or handlers pile up and each
		/// tooltip is shown more than once.
		/// </summary>
		private void TestParamSetupPane_Enter(object sender, System.EventArgs e)
		{
            if (editMenuChangeRequest != null)
            {
                if ((UserAccountControl.WriteAccess == false))
                {
                    editMenuChangeRequest(this.stateList.MenuEditTestPramboxOperatorState, this);
                }
                else
                {
                    editMenuChangeRequest(this.stateList.MenuEditTestPramboxState, this);
		        }
            }
            if (this.ParentForm != null)
            {
                this.ParentForm.LocationChanged += new EventHandler(ParentForm_LocationChanged);
            }

			// Walks the inherited `controls` list. Only the six editor types below get
			// GotFocus/LostFocus handlers; other controls are left alone.
			int count = this.controls.Count;
			
			for (int i = 0; i < count; i++)
			{
				System.Windows.Forms.Control control = this.controls[i];

				if (control is NumericSetupParamEditor)
				{
					NumericSetupParamEditor editor = control as NumericSetupParamEditor;
					editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is ResourceSetupParamEditor)
				{
					ResourceSetupParamEditor editor = control as ResourceSetupParamEditor;
					editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is StringSetupParamEditor)
				{
					StringSetupParamEditor editor = control as StringSetupParamEditor;
					editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is TerminalSetupParamEditor)
				{
					TerminalSetupParamEditor editor = control as TerminalSetupParamEditor;
					editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is VectorSetupParamEditor)
				{
					VectorSetupParamEditor editor = control as VectorSetupParamEditor;
					editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
				}
                if (control is ALWaveformSetupParamEditor)
                {
                    ALWaveformSetupParamEditor editor = control as ALWaveformSetupParamEditor;
                    editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
                    editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
                }
			}
		}

		/// <summary>
		/// Always sends the init state, whatever the access level. Removing with a new delegate
		/// instance works because delegates compare equal by target and method, so this undoes
		/// exactly one subscription made in Enter.
		/// </summary>
		private void TestParamSetupPane_Leave(object sender, System.EventArgs e)
		{
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }

            if (this.ParentForm != null)
            {
                this.ParentForm.LocationChanged -= new EventHandler(ParentForm_LocationChanged);
            }

			int count = this.controls.Count;
			
			for (int i = 0; i < count; i++)
			{
				System.Windows.Forms.Control control = this.controls[i];

				if (control is NumericSetupParamEditor)
				{
					NumericSetupParamEditor editor = control as NumericSetupParamEditor;
					// The tooltip is hidden before the handlers are detached, because after that
					// editor_LostFocus can no longer hide it.
					if (control.ContainsFocus)
					{
						toolTip1.Hide(editor);
					}
					editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is ResourceSetupParamEditor)
				{
					ResourceSetupParamEditor editor = control as ResourceSetupParamEditor;
					if (control.ContainsFocus)
					{
						toolTip1.Hide(editor);
					}
					editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is StringSetupParamEditor)
				{
					StringSetupParamEditor editor = control as StringSetupParamEditor;
					if (control.ContainsFocus)
					{
						toolTip1.Hide(editor);
					}
					editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is TerminalSetupParamEditor)
				{
					TerminalSetupParamEditor editor = control as TerminalSetupParamEditor;
					if (control.ContainsFocus)
					{
						toolTip1.Hide(editor);
					}
					editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
				}
				if (control is VectorSetupParamEditor)
				{
					VectorSetupParamEditor editor = control as VectorSetupParamEditor;
					if (control.ContainsFocus)
					{
						toolTip1.Hide(editor);
					}
					editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
					editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
				}
                if (control is ALWaveformSetupParamEditor)
                {
                    ALWaveformSetupParamEditor editor = control as ALWaveformSetupParamEditor;
                    if (control.ContainsFocus)
                    {
                        toolTip1.Hide(editor);
                    }
                    editor.GotFocus -= new SetupParamEditorEventHandler(editor_GotFocus);
                    editor.LostFocus -= new SetupParamEditorEventHandler(editor_LostFocus);
                }
			}
		}
		
		#region IEditMenu メンバ

		/// <summary>
		/// ContainsFocus is also true when a child of the control has focus, so the editor wrapping
		/// the focused text box is the one picked. The direct cast requires every control in
		/// `controls` that can hold focus to implement IEditMenu.
		/// </summary>
		public void Cut()
		{
			// IEditMenu を実装するコントロールでフォーカスを持っているコントロール
			// を特定し、Cutを実行します。
			int count = this.controls.Count;
			
			for (int i = 0; i < count; i += 1)
			{
				if (this.controls[i].ContainsFocus)
				{
					IEditMenu ctrl = (IEditMenu)this.controls[i];
					ctrl.Cut();
				}
			}
		}
	
		/// <summary>
		/// Same lookup as Cut, forwarding Copy to the control that holds focus.
		/// </summary>
		public void Copy()
		{
			// IEditMenu を実装するコントロールでフォーカスを持っているコントロール
			// を特定し、Copyを実行します。
			int count = controls.Count;
			
			for (int i = 0; i < count; i += 1)
			{
				if (this.controls[i].ContainsFocus)
				{
					IEditMenu ctrl = (IEditMenu)this.controls[i];
					ctrl.Copy();
				}
			}
		}
	
		/// <summary>
		/// Same lookup as Cut, forwarding Paste to the control that holds focus.
		/// </summary>
		public void Paste()
		{
			// IEditMenu を実装するコントロールでフォーカスを持っているコントロール
			// を特定し、Pasteを実行します。
			int count = controls.Count;
			
			for (int i = 0; i < count; i += 1)
			{
				if (this.controls[i].ContainsFocus)
				{
					IEditMenu ctrl = (IEditMenu)this.controls[i];
					ctrl.Paste();
				}
			}
		}

		/// <summary>
		/// Part of IEditMenu, but does nothing for this pane; the same holds for Delete, DeleteAll,
		/// SelectAll and UnSelectAll below.
		/// </summary>
		public void Rename()
		{
		}

		public void Delete()
		{
		}

		public void DeleteAll()
		{
		}

        public void SelectAll()
        {
        }

        public void UnSelectAll()
        {
        }

		#endregion

        #region ITestParamSetupUI Members
        /// <summary>
        /// Raises ExtParamSetup_Clicked with fresh EventArgs, so callers of ITestParamSetupUI get
        /// the same effect as clicking the Extended Setup button.
        /// </summary>
        public void Extended()
        {
            EventArgs e = new EventArgs();
            if (extParamSetup_Clicked != null)
            {
                extParamSetup_Clicked(this, e);
            }
        }

        /// <summary>
        /// Required by ITestParamSetupUI; returns without doing anything.
        /// </summary>
        public void RemarkFlag()
        {
        }

        #endregion
        #region Controls focus
        //this is the handler for the LostFocus event of the editor control
        private void editor_LostFocus(object sender, SetupParamEditorEventArgs e)
        {
            // Turning AutoScrollControlIntoView back on re-arms the one-shot check in
            // basepanel_Scroll. e.Target must be a Control for the cast to succeed.
            this.basepanel.AutoScrollControlIntoView = true;
            toolTip1.Hide((Control)e.Target);
        }

        //this is the handler for the GotFocus event of the editor control
        private void editor_GotFocus(object sender, SetupParamEditorEventArgs e)
        {
            // Re-arms the scroll check as LostFocus does. A blank or whitespace-only Description
            // shows no tooltip. The tip is placed at x 0 and y equal to the editor's height, so it
            // sits just below the editor, and it stays for 5000 ms, overriding the component's
            // AutoPopDelay.
            this.basepanel.AutoScrollControlIntoView = true;
            string strText = e.Target.Description;
            if (strText.Trim().Length > 0)
            {
                toolTip1.Show(e.Target.Description, (Control)e.Target, 0, ((Control)e.Target).Height, 5000);
            }
        }

        /// <summary>
        /// Runs when the parent form moves, because a tooltip already shown would otherwise stay at
        /// its old screen spot. The inherited toolTipLabel's Visible flag decides the outcome: when
        /// visible, the focused editor's tip is hidden and shown again at the new position; when
        /// not visible, it is only hidden. Unlike editor_GotFocus, the re-show here does not skip
        /// blank descriptions.
        /// </summary>
        private void ParentForm_LocationChanged(object sender, EventArgs e)
        {
            if (this.toolTipLabel.Visible)
            {
                for (int i = 0; i < this.controls.Count; i++)
                {
                    Control ctrl = this.controls[i];
                    if (ctrl.ContainsFocus)
                    {
                        if (ctrl is NumericSetupParamEditor)
                        {
                            NumericSetupParamEditor editor = ctrl as NumericSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                        if (ctrl is ResourceSetupParamEditor)
                        {
                            ResourceSetupParamEditor editor = ctrl as ResourceSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                        if (ctrl is StringSetupParamEditor)
                        {
                            StringSetupParamEditor editor = ctrl as StringSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                        if (ctrl is TerminalSetupParamEditor)
                        {
                            TerminalSetupParamEditor editor = ctrl as TerminalSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                        if (ctrl is VectorSetupParamEditor)
                        {
                            VectorSetupParamEditor editor = ctrl as VectorSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                        if (ctrl is ALWaveformSetupParamEditor)
                        {
                            ALWaveformSetupParamEditor editor = ctrl as ALWaveformSetupParamEditor;
                            toolTip1.Hide(editor);
                            toolTip1.Show(editor.Description, editor, 0, editor.Height, 5000);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.controls.Count; i++)
                {
                    Control ctrl = this.controls[i];
                    if (ctrl.ContainsFocus)
                    {
                        if (ctrl is NumericSetupParamEditor)
                        {
                            NumericSetupParamEditor editor = ctrl as NumericSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is ResourceSetupParamEditor)
                        {
                            ResourceSetupParamEditor editor = ctrl as ResourceSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is StringSetupParamEditor)
                        {
                            StringSetupParamEditor editor = ctrl as StringSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is TerminalSetupParamEditor)
                        {
                            TerminalSetupParamEditor editor = ctrl as TerminalSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is VectorSetupParamEditor)
                        {
                            VectorSetupParamEditor editor = ctrl as VectorSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is ALWaveformSetupParamEditor)
                        {
                            ALWaveformSetupParamEditor editor = ctrl as ALWaveformSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AutoScrollControlIntoView works as a one-shot flag. The first scroll after a focus
        /// change clears it and hides the focused editor's tooltip, so the tip does not float away
        /// from the scrolled control. Later scrolls do nothing until editor_GotFocus or
        /// editor_LostFocus sets it again.
        /// </summary>
        private void basepanel_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (this.basepanel.AutoScrollControlIntoView)
            {
                this.basepanel.AutoScrollControlIntoView = false;
                for (int i = 0; i < this.controls.Count; i++)
                {
                    Control ctrl = this.controls[i];
                    if (ctrl.ContainsFocus)
                    {
                        if (ctrl is NumericSetupParamEditor)
                        {
                            NumericSetupParamEditor editor = ctrl as NumericSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is ResourceSetupParamEditor)
                        {
                            ResourceSetupParamEditor editor = ctrl as ResourceSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is StringSetupParamEditor)
                        {
                            StringSetupParamEditor editor = ctrl as StringSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is TerminalSetupParamEditor)
                        {
                            TerminalSetupParamEditor editor = ctrl as TerminalSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is VectorSetupParamEditor)
                        {
                            VectorSetupParamEditor editor = ctrl as VectorSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                        if (ctrl is ALWaveformSetupParamEditor)
                        {
                            ALWaveformSetupParamEditor editor = ctrl as ALWaveformSetupParamEditor;
                            toolTip1.Hide(editor);
                        }
                    }
                }
            }

        }
        #endregion
        
		#region  Windows Form Designer generated code 

		/// <summary>
		/// Container that owns toolTip1, because the tooltip is built with this.components;
		/// disposing the container disposes the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem menuItemSetupExtParams;
		private System.Windows.Forms.MenuItem menuItemHideBGImage;
		private System.Windows.Forms.ContextMenu testParamsContextMenu;
		private System.Windows.Forms.MenuItem menuSplit0;
		private System.Windows.Forms.Button extendedParamButton;
		/// <summary>
		/// Shows an editor's Description while that editor has focus. Its AutoPopDelay of 1000
		/// applies only to hover tips, since every explicit Show call here passes 5000 ms.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Disposes the designer container, and with it toolTip1, only on explicit disposal;
		/// base.Dispose always runs afterward.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer setup. label_Caption, basepanel and toolTipLabel are inherited and are only
		/// adjusted here. It also wires the Scroll, Resize, Enter, Leave and both Click handlers
		/// that the rest of the class depends on. The button's image is loaded from the class's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestParamSetupPane));
            this.testParamsContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemSetupExtParams = new System.Windows.Forms.MenuItem();
            this.menuItemHideBGImage = new System.Windows.Forms.MenuItem();
            this.menuSplit0 = new System.Windows.Forms.MenuItem();
            this.extendedParamButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_Caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipLabel
            // 
            this.toolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.toolTipLabel.Location = new System.Drawing.Point(0, 306);
            this.toolTipLabel.Size = new System.Drawing.Size(0, 0);
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.label_Caption.Controls.Add(this.extendedParamButton);
            this.label_Caption.Size = new System.Drawing.Size(677, 22);
            this.label_Caption.Text = "Test Parameters";
            // 
            // basepanel
            // 
            this.basepanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.basepanel.Size = new System.Drawing.Size(677, 328);
            this.basepanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.basepanel_Scroll);
            this.basepanel.Resize += new System.EventHandler(this.basepanel_Resize);
            // 
            // menuItemSetupExtParams
            // 
            this.menuItemSetupExtParams.Index = -1;
            this.menuItemSetupExtParams.Text = "Set up E&xtended Parameters...";
            this.menuItemSetupExtParams.Click += new System.EventHandler(this.extendedParamButton_Click);
            // 
            // menuItemHideBGImage
            // 
            this.menuItemHideBGImage.Enabled = false;
            this.menuItemHideBGImage.Index = -1;
            this.menuItemHideBGImage.Text = "&Hide Background Image";
            // 
            // menuSplit0
            // 
            this.menuSplit0.Index = -1;
            this.menuSplit0.Text = "-";
            // 
            // extendedParamButton
            // 
            this.extendedParamButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedParamButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedParamButton.Image = ((System.Drawing.Image)(resources.GetObject("extendedParamButton.Image")));
            this.extendedParamButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.extendedParamButton.Location = new System.Drawing.Point(523, 1);
            this.extendedParamButton.Name = "extendedParamButton";
            this.extendedParamButton.Size = new System.Drawing.Size(151, 20);
            this.extendedParamButton.TabIndex = 0;
            this.extendedParamButton.Text = "Extended Setup...";
            this.extendedParamButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.extendedParamButton.Click += new System.EventHandler(this.extendedParamButton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 500;
            // 
            // TestParamSetupPane
            // 
            this.Name = "TestParamSetupPane";
            this.Size = new System.Drawing.Size(677, 352);
            this.Enter += new System.EventHandler(this.TestParamSetupPane_Enter);
            this.Leave += new System.EventHandler(this.TestParamSetupPane_Leave);
            this.label_Caption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region IEditMenu Members

        /// <summary>
        /// Explicit interface member. Inside it, this.Select() binds to the control's own Select
        /// rather than back to IEditMenu.Select, so the call does not recurse.
        /// </summary>
        void IEditMenu.Select()
        {
            this.Select();
        }

        #endregion

    }
}
