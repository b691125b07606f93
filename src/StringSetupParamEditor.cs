/*
 * An editor row for a string parameter with two fields stacked at the same spot: a combo box for
 * choosing from candidates and a text box for free text. No field records which one is active.
 * IsComboBoxUsed compares their child indices, and the IsSelectionField setter changes the order
 * by bringing one field to the front. Value, Proxy and the clipboard commands go to the active
 * field only. The itemizer, messenger, event handlers and script preprocessor go to both fields,
 * so events from either one are raised as SetupParamEditorEventArgs for this editor.
 * IsSelectionField must be set before Proxy, because the Proxy setter reaches only the field that
 * is active at that moment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// StringSetupParamEditor の概要の説明です。
	/// </summary>
	public class StringSetupParamEditor : Agilent.B1500.Test.Operation.ApplicationTest.SetupParamEditorBase,
		IStringSetupParamEditor,
		ISetupParamEditor,
		Agilent.B1500.GuiModels.IItemizing,
		Agilent.B1500.GuiModels.IMessaging,
		Agilent.B1500.Test.Creation.ApplicationTest.Design.IParameterUI
	{
		private System.ComponentModel.IContainer components;
		private Agilent.B1500.GuiModels.ComboBoxStringField comboBox_Value;
		private Agilent.B1500.GuiModels.TextBoxStringFieldForTransparent textBox_Value;

		/// <summary>
		/// Hides whichever field is inactive, leaving only the active one visible.
		/// </summary>
		public void FixForCapture()
		{
			if (this.IsComboBoxUsed())
				this.textBox_Value.Visible = false;
			else
				this.comboBox_Value.Visible = false;
		}

		/// <summary>
		/// Both coordinators receive the itemizer, so it stays in place when the active field is
		/// switched later.
		/// </summary>
		public override void SetItemizer(Agilent.B1500.GuiModels.IItemizer argItemizer)
		{
			this.comboBox_Value.Coordinator.Itemizer = argItemizer;
			this.textBox_Value.Coordinator.Itemizer = argItemizer;
		}

		public override void SetMessenger(Agilent.B1500.GuiModels.IMessenger argMessenger)
		{
			this.comboBox_Value.Coordinator.Messenger = argMessenger;
			this.textBox_Value.Coordinator.Messenger = argMessenger;
		}

		/// <summary>
		/// A negative width is ignored. Otherwise both fields take the same width and sit 10 pixels
		/// past the label. For example, a 43-wide label and a value of 150 put both at Left 53 and
		/// make the control 203 wide.
		/// </summary>
		public new int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				if (value >= 0)
				{
					this.comboBox_Value.Width = this.textBox_Value.Width = value;
					this.comboBox_Value.Left = this.textBox_Value.Left = this.label_Name.Width + 10;
					base.Width = this.comboBox_Value.Left + this.comboBox_Value.Width;
				}
			}
		}

		public StringSetupParamEditor(string argName)
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			this.InitializeComponent();

			this.FieldName = argName + " :";
			this.comboBox_Value.Coordinator.ValueChanged += new EventHandler(this.field_ValueChanged);
			this.textBox_Value.Coordinator.ValueChanged += new EventHandler(this.field_ValueChanged);
			this.comboBox_Value.Coordinator.GotFocus += new EventHandler(this.field_GotFocus);
			this.textBox_Value.Coordinator.GotFocus += new EventHandler(this.field_GotFocus);
			this.comboBox_Value.Coordinator.LostFocus += new EventHandler(this.field_LostFocus);
			this.textBox_Value.Coordinator.LostFocus += new EventHandler(this.field_LostFocus);
			// Each field gets its own StringScriptPreprocessorBackSlash instance.
			this.comboBox_Value.Coordinator.ScriptPreprocessor = new StringScriptPreprocessorBackSlash();
			this.textBox_Value.Coordinator.ScriptPreprocessor = new StringScriptPreprocessorBackSlash();
		}

		/// <summary>
		/// Only the active field is read or written; setting Value leaves the other field's text as
		/// it was.
		/// </summary>
		public string Value
		{
			get
			{
				if (this.IsComboBoxUsed())
					return this.comboBox_Value.Text;
				else
					return this.textBox_Value.Text;
			}
			set
			{
				if (this.IsComboBoxUsed())
					this.comboBox_Value.Text = value;
				else
					this.textBox_Value.Text = value;
			}
		}

		public bool IsSelectionField
		{
			get
			{
				return this.IsComboBoxUsed();
			}
			// Bringing a field to the front is what makes it active. Tab stops follow, so the
			// hidden field cannot be reached with the keyboard. The hidden field is also made
			// invisible: Mono restacks the fields in child order when their parent's handle is
			// recreated, which would put the empty text box over the combo box.
			set
			{
				this.comboBox_Value.Visible = value;
				this.textBox_Value.Visible = !value;
				if (value)
				{
					this.comboBox_Value.BringToFront();
					this.comboBox_Value.TabStop = true;
					this.textBox_Value.TabStop = false;
				}
				else
				{
					this.textBox_Value.BringToFront();
					this.textBox_Value.TabStop = true;
					this.comboBox_Value.TabStop = false;
				}
			}
		}

		/// <summary>
		/// The setter gives the proxy only to the active field. If IsSelectionField is switched
		/// afterwards, the getter reads the newly active field's coordinator, which did not receive
		/// this proxy.
		/// </summary>
		public Agilent.B1500.GuiModels.IStringProxy Proxy
		{
			get 
			{
				if (this.IsComboBoxUsed())
					return this.comboBox_Value.Coordinator.Proxy;
				else
					return this.textBox_Value.Coordinator.Proxy;
			}
			set
			{
				if (this.IsComboBoxUsed())
					this.comboBox_Value.Coordinator.Proxy = value;
				else
					this.textBox_Value.Coordinator.Proxy = value;
			}
		}

		/// <summary>
		/// When the text box is active, this paints the two pixel columns just right of the text
		/// box: a ControlDark line on the top row, then Window-coloured lines down both columns to
		/// the text box's bottom.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!this.IsComboBoxUsed())
			{
				Pen p = SystemPens.ControlDark;
				e.Graphics.DrawLine(p, textBox_Value.Right, 0, textBox_Value.Right + 1, 0);
				p = SystemPens.Window;
				e.Graphics.DrawLine(p, textBox_Value.Right, 1, textBox_Value.Right, textBox_Value.Bottom);
				e.Graphics.DrawLine(p, textBox_Value.Right + 1, 0, textBox_Value.Right + 1, textBox_Value.Bottom);
			}
		}

		/// <summary>
		/// A lower child index is further in front, so the combo box counts as active when it is
		/// ahead of the text box. After InitializeComponent the order is label 0, combo box 1, text
		/// box 2, so the combo box is active until IsSelectionField says otherwise.
		/// </summary>
		private bool IsComboBoxUsed()
		{
			return this.Controls.GetChildIndex(comboBox_Value) < this.Controls.GetChildIndex(textBox_Value);
		}

		/// <summary>
		/// Both fields share these handlers, so a change or focus event from either one is raised
		/// with this editor as Target.
		/// </summary>
		private void field_ValueChanged(object sender, System.EventArgs e)
		{
			this.OnValueChanged(new SetupParamEditorEventArgs(this));
		}

		private void field_GotFocus(object sender, System.EventArgs e)
		{
			this.OnGotFocus(new SetupParamEditorEventArgs(this));
		}

		private void field_LostFocus(object sender, System.EventArgs e)
		{
			this.OnLostFocus(new SetupParamEditorEventArgs(this));
		}

		/// <summary>
		/// Copy, Cut and Paste act only on the field IsComboBoxUsed reports as active.
		/// </summary>
		public override void Copy()
		{
			if (this.IsComboBoxUsed())
				this.comboBox_Value.Copy();
			else
				this.textBox_Value.Copy();
		}

		public override void Cut()
		{
			if (this.IsComboBoxUsed())
				this.comboBox_Value.Cut();
			else
				this.textBox_Value.Cut();
		}

		public override void Paste()
		{
			if (this.IsComboBoxUsed())
				this.comboBox_Value.Paste();
			else
				this.textBox_Value.Paste();
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only disposed on an explicit Dispose; the base call runs in both
			// paths.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox_Value = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.textBox_Value = new Agilent.B1500.GuiModels.TextBoxStringFieldForTransparent();
			this.SuspendLayout();
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Size = new System.Drawing.Size(43, 14);
			// 
			// comboBox_Value
			// 
			this.comboBox_Value.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.comboBox_Value.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox_Value.Items = new object[0];
			this.comboBox_Value.Location = new System.Drawing.Point(100, 0);
			this.comboBox_Value.Name = "comboBox_Value";
			this.comboBox_Value.SelectedIndex = -1;
			this.comboBox_Value.SelectionLength = 0;
			this.comboBox_Value.SelectionOnly = false;
			this.comboBox_Value.SelectionStart = 0;
			this.comboBox_Value.Size = new System.Drawing.Size(120, 20);
			this.comboBox_Value.TabIndex = 1;
			// 
			// textBox_Value
			// 
			this.textBox_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBox_Value.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Value.Location = new System.Drawing.Point(100, 0);
			this.textBox_Value.Name = "textBox_Value";
			this.textBox_Value.ReadOnly = false;
			this.textBox_Value.Size = new System.Drawing.Size(120, 20);
			this.textBox_Value.TabIndex = 2;
			// 
			// StringSetupParamEditor
			// 
			this.Controls.Add(this.comboBox_Value);
			this.Controls.Add(this.textBox_Value);
			this.Name = "StringSetupParamEditor";
			this.Size = new System.Drawing.Size(220, 20);
			this.Controls.SetChildIndex(this.textBox_Value, 0);
			this.Controls.SetChildIndex(this.comboBox_Value, 0);
			this.Controls.SetChildIndex(this.label_Name, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region ISetupParamEditor メンバ

		/// <summary>
		/// The explicit ISetupParamEditor members pass straight through to the Control's own
		/// Location, Left and Top.
		/// </summary>
		Point ISetupParamEditor.Location
		{
			get
			{
				return Location;
			}
			set
			{
				Location = value;
			}
		}

		int ISetupParamEditor.Left
		{
			get
			{
				return Left;
			}
			set
			{
				Left = value;
			}
		}

		int ISetupParamEditor.Top
		{
			get
			{
				return Top;
			}
			set
			{
				Top = value;
			}
		}
		#endregion
	}
}
