/*
 * Edits one numeric parameter through a name label and a numeric text box whose coordinator holds
 * the value proxy, keypad, itemizer and messenger. The box's value-change and focus events are
 * raised again as editor events that carry this editor, which is how a setup pane learns which
 * editor gained focus. Width lays the box out after the label, and painting draws a thin edge just
 * right of the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;


namespace Agilent.B1500.Test.Operation.ApplicationTest {
    /// <summary>
    /// IParamItemを編集するためのユーザインターフェースを提供する。
    /// </summary>
    public class NumericSetupParamEditor : SetupParamEditorBase, INumericSetupParamEditor, ISetupParamEditor, IItemizing, IMessaging, IParameterUI {

        /// <summary>
        /// イニシャライザ
        /// </summary>
        /// <param name="argName"></param>
        public NumericSetupParamEditor(string argName)
            : base() {
            // The text box must exist before the coordinator events below are hooked.
            InitializeComponent();

            this.FieldName = argName + " :";

            textBox_Value.Coordinator.ValueChanged += new EventHandler(textBox_ValueChanged);
            textBox_Value.Coordinator.GotFocus += new EventHandler(textBox_GotFocus);
            textBox_Value.Coordinator.LostFocus += new EventHandler(textBox_LostFocus);
        }

        #region NumericProperty
        /// <summary>
        /// The given value is the box width plus 2, and the control becomes label width + 10 + that
        /// value. Example: a 43-wide label and value 100 give a 98-wide box at left 53 and a
        /// control 153 wide. Negative values are ignored.
        /// </summary>
        public new int Width {
            get {
                return base.Width;
            }
            set {
                if (value >= 0) {
                    textBox_Value.Width = value - 2;
                    textBox_Value.Left = this.label_Name.Width + 10;
                    base.Width = textBox_Value.Left + textBox_Value.Width + 2;
                }
            }
        }

        /// <summary>
        /// Reads and writes the box text directly, not the value behind the proxy.
        /// </summary>
        public string Value {
            get { return textBox_Value.Text; }
            set { textBox_Value.Text = value; }
        }

        /// <summary>
        /// Setting this binds the box to a parameter; the provider assigns it right after
        /// construction.
        /// </summary>
        public INumericProxy Proxy {
            get { return textBox_Value.Coordinator.Proxy; }
            set { textBox_Value.Coordinator.Proxy = value; }
        }
        #endregion

        #region IParameterUI メンバ

        public override void Copy( ) {
            textBox_Value.Copy( );
        }

        public override void Cut( ) {
            textBox_Value.Cut( );
        }

        public override void Paste( ) {
            textBox_Value.Paste( );
        }
        #endregion

        public void FixForCapture( ) {
        }

        public void SetKeypad( NumericKeyPad keypad ) {
            textBox_Value.Coordinator.SetKeypad( keypad );
        }

        public override void SetItemizer( IItemizer argItemizer ) {
            textBox_Value.Coordinator.Itemizer = argItemizer;
        }

        public override void SetMessenger( IMessenger argMessenger ) {
            textBox_Value.Coordinator.Messenger = argMessenger;
        }

        #region Event Handler
        /// <summary>
        /// Raised again so listeners get this editor, not the inner text box, as the event target.
        /// </summary>
        private void textBox_ValueChanged(object sender, EventArgs e) {
            OnValueChanged(new SetupParamEditorEventArgs(this));
        }

        private void textBox_GotFocus(object sender, EventArgs e) {
            // Goes through the base OnGotFocus with editor event args, which a setup pane uses to
            // show the description.
            base.OnGotFocus(new SetupParamEditorEventArgs(this));
        }

        private void textBox_LostFocus(object sender, EventArgs e) {
            base.OnLostFocus(new SetupParamEditorEventArgs(this));
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if( disposing && (components != null) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        protected Agilent.B1500.GuiModels.TextBoxNumericFieldForTransparent textBox_Value;

        private void InitializeComponent( ) {
            this.textBox_Value = new Agilent.B1500.GuiModels.TextBoxNumericFieldForTransparent();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Size = new System.Drawing.Size(43, 14);
            // 
            // textBox_Value
            // 
            this.textBox_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Value.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value.Location = new System.Drawing.Point(55, 0);
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.ReadOnly = false;
            this.textBox_Value.Size = new System.Drawing.Size(165, 20);
            this.textBox_Value.TabIndex = 1;
            this.textBox_Value.ToggledNumericKeyPadButton = false;
            this.Controls.Add(this.textBox_Value);
            this.Name = "NumericSetupParamEditor";
            this.Size = new System.Drawing.Size(220, 20);
            this.Controls.SetChildIndex(this.label_Name, 0);
            this.Controls.SetChildIndex(this.textBox_Value, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// After the base paint, draws a one-pixel dark line along the top, then two
        /// window-coloured columns just right of the box, down to its bottom.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e ) {
            base.OnPaint( e );

            Pen pen = SystemPens.ControlDark;
            e.Graphics.DrawLine( pen, textBox_Value.Right, 0, textBox_Value.Right + 1, 0 );
            pen = SystemPens.Window;
            e.Graphics.DrawLine( pen, textBox_Value.Right, 1, textBox_Value.Right, textBox_Value.Bottom );
            e.Graphics.DrawLine( pen, textBox_Value.Right + 1, 0, textBox_Value.Right + 1, textBox_Value.Bottom );
        }

        #region ISetupParamEditor Interface
        /// <summary>
        /// These explicit implementations pass straight through to the control's own position
        /// properties.
        /// </summary>
        Point ISetupParamEditor.Location {
            get {
                return Location;
            }
            set {
                Location = value;
            }
        }
        int ISetupParamEditor.Left {
            get {
                return Left;
            }
            set {
                Left = value;
            }
        }
        int ISetupParamEditor.Top {
            get {
                return Top;
            }
            set {
                Top = value;
            }
        }
        #endregion
    }
}
