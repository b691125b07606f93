/*
 * Hosts parameter editors on a PictureBox that sits inside the scrollable basepanel and grows to
 * cover every editor and any background image, so scrolling can reach all of them. Cleanup builds
 * a fresh PictureBox and points controls at its child collection; the constructor runs it, and it
 * must have run before Add. Add wires each editor's events back to the pane, which re-raises
 * ValueChanged and LostFocus and shows the focused editor's description in toolTipLabel. The
 * itemizer and messenger are stored and handed to editors both when the editors are added and when
 * the itemizer or messenger changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.ApplicationTest {
    public class ParamSetupPane : TitledParamEditPane, IParamSetupUI {
        /// <summary>
        /// Always bgimage's child collection, replaced by each Cleanup. Because Add moves every new
        /// editor to index 0, the newest editor comes first.
        /// </summary>
        protected Control.ControlCollection	controls;
        private SetupParamEditorEventHandler valueChanged;
        private SetupParamEditorEventHandler lostFocus;

        private PictureBox bgimage = null;
        private IItemizer itemizer=null;
        private IMessenger messenger=null;
        private System.ComponentModel.IContainer components;
        protected Agilent.B1500.GuiModels.Applications.ToolTipLabel toolTipLabel;

        /// <summary>
        /// Returns null when the control at index is not an ISetupParamEditor; index 0 is the most
        /// recently added editor.
        /// </summary>
        public ISetupParamEditor this[int index] { get { return controls[index] as ISetupParamEditor; } }

        public event SetupParamEditorEventHandler ValueChanged {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        /// <summary>
        /// Re-raises an editor's event with this pane as the sender and the editor's arguments
        /// unchanged; with no subscribers nothing happens.
        /// </summary>
        protected void OnValueChanged(SetupParamEditorEventArgs target) {
            if (valueChanged!=null) valueChanged(this, target);
        }

        public event SetupParamEditorEventHandler LostFocus {
            add { lostFocus += value; }
            remove { lostFocus -= value; }
        }
        
        protected void OnLostFocus(SetupParamEditorEventArgs target) {
            if (lostFocus!=null) lostFocus(this, target);
        }
        
        /// <summary>
        /// Returns the editor's own Index, not its position in controls, which IndexOf gives. The
        /// editor receives whatever itemizer and messenger are stored at that moment, and the
        /// bounds are expanded only once the editor is in the collection.
        /// </summary>
        public virtual int Add(ISetupParamEditor argEditor) {
            if (argEditor == null) {
                throw new ArgumentNullException();
            }
            argEditor.ValueChanged += new SetupParamEditorEventHandler(field_ValueChanged);
            argEditor.GotFocus += new SetupParamEditorEventHandler(field_GotFocus);
            argEditor.LostFocus += new SetupParamEditorEventHandler(field_LostFocus);
            argEditor.SetItemizer(itemizer);
            argEditor.SetMessenger(messenger);
            controls.Add(argEditor.Control);
            controls.SetChildIndex(argEditor.Control, 0);
            ExpandBounds(argEditor);
            return argEditor.Index;
        }
        
        /// <summary>
        /// bgimage only ever grows: the editor's bounds, clipped to a MaxWidth by MaxHeight area
        /// from the origin, are merged into bgimage's current bounds. Example: bounds 0,0,300x100
        /// and an editor at (490, 34), 100 wide and 20 high, give 0,0,590x100.
        /// </summary>
        protected void ExpandBounds(ISetupParamEditor editor) {
            Rectangle r = Rectangle.Intersect(editor.Control.Bounds, new Rectangle(0, 0, MaxWidth, MaxHeight));
            bgimage.Bounds = Rectangle.Union(bgimage.Bounds, r);
        }
        
        /// <summary>
        /// Only the size is zeroed; the location stays, so the following ExpandBounds calls rebuild
        /// the area from there.
        /// </summary>
        protected void ResetBounds() {
            bgimage.Size = new Size(0, 0);
        }
        
        /// <summary>
        /// Position in controls, newest first, or -1 when the editor's control is not in the
        /// collection.
        /// </summary>
        public int IndexOf(ISetupParamEditor argEditor) {
            return controls.IndexOf(argEditor.Control);
        }
        
        /// <summary>
        /// Enumerates the same collection that controls refers to, yielding Control objects.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return bgimage.Controls.GetEnumerator();
        }
        
        
        public Image BackgroundImage {
            get {
                if (bgimage==null) return null;
                return bgimage.Image;
            }
            set {
                if (bgimage==null) return;
                // The image is copied so that turning white transparent leaves the caller's image
                // untouched; the bounds only grow to fit it and never shrink. The copy shown
                // before is released once replaced.
                Image old = bgimage.Image;
                if (value!=null) {
                    Bitmap bmp = new Bitmap(value);
                    bmp.MakeTransparent(Color.White);
                    bgimage.Image=bmp;
                    bgimage.Bounds = Rectangle.Union(bgimage.Bounds, new Rectangle(0, 0, value.Width, value.Height));
                } else bgimage.Image=null;
                if (old!=null) old.Dispose();
            }
        }
        
        /// <summary>
        /// Hides Control.BackColor, so the picture box and panel colors change only when the
        /// property is set through a ParamSetupPane reference; a plain Control reference reaches
        /// the inherited property instead.
        /// </summary>
        public new Color BackColor {
            get {
                return bgimage.BackColor;
            }
            set {
                bgimage.BackColor = value;
                basepanel.BackColor = value;
            }
        }

        public new Control Control {
            get {
                return this;
            }
        }

        /// <summary>
        /// bgimage's controls are cleared while the ControlRemoved handler is still attached, so
        /// every editor is disposed; the handler is detached only afterwards. The stored itemizer
        /// and messenger survive, so later Adds still receive them.
        /// </summary>
        public virtual void Cleanup() {
            if (bgimage!=null) {
                bgimage.Controls.Clear();
                bgimage.ControlRemoved-=new ControlEventHandler(bgimage_ControlRemoved);
                BackgroundImage=null;
                bgimage.Dispose();
            }
            basepanel.Controls.Clear();
            bgimage=new PictureBox();
            bgimage.SizeMode=PictureBoxSizeMode.Normal;
            bgimage.ControlRemoved+=new ControlEventHandler(bgimage_ControlRemoved);
            basepanel.AutoScroll=true; 
            basepanel.Controls.Add(bgimage);
            controls = bgimage.Controls;
            BackgroundImage=null;
        }
        public void SetItemizer(IItemizer argItemizer) {
            itemizer = argItemizer;
            foreach (Control c in controls) {
                if (c is IItemizing) (c as IItemizing).SetItemizer(argItemizer);
            }
        }

        public void SetMessenger(IMessenger argMessenger) {
            messenger = argMessenger;
            foreach (Control c in controls) {
                if (c is IMessaging) (c as IMessaging).SetMessenger(argMessenger);
            }
        }


        
        /// <summary>
        /// Cleanup is virtual, so a derived override such as DUTParamSetupPane's also runs here,
        /// before the derived constructor body.
        /// </summary>
        public ParamSetupPane() {	
            InitializeComponent();

            this.Cleanup();
        }
        private void field_ValueChanged(object sender, SetupParamEditorEventArgs e) {
            this.OnValueChanged(e);
        }
        /// <summary>
        /// Text is set even for a blank description, but the label is shown only when the trimmed
        /// text is not empty; field_LostFocus hides it again.
        /// </summary>
        private void field_GotFocus(object sender, SetupParamEditorEventArgs e) {
            this.toolTipLabel.Text = e.Target.Description;
            if (this.toolTipLabel.Text.Trim().Length > 0)
            {
                this.toolTipLabel.Visible = true;
            }
        }
        private void field_LostFocus(object sender, SetupParamEditorEventArgs e) {
            this.toolTipLabel.Visible = false;
            this.OnLostFocus(e);
        }
        /// <summary>
        /// Every control that leaves bgimage is disposed, whether through Cleanup or a direct
        /// removal, so a removed editor must not be reused.
        /// </summary>
        private void bgimage_ControlRemoved(object sender, ControlEventArgs e) {
            e.Control.Dispose();
        }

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

        private void InitializeComponent()
		{
            this.toolTipLabel = new Agilent.B1500.GuiModels.Applications.ToolTipLabel();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // toolTipLabel
            // 
            this.toolTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolTipLabel.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTipLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolTipLabel.Location = new System.Drawing.Point(40, 2);
            this.toolTipLabel.Name = "toolTipLabel";
            this.toolTipLabel.Size = new System.Drawing.Size(595, 20);
            this.toolTipLabel.TabIndex = 1;
            this.toolTipLabel.TabStop = false;
            this.toolTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipLabel.Visible = false;
            // 
            // ParamSetupPane
            // 
            this.Controls.Add(this.toolTipLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.Name = "ParamSetupPane";
            this.Controls.SetChildIndex(this.toolTipLabel, 0);
            this.Controls.SetChildIndex(this.basepanel, 0);
            this.Controls.SetChildIndex(this.label_Caption, 0);
            this.ResumeLayout(false);
		}

        /// <summary>
        /// Limits, in pixels, on how far ExpandBounds lets an editor enlarge bgimage.
        /// </summary>
        public static readonly int MaxWidth = 4000;
        public static readonly int MaxHeight = 4000;
    }
}
