/*
 * A setup-parameter editor that wraps a text-field control supplied by the caller, places it
 * beside the inherited name label and re-raises the field's events as editor events. The
 * constructor takes the field's coordinator, and every value-change and focus notification from
 * the coordinator is passed on through the base class's OnValueChanged, OnGotFocus and
 * OnLostFocus, with the editor itself as the event target. Proxy and the clipboard commands go
 * straight to the wrapped field. The itemizer, messenger and keypad go to the coordinator instead.
 * The Width setter sizes the field and then grows the control to fit the label plus the field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Summary description for ALWaveformSetupParamEditor.
	/// </summary>
	public class ALWaveformSetupParamEditor : SetupParamEditorBase, IALWaveformSetupParamEditor, ISetupParamEditor, IItemizing, IMessaging, IParameterUI
	{
		/// <summary>
		/// The wrapped field must implement both ITextFieldControl and ITextField, because the
		/// constructor, Proxy and the clipboard commands cast it to those interfaces.
		/// </summary>
		private Control		textBox_AlwgData;
		private ITextFieldCoordinator	coordinator;
		private System.ComponentModel.IContainer components;

		public ALWaveformSetupParamEditor(string name, Control textBoxField)
		{
			//
			// Required designer variable.
			//
			InitializeComponent();

			this.textBox_AlwgData = textBoxField;
			// The cast throws if the supplied control is not an ITextFieldControl. The coordinator
			// is kept because the event hookups, SetItemizer, SetMessenger and SetKeypad all go
			// through it.
			this.coordinator = ((ITextFieldControl)textBoxField).Coordinator;

			this.Controls.Add(this.textBox_AlwgData);

			// The suffix is appended to the label text, so a parameter named "Data" is shown as
			// "Data :".
			this.FieldName	= name + " :";

			// Without these subscriptions the editor would raise no ValueChanged, GotFocus or
			// LostFocus events, because the field itself is never watched directly.
			this.coordinator.ValueChanged += new System.EventHandler(field_ValueChanged);
			this.coordinator.GotFocus     += new System.EventHandler(field_GotFocus);
			this.coordinator.LostFocus    += new System.EventHandler(field_LostFocus);

		}

		public override object Proxy
		{
			get
			{
				return ((ITextFieldControl)textBox_AlwgData).Proxy;
			}
			set
			{
				((ITextFieldControl)textBox_AlwgData).Proxy = value; 
			}
		}

		#region ITestMethodGui メンバー
		public override void Copy() { ((ITextField)textBox_AlwgData).Copy();}
		public override void Cut() { ((ITextField)textBox_AlwgData).Cut();}
		public override void Paste() { ((ITextField)textBox_AlwgData).Paste();}
		#endregion

		#region ITestMethodGui メンバー
		public void FixForCapture () {}
		#endregion

		/// <summary>
		/// This hides the base Width; callers going through ISetupParamEditor reach it too, as the
		/// class implements that interface again.
		/// </summary>
		public new Int32 Width
		{
			get{return base.Width;}
			set
			{
				// A negative width is ignored, and field position and control size stay as they
				// were.
				if (value >= 0)
				{
					textBox_AlwgData.Width = value;
					// Worked example: with the label 43 wide and a value of 150, the field's Left
					// becomes 53 and the control's width becomes 53 + 150 = 203, so the control
					// ends up wider than the value passed in.
					textBox_AlwgData.Left = label_Name.Width + 10;
					base.Width = textBox_AlwgData.Left + textBox_AlwgData.Width;
				}
			}
		}

		public override void SetItemizer(IItemizer argItemizer)
		{
			coordinator.Itemizer = argItemizer;
		}

		public override void SetMessenger(IMessenger argMessenger)
		{
			coordinator.Messenger = argMessenger;
		}

        public void SetKeypad(NumericKeyPad argKeypad)
        {
            // If the coordinator is not an IKeypadCoordinator, the keypad is silently dropped.
            IKeypadCoordinator keypadCoordinator = coordinator as IKeypadCoordinator;
            if (keypadCoordinator != null)
            {
                keypadCoordinator.SetKeypad(argKeypad);
            }
        }

 		protected override void OnPaint(PaintEventArgs args)
		{
			base.OnPaint (args);

			// 境界線を追加
			var p = SystemPens.ControlDark;
			// These lines are drawn after base.OnPaint so they sit on top of whatever the base
			// painted, just right of the field's right edge.
			args.Graphics.DrawLine(p, textBox_AlwgData.Right, 0, textBox_AlwgData.Right+1, 0);

            p = SystemPens.Window;
			args.Graphics.DrawLine(p, textBox_AlwgData.Right,   1, textBox_AlwgData.Right, textBox_AlwgData.Bottom);
            args.Graphics.DrawLine(p, textBox_AlwgData.Right+1, 0, textBox_AlwgData.Right+1, textBox_AlwgData.Bottom);
		}
		#region event handler

		/// <summary>
		/// Listeners receive this editor, not the coordinator, as the event target.
		/// </summary>
		private void field_ValueChanged(object sender, EventArgs args)
		{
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
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.SuspendLayout();
			// 
			// UserControl
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new System.Drawing.Point(0, 1);
			this.label_Name.Size = new System.Drawing.Size(43, 14);
			this.Name = "ALWaveformSetupParamEditor";
			this.Size = new System.Drawing.Size(220, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region ISetupParamEditor メンバ
		/// <summary>
		/// The class lists ISetupParamEditor again, so these explicit members replace the base
		/// class's versions. Location, Left and Top just forward to the control, while Width maps
		/// to the public new Width above.
		/// </summary>
		Point ISetupParamEditor.Location
		{
			get {return this.Location;}
			set {this.Location = value;}
		}

		Int32 ISetupParamEditor.Left
		{
			get {return this.Left;}
			set {this.Left = value;}
		}

		Int32 ISetupParamEditor.Top
		{
			get {return this.Top;}
			set {this.Top = value;}
		}

		#endregion
	}

}//namespace Agilent.B1500.Test.Operation.ApplicationTest
