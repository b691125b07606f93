/*
 * A Windows Forms editor row that shows a parameter's name and edits its value through one
 * descriptor combo box. The value, proxy, itemizer and messenger are all passed through to the
 * combo box or its coordinator. The constructor builds the controls and subscribes to the
 * coordinator's value-change and focus events, then raises each one again as a
 * SetupParamEditorEventArgs that names this editor. Copy, cut and paste go to the combo box, and
 * the ISetupParamEditor position members go to the control itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// ResourceSetupParamEditor の概要の説明です。
	/// </summary>
	public class ResourceSetupParamEditor : Agilent.B1500.Test.Operation.ApplicationTest.SetupParamEditorBase,
		IResourceSetupParamEditor,
		ISetupParamEditor,
		Agilent.B1500.GuiModels.IItemizing,
		Agilent.B1500.GuiModels.IMessaging,
		Agilent.B1500.Test.Creation.ApplicationTest.Design.IParameterUI
	{
		private System.ComponentModel.IContainer components;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Value;

		public override string Value
		{
			get 
			{
				return this.comboBox_Value.Text;
			}
			set
			{
				this.comboBox_Value.Text = value;
			}
		}

		/// <summary>
		/// The provider sets this to the ResourceSetupParamProxy's descriptor proxy, so reads and
		/// writes made by the combo box reach the resource parameter.
		/// </summary>
		public Agilent.B1500.GuiModels.IDescriptorProxy Proxy
		{
			get 
			{
				return this.comboBox_Value.Coordinator.Proxy;
			}
			set
			{
				this.comboBox_Value.Coordinator.Proxy = value;
			}
		}

		public void FixForCapture()
		{
		}

		public override void SetItemizer(Agilent.B1500.GuiModels.IItemizer argItemizer)
		{
			this.comboBox_Value.Coordinator.Itemizer = argItemizer;
		}

		public override void SetMessenger(Agilent.B1500.GuiModels.IMessenger argMessenger)
		{
			this.comboBox_Value.Coordinator.Messenger = argMessenger;
		}

		/// <summary>
		/// A negative width is ignored. Otherwise the combo box takes the given width and starts 10
		/// pixels right of the label, and the whole control is sized to end at the combo box. For
		/// example, a 43-wide label and a value of 120 give Left 53 and a control width of 173, so
		/// the getter then returns 173, not 120.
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
					this.comboBox_Value.Width = value;
					this.comboBox_Value.Left = this.label_Name.Width + 10;
					base.Width = this.comboBox_Value.Left + this.comboBox_Value.Width;
				}
			}
		}

		public ResourceSetupParamEditor(string argName)
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			this.InitializeComponent();

			// The name is stored with " :" appended, so "Gate" becomes "Gate :".
			this.FieldName = argName + " :";
			// The handlers are attached to the coordinator, not to the combo box control, so they
			// follow the coordinator's value and focus notifications.
			this.comboBox_Value.Coordinator.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			this.comboBox_Value.Coordinator.GotFocus += new System.EventHandler(this.comboBox_GotFocus);
			this.comboBox_Value.Coordinator.LostFocus += new System.EventHandler(this.comboBox_LostFocus);
		}

		/// <summary>
		/// Each handler raises the base event with this editor as Target, so listeners get the
		/// editor rather than the inner combo box.
		/// </summary>
		private void comboBox_ValueChanged(object sender, System.EventArgs e)
		{
			this.OnValueChanged(new SetupParamEditorEventArgs(this));
		}

		private void comboBox_GotFocus(object sender, System.EventArgs e)
		{
			this.OnGotFocus(new SetupParamEditorEventArgs(this));
		}

		private void comboBox_LostFocus(object sender, System.EventArgs e)
		{
			this.OnLostFocus(new SetupParamEditorEventArgs(this));
		}

		public override void Copy()
		{
			this.comboBox_Value.Copy();
		}

		public override void Cut()
		{
			this.comboBox_Value.Cut();
		}

		public override void Paste()
		{
			this.comboBox_Value.Paste();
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
			this.comboBox_Value = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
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
			// ResourceSetupParamEditor
			// 
			this.Controls.Add(this.comboBox_Value);
			this.Name = "ResourceSetupParamEditor";
			this.Size = new System.Drawing.Size(220, 20);
			this.Controls.SetChildIndex(this.label_Name, 0);
			this.Controls.SetChildIndex(this.comboBox_Value, 0);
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
