/*
 * A labeled combo box that edits one terminal parameter. Value reads and writes the box text.
 * Proxy, SetItemizer and SetMessenger pass their objects to the box's Coordinator, so the box
 * reads, writes and lists values through whatever proxy the caller supplies. The constructor sets
 * the label text and leaves the control disabled. The Width setter lays the box out after the
 * label.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class TerminalSetupParamEditor : SetupParamEditorBase, ITerminalSetupParamEditor, ISetupParamEditor, Agilent.B1500.GuiModels.IItemizing, Agilent.B1500.GuiModels.IMessaging, Agilent.B1500.Test.Creation.ApplicationTest.Design.IParameterUI
	{
		private System.ComponentModel.IContainer components = null;

		public string Value
		{
			get { return this.comboBox_Value.Text; }
			set { this.comboBox_Value.Text = value; }
		}
		
		/// <summary>
		/// Both accessors go straight to the combo box Coordinator, so this property holds no state
		/// of its own.
		/// </summary>
		public Agilent.B1500.GuiModels.IDescriptorProxy Proxy
		{
			get { return comboBox_Value.Coordinator.Proxy; }
			set { comboBox_Value.Coordinator.Proxy = value; }
		}

		public void FixForCapture()
		{
		}

		// Override
		public override void SetItemizer(Agilent.B1500.GuiModels.IItemizer argItemizer)
		{
			comboBox_Value.Coordinator.Itemizer = argItemizer;
		}

		// Override
		public override void SetMessenger(Agilent.B1500.GuiModels.IMessenger argMessenger)
		{
			comboBox_Value.Coordinator.Messenger = argMessenger;
		}

		public new int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				// A negative width is ignored, and the control keeps its current layout.
				if (value >= 0)
				{
					this.comboBox_Value.Width = value;
					// The box is placed 20 pixels past the label, and the control width then
					// covers label, gap and box. For example, a label width of 43 and a value of
					// 100 put the box at Left 63 and make the control 163 wide.
					this.comboBox_Value.Left = label_Name.Width + 20;
					base.Width = this.comboBox_Value.Left + this.comboBox_Value.Width;
				}
			}
		}

		public TerminalSetupParamEditor(string argName)
		{
			InitializeComponent();
			// The label reads the parameter name followed by " :".
			this.FieldName = argName + " :";
			// The editor starts disabled, and nothing in this class enables it again.
			this.Enabled = false;
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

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
            this.label_Name.Location = new System.Drawing.Point(0, 4);
            this.label_Name.Size = new System.Drawing.Size(43, 14);
            // 
            // comboBox_Value
            // 
            this.comboBox_Value.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Value.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Value.Items = new object[0];
            this.comboBox_Value.Location = new System.Drawing.Point(80, 4);
            this.comboBox_Value.Name = "comboBox_Value";
            this.comboBox_Value.SelectedIndex = -1;
            this.comboBox_Value.SelectionLength = 0;
            this.comboBox_Value.SelectionOnly = false;
            this.comboBox_Value.SelectionStart = 0;
            this.comboBox_Value.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Value.TabIndex = 1;
            // 
            // TerminalSetupParamEditor
            // 
            this.Controls.Add(this.comboBox_Value);
            this.Name = "TerminalSetupParamEditor";
            this.Size = new System.Drawing.Size(180, 32);
            this.Controls.SetChildIndex(this.comboBox_Value, 0);
            this.Controls.SetChildIndex(this.label_Name, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
        Agilent.B1500.GuiModels.ComboBoxDescriptorField comboBox_Value;
        /// <summary>
        /// These explicit ISetupParamEditor members forward to the control's own Location, Left and
        /// Top.
        /// </summary>
        System.Drawing.Point ISetupParamEditor.Location
        {
            get { return this.Location; }
            set { this.Location = value; }
        }
        int ISetupParamEditor.Left
        {
            get { return this.Left; }
            set { this.Left = value; }
        }
        int ISetupParamEditor.Top
        {
            get { return this.Top; }
            set { this.Top = value; }
        }
	}
}
