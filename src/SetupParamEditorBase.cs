/*
 * Base UserControl for parameter editors. It creates the bold name label and holds the description
 * text and three editor events. It also supplies do-nothing defaults for Value, Proxy, the
 * itemizer and messenger setters and every edit-menu command, which subclasses override as needed.
 * The constructor turns on user painting with a transparent background. Index is derived from the
 * control's current position in its parent's Controls collection rather than from stored state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	//------------
	// SetupParamEditorBase

	/// <summary>
	/// Summary description for SetupParamEditorBase.
	/// パラメータの値を設定するためのユーザインターフェース用  UserControl の基底クラス。
	/// 個々のパラメータ用の UserControl は、本クラスを継承する。
	/// </summary>
	public class SetupParamEditorBase : UserControl, ISetupParamEditor, IItemizing, IMessaging, IEditMenu
	{
		public static int FixedLocation = -1;

		public string FieldName{
			get { return this.label_Name.Text; }
			set { this.label_Name.Text = value; }
		}
		public string Description
		{
			get { return this.description;  }
			// A null value is stored as an empty string, so the getter never returns null.
			set { this.description = (value == null) ? String.Empty : value;    }
		}

		public virtual string Value
		{
			get{ return String.Empty;}
			set{}//do nothing
		}

		public virtual object Proxy
		{
			get{ return null;}
			set{}//do nothing
		}

		public event SetupParamEditorEventHandler ValueChanged;
		protected void OnValueChanged(SetupParamEditorEventArgs target){
			// Each On* method raises its event with this control as sender and does nothing when
			// there are no subscribers.
			if(ValueChanged != null) ValueChanged(this, target);
		}

		/// <summary>
		/// These GotFocus and LostFocus events hide the ones inherited from Control. Code holding a
		/// SetupParamEditorBase reference subscribes to these, while Control's own focus events
		/// still fire separately.
		/// </summary>
		public event SetupParamEditorEventHandler GotFocus;
		protected void OnGotFocus(SetupParamEditorEventArgs target){
			if(GotFocus != null) GotFocus(this, target);
		}

		public event SetupParamEditorEventHandler LostFocus;
		protected void OnLostFocus(SetupParamEditorEventArgs target){
			if(LostFocus != null) LostFocus(this, target);
		}

		public virtual void SetItemizer(IItemizer argItemizer)
		{
			//doNothing
		}

		public virtual void SetMessenger(IMessenger argMessenger)
		{
			//doNothing
		}

		private string description = String.Empty;
		protected  Int32 index;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label label_Name;

		public virtual Int32 Index { 
			get 
			{ 
				// An unparented control returns -1. Otherwise the value is its current slot in the
				// parent's Controls, which shifts as siblings are added or removed.
				if (Parent == null) return -1;
				return this.Parent.Controls.IndexOf(this);
			}
		}

		Point ISetupParamEditor.Location
		{
			get{ return this.Location;}
			set{ this.Location = value;}
		}
		Int32 ISetupParamEditor.Left
		{
			get{ return this.Left;}
			set{ this.Left = value;}
		}
		Int32 ISetupParamEditor.Top
		{
			get{ return this.Top;}
			set{ this.Top = value;}
		}
		/// <summary>
		/// This forwards to Control.Width. A subclass that declares its own Width and lists
		/// ISetupParamEditor again, as the AL-waveform editor does, takes over this interface
		/// member.
		/// </summary>
		Int32 ISetupParamEditor.Width
		{
			get{ return this.Width;}
			set{ this.Width = value;}
		}

		/// <summary>
		/// This lets callers that hold only the interface add the editor to a container.
		/// </summary>
		public Control Control { get{ return this;}}

		public SetupParamEditorBase()
		{
			//
			// Required designer variable.
			//
			InitializeComponent();

			// The SupportsTransparentBackColor style has to be set before BackColor is made
			// Transparent, because WinForms throws when a control without that style is given a
			// transparent back color.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.BackColor = Color.Transparent;
		}

		#region IItemizing メンバ

		/// <summary>
		/// クリップボードにオブジェクトをコピー
		/// </summary>
		public virtual void Cut()
		{
			//doNothing
		}

		/// <summary>
		/// 囓り付けのクリップボードにオブジェクトをコピー
		/// </summary>
		public virtual void Copy()
		{
			//doNothing
		}

		/// <summary>
        /// 囓り付けのクリップボードを貼り付ける
		/// </summary>
		public virtual void Paste()
		{
			//doNothing
		}

		/// <summary>
        /// オブジェクトのリネームを依頼する
		/// </summary>
		public virtual void Rename()
		{
			//doNothing
		}

		/// <summary>
		/// オブジェクトの削除を依頼する。
		/// </summary>
		public virtual void Delete()
		{
			//doNothing
		}

		/// <summary>
		/// オブジェクトの削除を全て依頼する。
		/// </summary>
		public virtual void DeleteAll()
		{
			//doNothing
		}

		/// <summary>
		/// オブジェクト拡張を呼び出す。
		/// </summary>
		public virtual void Extended()
		{
			//doNothing
		}
		/// <summary>
		/// オブジェクトすべて選択を呼び出す。
		/// </summary>
		void IEditMenu.Select()
		{
			//doNothing
		}

		/// <summary>
		/// Like the other edit-menu members here, selection does nothing unless a subclass
		/// overrides it.
		/// </summary>
		public virtual void SelectAll()
		{
			//doNothing
		}

		public virtual void UnSelectAll()
		{
			//doNothing
		}
		/// <summary>
		/// オブジェクトのバラメータ制御を依頼する。
		/// </summary>
		public virtual void RemarkFlag()
		{
			//doNothing
		}
		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on explicit disposal, not during
			// finalization.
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
			label_Name = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_Name
			//
			this.label_Name.Font = new Font("Tahoma", 9, FontStyle.Bold);
			this.label_Name.Location = new System.Drawing.Point(0, 0);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(84, 32);
			this.label_Name.TabIndex = 0;
			this.label_Name.Text = "(Title)";
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SetupParamEditorBase
			// 
			this.Controls.Add(this.label_Name);
			this.Name = "SetupParamEditorBase";
			this.Size = new Size(220, 32);
			this.ResumeLayout(false);
		}
		#endregion

	}

}//namespace Agilent.B1500.Test.Operation.ApplicationTest
