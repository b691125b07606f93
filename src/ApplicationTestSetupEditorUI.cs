/*
 * Composes the setup editing control: a title bar above a bordered panel holding a horizontal
 * splitter, with the DUT parameter pane and datum-assignment button on top and the test parameter
 * pane below. Edit-menu requests from the title and both panes, plus focus entering and leaving
 * the button, are funnelled into one EditMenuChangeRequest event. The splitter can be reset to a
 * default distance, locked, and adjusted on resize so the lower pane keeps its minimum. Of the
 * IEditMenu members only Select acts: it raises ButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using System.Diagnostics.CodeAnalysis;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class ApplicationTestSetupEditorUI : UserControl, IApplicationTestSetupEditUI, IEditMenu
    {
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        /// <summary>
        /// Distance restored by a double-click on the splitter or by SetDefault; the designer
        /// starts it at 110, so the first reset moves it down to 121.
        /// </summary>
        private int defaultSplitterDistance = 121;

        MenuStateList stateList = new MenuStateList();

        /// <summary>
        /// Starts as a no-op so IEditMenu.Select can raise ButtonClick with no subscribers.
        /// </summary>
        private EventHandler onClick;

        public ApplicationTestSetupEditorUI() 
        {
            InitializeComponent();

            // Replaces the designer's proxy with a fresh placeholder until the owning editor
            // assigns the profile's title proxy.
            StringProxy dummy = new StringProxy();
            setupTitle.SetupTitleProxy = dummy;

            // All three child sources are forwarded unchanged, so the menu argument still tells
            // subscribers which control made the request.
            dutParamSetup.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(dutParamSetup_EditMenuChangeRequest);
            testParamSetup.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(testParamSetup_EditMenuChangeRequest);
            setupTitle.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(setupTitle_EditMenuChangeRequest);

            onClick = new EventHandler(Fallback);
        }

        private void splitContainer_DoubleClick(object sender, EventArgs e)
        {
            splitContainer.SplitterDistance = defaultSplitterDistance;
        }

        void dutParamSetup_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        void setupTitle_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }
      
        void testParamSetup_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        #region SplitContainer Panel
        public void FixedLayout( bool fixedFlag)
        {
            // Panel1 stays the fixed panel in both branches, so on resize the upper pane keeps its
            // height; the flag only decides whether the user can drag the splitter.
            if(fixedFlag)
            {
                // for fixed
                this.splitContainer.FixedPanel = FixedPanel.Panel1;
                this.splitContainer.IsSplitterFixed = true;
            }else
            {
                this.splitContainer.FixedPanel = FixedPanel.Panel1;
                this.splitContainer.IsSplitterFixed = false;
            }
        }

        public void SetDefault()
        {
            this.splitContainer.SplitterDistance = this.defaultSplitterDistance;
        }
        
        #endregion

        /// <summary>
        /// Each child sets up its own edit menu, in the order DUT pane, test pane, title.
        /// </summary>
        public void SetAccountMenu()
        {
            dutParamSetup.SetEditMenu();
            testParamSetup.SetEditMenu();
            setupTitle.SetEditMenu();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // When the lower pane has shrunk to its minimum height, the splitter is moved so the
            // lower pane keeps exactly that minimum. For example, split container height 529, min 25
            // and width 6 give a distance of 498.
            if(this.splitContainer.Panel2.Height == this.splitContainer.Panel2MinSize)
            { 
                this.splitContainer.SplitterDistance = this.splitContainer.Height - (this.splitContainer.Panel2MinSize + this.splitContainer.SplitterWidth);
            }
        }

        private void datumAssignmentButton_Enter(object sender, EventArgs e)
        {
            // While the button has focus, this control is offered as the edit-menu target with the
            // button-select state; leaving restores the initial state.
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void datumAssignmentButton_Leave(object sender, EventArgs e)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(stateList.MenuEditInitState, this);
            }
        }

        private void dutParamSetup_DockChanged(object sender, EventArgs e)
        {
            // The button is disabled exactly when the DUT pane fills its panel; the editor sets
            // that dock from the hosting form's caption, so in that host the external-output form
            // cannot be opened from this button.
            if (this.dutParamSetup.Dock == DockStyle.Fill)
            {
                this.datumAssignmentButton.Enabled = false;
            }
            else
            {
                this.datumAssignmentButton.Enabled = true;
            }
        }

        private static void Fallback(object sender, EventArgs args)
        {
        }

        public ITestSetupTitleUI SetupTitle
        {
            get { return setupTitle; }
        }

        public IParamSetupUI DUTParamSetup
        {
            get { return dutParamSetup; }
        }

        public ITestParamSetupUI TestParamSetup
        {
            get { return testParamSetup; }
        }

        public IDatumAssignmentButtonUI ExternalVarButtonUI
        {
            get { return datumAssignmentButton; }
        }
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
            // The only IEditMenu member with behaviour: it raises ButtonClick, which the editor
            // wires to the same handler as the datum-assignment button.
            EventArgs e = new EventArgs();
            onClick(this, e);
        }

        public void SelectAll()
        {
        }

        public void UnSelectAll()
        {
        }

        public void Extended()
        {
        }

        public void RemarkFlag()
        {
        }
        #endregion


        #region IApplicationTestSetupEditUI メンバ

        public event System.EventHandler ButtonClick
        {
            add { onClick += value; }
            remove { onClick -= value; }
        }
        #endregion

        public System.Windows.Forms.Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Delegates cleanup to the title and both parameter panes.
        /// </summary>
        public void Cleanup() 
        {
            setupTitle.Cleanup();
            dutParamSetup.Cleanup();
            testParamSetup.Cleanup();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components when present, then lets the base control dispose its
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: the title bar is at the top, the base panel starts 26 pixels
        /// down, and the splitter starts at 110 with a 6-pixel bar; layout is suspended while
        /// properties are set and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationTestSetupEditorUI));
            Agilent.B1500.GuiModels.StringProxy stringProxy1 = new Agilent.B1500.GuiModels.StringProxy();
            this.setupTitle = new TestSetupTitleUI();
            this.basepanel = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dutParamSetupPanel = new System.Windows.Forms.Panel();
            this.dutParamSetup = new DUTParamSetupPane();
            this.datumAssignmentButton = new Agilent.B1500.GuiModels.Applications.DatumAssignmentButtonUI();
            this.testParamSetup = new TestParamSetupPane();
            this.basepanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.dutParamSetupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basepanel
            // 
            this.basepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.basepanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.basepanel.Controls.Add(this.splitContainer);
            this.basepanel.Location = new System.Drawing.Point(0, 26);
            this.basepanel.Name = "basepanel";
            this.basepanel.Size = new System.Drawing.Size(676, 533);
            this.basepanel.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dutParamSetupPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.testParamSetup);
            this.splitContainer.Size = new System.Drawing.Size(672, 529);
            this.splitContainer.SplitterDistance = 110;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.TabStop = false;
            this.splitContainer.DoubleClick += new System.EventHandler(this.splitContainer_DoubleClick);
            // 
            // dutParamSetupPanel
            // 
            this.dutParamSetupPanel.Controls.Add(this.dutParamSetup);
            this.dutParamSetupPanel.Controls.Add(this.datumAssignmentButton);
            this.dutParamSetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dutParamSetupPanel.Location = new System.Drawing.Point(0, 0);
            this.dutParamSetupPanel.Name = "dutParamSetupPanel";
            this.dutParamSetupPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.dutParamSetupPanel.Size = new System.Drawing.Size(672, 110);
            this.dutParamSetupPanel.TabIndex = 0;
            // 
            // dutParamSetup
            // 
            this.dutParamSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dutParamSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dutParamSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dutParamSetup.Location = new System.Drawing.Point(0, 33);
            this.dutParamSetup.Name = "dutParamSetup";
            this.dutParamSetup.Size = new System.Drawing.Size(672, 77);
            this.dutParamSetup.TabIndex = 1;
            this.dutParamSetup.DockChanged += new System.EventHandler(this.dutParamSetup_DockChanged);
            // 
            // datumAssignmentButton
            // 
            this.datumAssignmentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.datumAssignmentButton.Location = new System.Drawing.Point(348, 6);
            this.datumAssignmentButton.Name = "datumAssignmentButton";
            this.datumAssignmentButton.Size = new System.Drawing.Size(324, 24);
            this.datumAssignmentButton.TabIndex = 0;
            this.datumAssignmentButton.Enter += new System.EventHandler(this.datumAssignmentButton_Enter);
            this.datumAssignmentButton.Leave += new System.EventHandler(this.datumAssignmentButton_Leave);
            // 
            // testParamSetup
            // 
            this.testParamSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.testParamSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testParamSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.testParamSetup.Location = new System.Drawing.Point(0, 0);
            this.testParamSetup.Name = "testParamSetup";
            this.testParamSetup.Size = new System.Drawing.Size(672, 413);
            this.testParamSetup.TabIndex = 1;
            // 
            // setupTitle
            // 
            this.setupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setupTitle.Category = null;
            this.setupTitle.Icon = ((System.Drawing.Image)(resources.GetObject("setupTitle.Icon")));
            this.setupTitle.Location = new System.Drawing.Point(0, 0);
            this.setupTitle.Name = "setupTitle";
            this.setupTitle.SetupTitle = "";
            this.setupTitle.SetupTitleProxy = stringProxy1;
            this.setupTitle.Size = new System.Drawing.Size(677, 24);
            this.setupTitle.TabIndex = 0;
            this.setupTitle.TestName = "(TestName)";
            // 
            // ApplicationTestSetupEditorUI
            // 
            this.Controls.Add(this.basepanel);
            this.Controls.Add(this.setupTitle);
            this.Name = "ApplicationTestSetupEditorUI";
            this.Size = new System.Drawing.Size(677, 560);
            this.basepanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.dutParamSetupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private TestSetupTitleUI setupTitle;

        private DUTParamSetupPane dutParamSetup;

        private DatumAssignmentButtonUI datumAssignmentButton;
        private Panel dutParamSetupPanel;
        
        private TestParamSetupPane testParamSetup;
        private Panel basepanel;
        private SplitContainer splitContainer;
        private System.ComponentModel.Container components;
    }
}
