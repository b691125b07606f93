/*
 * Edits one vector-valued parameter as a labeled text field. The field's value and focus changes
 * are reported through the base editor's events, each wrapped in a SetupParamEditorEventArgs that
 * names this editor. Width, painting and clipboard commands work through the inner field, and
 * ISetupParamEditor's position members forward to the control's own. The provider accepts only
 * IVectorParameter and builds an editor bound to a VectorSetupParamProxy over the parameter. It
 * attaches its stored keypad if one was set and returns the result of Preset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class VectorSetupParamEditor : SetupParamEditorBase, IVectorSetupParamEditor, ISetupParamEditor, IItemizing, IMessaging, IParameterUI
    {
        // Variables
        private System.ComponentModel.Container components = null;
        private TextBoxVectorFieldForTransparent textBoxVectorField;

        // Constructor
        public VectorSetupParamEditor(string name)
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            // The label reads the parameter name followed by " :", so a name "V" shows as "V :".
            this.FieldName = name + " :";

            // Register an event handler.
            this.textBoxVectorField.Coordinator.ValueChanged 
                += new EventHandler(field_ValueChanged);
            // Focus arrives through the coordinator rather than the control's own events, and the
            // handlers below re-raise it with this editor as the argument.
            this.textBoxVectorField.Coordinator.GotFocus 
                += new EventHandler(field_GotFocus);
            this.textBoxVectorField.Coordinator.LostFocus 
                += new EventHandler(field_LostFocus);
        }

        public string Value
        {
            get { return textBoxVectorField.Text; }
            set { textBoxVectorField.Text = value; }
        }
        
        public IVectorProxy Proxy
        {
            get { return textBoxVectorField.Coordinator.Proxy; }
            set { textBoxVectorField.Coordinator.Proxy = value; }
        }

        public new void FixForCapture()
        {
        }

        /// <summary>
        /// Hides the base Width with new, so this layout applies only when the width is assigned
        /// through a VectorSetupParamEditor reference. Through a base or Control reference, the
        /// plain Width is set.
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
            set
            {
                // Negative widths are ignored. With a 43-pixel label, a value of 165 gives a
                // 163-pixel field at left 53 and a control width of 53+163+2 = 218. That leaves
                // the two pixels right of the field that OnPaint draws into.
                if (value >= 0)
                {
                    textBoxVectorField.Width = value - 2;
                    textBoxVectorField.Left = label_Name.Width + 10;
                    base.Width = textBoxVectorField.Left + textBoxVectorField.Width + 2;
                }
            }
        }

        public override void SetItemizer(IItemizer argItemizer)
        {
            this.textBoxVectorField.Coordinator.Itemizer = argItemizer;
        }

        public override void SetMessenger(IMessenger argMessenger)
        {
            this.textBoxVectorField.Coordinator.Messenger = argMessenger;
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.textBoxVectorField.Coordinator.SetKeypad(keypad);
        }

        protected override void OnPaint(PaintEventArgs args)
        {
            base.OnPaint(args);

            // Draws in the two-pixel strip right of the field. The dark line on row 0 is drawn
            // first, so the window-colored line at Right+1, which also starts on row 0, paints
            // over its second pixel.
            Pen pen = SystemPens.ControlDark;
            args.Graphics.DrawLine(pen,
               this.textBoxVectorField.Right, 0, this.textBoxVectorField.Right + 1, 0);

            pen = SystemPens.Window;
            args.Graphics.DrawLine(pen,
               this.textBoxVectorField.Right, 1, this.textBoxVectorField.Right, this.textBoxVectorField.Bottom);
            args.Graphics.DrawLine(pen,
               this.textBoxVectorField.Right + 1, 0, this.textBoxVectorField.Right + 1, this.textBoxVectorField.Bottom);
        }

        public override void Copy()
        {
            // Clipboard commands act on the inner field's current selection.
            this.textBoxVectorField.Copy();
        }

        public override void Cut()
        {
            this.textBoxVectorField.Cut();
        }

        public override void Paste()
        {
            this.textBoxVectorField.Paste();
        }

        private void field_ValueChanged(object sender, EventArgs args)
        {
            // Each forward builds a new args object naming this editor, whatever object raised the
            // coordinator event.
            this.OnValueChanged(new SetupParamEditorEventArgs(this));
        }

        private void field_GotFocus(object sender, EventArgs args)
        {
            this.OnGotFocus(new SetupParamEditorEventArgs(this));
        }

        private void field_LostFocus(object sender, EventArgs args)
        {
            this.OnLostFocus(new SetupParamEditorEventArgs(this));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxVectorField = new Agilent.B1500.GuiModels.TextBoxVectorFieldForTransparent();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Size = new System.Drawing.Size(43, 14);
            // 
            // textBoxVectorField
            // 
            this.textBoxVectorField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxVectorField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVectorField.GridEditable = true;
            this.textBoxVectorField.GridOnly = false;
            this.textBoxVectorField.Location = new System.Drawing.Point(55, 0);
            this.textBoxVectorField.Name = "textBoxVectorField";
            this.textBoxVectorField.ReadOnly = false;
            this.textBoxVectorField.Size = new System.Drawing.Size(165, 20);
            this.textBoxVectorField.TabIndex = 1;
            // 
            // VectorSetupParamEditor
            // 
            this.Controls.Add(this.textBoxVectorField);
            this.Name = "VectorSetupParamEditor";
            this.Size = new System.Drawing.Size(220, 20);
            this.Controls.SetChildIndex(this.textBoxVectorField, 0);
            this.Controls.SetChildIndex(this.label_Name, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The explicit implementations forward to the Control members, so ISetupParamEditor
        /// callers move the whole editor.
        /// </summary>
        Point ISetupParamEditor.Location
        {
            get
            {
                return this.Location;
            }
            set
            {
                this.Location = value;
            }
        }

        int ISetupParamEditor.Left
        {
            get
            {
                return this.Left;
            }
            set
            {
                this.Left = value;
            }
        }

        int ISetupParamEditor.Top
        {
            get
            {
                return this.Top;
            }
            set
            {
                this.Top = value;
            }
        }
    }

    public class VectorSetupParamEditorProvider : SetupParamEditorProvider
    {
        private NumericKeyPad keypad;

        public VectorSetupParamEditorProvider()
        {
        }

        public override bool Test(IParameter argParam)
        {
            return argParam is IVectorParameter;
        }

        public override ISetupParamEditor Create(IParameter argParam)
        {
            IVectorParameter p = argParam as IVectorParameter;
            // A parameter that is not a vector yields null rather than an exception, which matches
            // Test returning false for it.
            if (p == null)
            {
                return null;
            }

            VectorSetupParamEditor ui = new VectorSetupParamEditor(p.Name);
            var proxy = new VectorSetupParamProxy(p);
            // The editor is bound to the wrapper's Proxy, not to the VectorSetupParamProxy object
            // itself.
            ui.Proxy = proxy.Proxy;
            // Without a stored keypad the field is left without one.
            if (keypad != null)
            {
                ui.SetKeypad(keypad);
            }

            // Whatever Preset returns is handed back, not necessarily ui itself.
            return Preset(ui, p);
        }

        /// <summary>
        /// The keypad reaches only editors created after this call.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }
    }
}
