/*
 * Displays a test's name and an information button on the left and an editable setup-name field on
 * the right. As focus moves among these, it tells its host which edit-menu state applies. The
 * constructor hooks Enter and Leave on every nested child, so gotFocus picks a state from the
 * child's type and the profile's write access, and any child leaving requests the initial state.
 * The control's own Enter handler and SetEditMenu make the same choice by asking which child holds
 * focus. Clicking the information button and calling IEditMenu.Select both raise
 * InformationButtonClicked, while the field's coordinator carries the proxy, itemizer and
 * messenger supplied from outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.DataModels ;
using Agilent.B1500.GuiModels ;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class TestSetupTitleUI : UserControl, ITestSetupTitleUI, IItemizing, IMessaging, IEditMenu
	{

		#region Private Members

		private Container components = null ;
		/// <summary>
		/// Raised with a menu state and a target object. Every raise site checks it for null first,
		/// since nothing subscribes to it by default.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private System.Windows.Forms.Label label_TestName;
        private System.Windows.Forms.Label label_SetupTitle;
        private Button button_Description;
		/// <summary>
		/// Backs InformationButtonClicked. The constructor adds Fallback to it, so invoking it
		/// needs no null check.
		/// </summary>
		private EventHandler infoButtonClicked;
        private Panel titlePanel;
        private Panel namePanel;
        private TextBoxStringField textBox_SetupTitle;
		private MenuStateList stateList = new MenuStateList();

		#endregion
		///
		/// |<H3>Event Management</H3>
		///
		public event EventHandler InformationButtonClicked
		{ 
			add {
				infoButtonClicked += value;
			}
			remove {
				infoButtonClicked -= value;
			}
		}

		#region Property Definitions

		/// |<H3>Public Properties</H3>
        public string TestName
        {
            get
            {
                return label_TestName.Text;
            }
            set
            {
                label_TestName.Text = value;
            }
        }

        public DescriptorSet Category
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public Image Icon
        {
            get
            {
                return button_Description.Image;
            }
            set
            {
            }
        }

        public string SetupTitle
        {
            get
            {
                return textBox_SetupTitle.Text;
            }
            set
            {
                textBox_SetupTitle.Text = value;
            }
        }

		public IStringProxy SetupTitleProxy
		{
			get {
                return this.textBox_SetupTitle.Coordinator.Proxy;
			}
			set {
                // A null proxy is replaced with a fresh StringProxy, so this setter never leaves
                // the coordinator without one.
                this.textBox_SetupTitle.Coordinator.Proxy =
                    value != null ? value : new StringProxy();
			}
		}

		public IStringTextFieldCoordinator SetupTitleCoordinator
		{
			get
			{
				return this.textBox_SetupTitle.Coordinator;
			}
		}

		#endregion

		public void SetItemizer(IItemizer argItemizer)
		{
			this.textBox_SetupTitle.Coordinator.Itemizer = argItemizer;
		}

		public void SetMessenger(IMessenger argMessenger)
		{
			this.textBox_SetupTitle.Coordinator.Messenger = argMessenger;
		}

		#region Constructor, Initialization

		/// |<H3>Construction</H3>
		public TestSetupTitleUI()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because it walks the child controls that call
			// creates. Controls added later get no focus handlers.
			setFocusCallbacks(this);

			infoButtonClicked += Fallback;

			// Resets the test name, title text and proxy, which overwrites the designer's
			// placeholder test name.
			Cleanup();

			button_Description.Click += new EventHandler (button_Description_Click);
			// The designer image is copied into a new Bitmap with its white pixels made
			// transparent, so the button shows the icon without a white background.
			Bitmap bmp = new Bitmap (button_Description.Image);
			bmp.MakeTransparent (Color.White);
			button_Description.Image = bmp;
			
		} /* constructor () */ 

		#endregion Constructor, Initialization

		#region General

		public void Cleanup ()
		{
			this.TestName = "";
			this.SetupTitle = "" ;
			// Assigning a new proxy drops any proxy set earlier, so callers must set
			// SetupTitleProxy again after Cleanup.
			this.SetupTitleProxy = new StringProxy() ;
		} /* method Cleanup () */ 

		#endregion

		#region IItemized Members

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add 
			{
				editMenuChangeRequest += value ;
			}
			remove 
			{
				editMenuChangeRequest -= value ;
			}
		}

		public void SetEditMenu ()
		{
			// Nothing is raised when no host listens or when focus is outside this control.
			if ( editMenuChangeRequest != null )
			{
				if (this.ContainsFocus)
				{
                    // Without write access, any focused child other than the button, the
                    // setup-name field included, gets the operator state.
                    if (!B1500.Profile.UserAccountControl.WriteAccess)
                    {
                        if (button_Description.Focused)
                        {
						    editMenuChangeRequest(stateList.MenuEditButtonSelectState,this) ;
                        }
                        else
                        {
						    editMenuChangeRequest(stateList.MenuEditVariousBoxSelectOperatorState,this) ;
                        }
                    }
                    else
                    {
                        // With write access the two checks are independent, and a focus on neither
                        // child raises nothing.
                        if (this.textBox_SetupTitle.Focused)
                        {
						    editMenuChangeRequest(stateList.MenuEditTextBoxSelectState,this.textBox_SetupTitle) ;
                        }
                        if (this.button_Description.Focused)
                        {
						    editMenuChangeRequest(stateList.MenuEditButtonSelectState,this) ;
					    }		
                    }
                } 
			}
		} /* method SetEditMenu () */

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

            // The split keeps the designer's ratio: the title panel takes 283/677 of the width and
            // the name panel starts where it ends. At 1000 pixels, 1000*283/677 truncates to 418,
            // so the name panel spans 582; at the designer width of 677 the split is 283 and 394.
            this.namePanel.Left = this.titlePanel.Width = this.Width * 283 / 677;
            this.namePanel.Width = this.Width - this.titlePanel.Width;
		} /* method onResize () */

		#endregion IItemized Members

		private void button_Description_Click(object sender, System.EventArgs e)
		{
			infoButtonClicked ( this, e ) ;
		} /* method button_Description_Click () */ 

		private static void Fallback(object sender, EventArgs args)
		{
		} /* method Fallback() */ 

		private void setFocusCallbacks ( Control parent )
		{
			// Recursion covers children at every depth. Panels get the handlers too, so leaving
			// the nested field raises Leave on both the field and its panel.
			foreach (Control control in parent.Controls) 
			{
				if (control.Controls != null) 
				{
					setFocusCallbacks(control);
				}
				control.Enter += new EventHandler(this.gotFocus);
				control.Leave += new EventHandler(this.lostFocus);
			}
		} /* method setFocusCallbacks () */ 

		private void gotFocus ( object sender, System.EventArgs e )
		{
			// The setup-name field gets the operator state without write access and the text-box
			// state with it, and both target the field itself.
			if (sender is Agilent.B1500.GuiModels.TextBoxStringField )
			{
				if ( editMenuChangeRequest != null )
				{
                    if (!B1500.Profile.UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest ( stateList.MenuEditVariousBoxSelectOperatorState, textBox_SetupTitle ) ;
                    }
                    else
                    {
						editMenuChangeRequest(stateList.MenuEditTextBoxSelectState,textBox_SetupTitle) ;
				    }					
                    
                }
			}
			else if (sender is Button)
			{
				if ( editMenuChangeRequest != null )
				{
					// A focused button passes this control as the target instead of the button.
					editMenuChangeRequest ( stateList.MenuEditButtonSelectState, this ) ;
				}
			}
		} /* method gotFocus () */ 

		private void lostFocus ( object sender, System.EventArgs e )
		{
			if ( editMenuChangeRequest != null )
			{
				// Every child leaving resets the menu to its initial state, and the target is the
				// field whichever child left.
				editMenuChangeRequest ( stateList.MenuEditInitState, textBox_SetupTitle ) ;
			}
		} /* method lostFocus () */ 

		private void TestSetupTitleUI_Enter(object sender, System.EventArgs e)
		{
			// The control's own Enter fires when focus arrives from outside. It then repeats the
			// choice gotFocus makes, based on which child now holds focus.
			if (textBox_SetupTitle.Focused)
			{
				if ( editMenuChangeRequest != null )
				{
                    if (!B1500.Profile.UserAccountControl.WriteAccess)
                    {
                        editMenuChangeRequest ( stateList.MenuEditVariousBoxSelectOperatorState, textBox_SetupTitle ) ;
                    }
                    else
                    {
						editMenuChangeRequest(stateList.MenuEditTextBoxSelectState,textBox_SetupTitle) ;
				    }					
                    
                }
			}
            if (button_Description.Focused)
			{
				if ( editMenuChangeRequest != null )
				{
					editMenuChangeRequest ( stateList.MenuEditButtonSelectState, this ) ;
				}
			}
		} /* method TestSetupTitleUI_Enter () */ 

		private void TestSetupTitleUI_Leave(object sender, System.EventArgs e)
		{
			if ( editMenuChangeRequest != null )
			{
				editMenuChangeRequest ( stateList.MenuEditInitState, textBox_SetupTitle ) ;
			}
		} /* method TestSetupTitleUI_Leave () */ 

		#region IEditMenu メンバ

        public void Cut()
        {
        }

        public void Copy()
        {
        }

        public void Paste()
        {
        }

        public void Rename()
        {
        }

        public void Delete()
        {
        }

        public void DeleteAll()
        {
        }

        void IEditMenu.Select()
        {
            EventArgs ev = new EventArgs();
            // Behaves like clicking the information button. The delegate always holds Fallback, so
            // the call never runs on null.
            infoButtonClicked(this, ev);
        }

		public void SelectAll()
		{
		}

		public void UnSelectAll()
		{
		}

		public void Extended()
		{
		} /* method Extended () */ 

		public void RemarkFlag()
		{
		} /* method RemarkFlag () */ 

        #endregion

		/// |<H3>Clean Up</H3>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			
		} /* method Dispose () */

		#region Component Designer generated code

		///	<summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSetupTitleUI));
            this.label_TestName = new System.Windows.Forms.Label();
            this.label_SetupTitle = new System.Windows.Forms.Label();
            this.textBox_SetupTitle = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.button_Description = new System.Windows.Forms.Button();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.namePanel = new System.Windows.Forms.Panel();
            this.titlePanel.SuspendLayout();
            this.namePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_TestName
            // 
            this.label_TestName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TestName.BackColor = System.Drawing.SystemColors.Control;
            this.label_TestName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_TestName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_TestName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_TestName.Location = new System.Drawing.Point(3, 0);
            this.label_TestName.Name = "label_TestName";
            this.label_TestName.Size = new System.Drawing.Size(253, 24);
            this.label_TestName.TabIndex = 1;
            this.label_TestName.Text = "(TestName)";
            this.label_TestName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SetupTitle
            // 
            this.label_SetupTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_SetupTitle.Location = new System.Drawing.Point(0, 0);
            this.label_SetupTitle.Name = "label_SetupTitle";
            this.label_SetupTitle.Size = new System.Drawing.Size(105, 24);
            this.label_SetupTitle.TabIndex = 2;
            this.label_SetupTitle.Text = "Setup Name :";
            this.label_SetupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_SetupTitle
            // 
            this.textBox_SetupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SetupTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_SetupTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SetupTitle.Location = new System.Drawing.Point(111, 0);
            this.textBox_SetupTitle.Name = "textBox_SetupTitle";
            this.textBox_SetupTitle.ReadOnly = false;
            this.textBox_SetupTitle.Size = new System.Drawing.Size(283, 24);
            this.textBox_SetupTitle.TabIndex = 1;
            // 
            // button_Description
            // 
            this.button_Description.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Description.Image = ((System.Drawing.Image)(resources.GetObject("button_Description.Image")));
            this.button_Description.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Description.Location = new System.Drawing.Point(253, 0);
            this.button_Description.Name = "button_Description";
            this.button_Description.Size = new System.Drawing.Size(24, 24);
            this.button_Description.TabIndex = 2;
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.button_Description);
            this.titlePanel.Controls.Add(this.label_TestName);
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(277, 24);
            this.titlePanel.TabIndex = 0;
            // 
            // namePanel
            // 
            this.namePanel.Controls.Add(this.label_SetupTitle);
            this.namePanel.Controls.Add(this.textBox_SetupTitle);
            this.namePanel.Location = new System.Drawing.Point(283, 0);
            this.namePanel.Name = "namePanel";
            this.namePanel.Size = new System.Drawing.Size(394, 24);
            this.namePanel.TabIndex = 1;
            // 
            // TestSetupTitleUI
            // 
            this.Controls.Add(this.namePanel);
            this.Controls.Add(this.titlePanel);
            this.Name = "TestSetupTitleUI";
            this.Size = new System.Drawing.Size(677, 24);
            this.Enter += new System.EventHandler(this.TestSetupTitleUI_Enter);
            this.Leave += new System.EventHandler(this.TestSetupTitleUI_Leave);
            this.titlePanel.ResumeLayout(false);
            this.namePanel.ResumeLayout(false);
            this.ResumeLayout(false);

		} /* method InitializeComponent () */

		#endregion Component Designer generated code
	}
}
