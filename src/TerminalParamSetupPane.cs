/*
 * A parameter setup pane captioned "Terminals". It only sets the colours, sizes and caption of
 * controls inherited from ParamSetupPane and adds no behaviour of its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// TerminalParamSetupPane の概要の説明です。
	/// </summary>
	public class TerminalParamSetupPane : Agilent.B1500.Test.Operation.ApplicationTest.ParamSetupPane
	{
		private System.ComponentModel.IContainer components;

		public TerminalParamSetupPane()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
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

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.label_Caption.Size = new System.Drawing.Size(200, 22);
			this.label_Caption.Text = "Terminals";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Size = new System.Drawing.Size(200, 152);
			// 
			// TerminalParamSetupPane
			// 
			this.Name = "TerminalParamSetupPane";
			this.Size = new System.Drawing.Size(200, 176);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
