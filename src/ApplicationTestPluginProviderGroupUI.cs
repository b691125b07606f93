/*
 * Composite control that holds the category button docked on the left and the provider list
 * filling the rest of a bordered panel. It hands both children to a coordinator and re-raises the
 * category control's Updated as its own Updated. Its events are seeded with empty handlers so they
 * can be raised directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.Scripting.Operation;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// プラグイン プロバイダ グループの表現に使われるコントロールです。
	/// </summary>
	public class ApplicationTestPluginProviderGroupUI : UserControl,
		IProgramComponentProviderGroupUI
	{
		private event EventHandler onSelectedChanged;
		private event EventHandler onUpdated;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel basePanel;
		private ApplicationTestPluginCategoryUI categoryUI;
		private ProgramComponentProviderListUI listUI;

		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginProviderGroupUI」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginProviderGroupUI()
		{
			// この呼び出しは、Windowsフォーム デザイナで必要です。
			InitializeComponent();

			// Fallback is private, so these empty handlers cannot be removed from outside and both
			// events stay invocable.
			this.onSelectedChanged += new EventHandler(Fallback);
			this.onUpdated += new EventHandler(Fallback);
		}

		/// <summary>
		/// イベント：選択されたプロバイダが変えられたときに発生します。
		/// </summary>
		public event EventHandler SelectedChanged
		{
			add {this.onSelectedChanged += value;}
			remove {this.onSelectedChanged -= value;}
		}

		/// <summary>
		/// イベント：カテゴリ定義が確定されたときに発生します。
		/// </summary>
		public event EventHandler Updated
		{
			add {this.onUpdated += value;}
			remove {this.onUpdated -= value;}
		}

		/// <summary>
		/// リスト部分を表現する GUI オブジェクトを取得します。
		/// </summary>
		public ProgramComponentProviderListUI ListUI
		{
			get { return this.listUI; }
		}

		/// <summary>
		/// カテゴリ部分を表現する GUI オブジェクトを取得します。
		/// </summary>
		public IApplicationTestPluginCategoryUI CategoryUI
		{
			get { return this.categoryUI; }
		}

		private void categoryUI_Updated(object sender, EventArgs e)
		{
			// Re-raised with this control as sender, so subscribers see the group UI rather than
			// the category control.
			this.onUpdated(this, EventArgs.Empty);
		}

		private void listUI_SelectedChanged(object sender, EventArgs e)
		{
			this.onSelectedChanged(this, EventArgs.Empty);
		}

		private static void Fallback(object sender, EventArgs args) {}

		#region Componentデザイナで生成されたコード 
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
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
			// The child controls belong to basePanel, which is in this control's Controls
			// collection. The base call therefore disposes them, and through the category
			// control's Dispose, its dialog as well.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.basePanel = new System.Windows.Forms.Panel();
			this.listUI = new Agilent.B1500.Scripting.Operation.ProgramComponentProviderListUI();
			this.categoryUI = new ApplicationTestPluginCategoryUI();
			this.basePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.basePanel.Controls.Add(this.listUI);
			this.basePanel.Controls.Add(this.categoryUI);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(400, 150);
			this.basePanel.TabIndex = 6;
			// 
			// listUI
			// 
			this.listUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listUI.Location = new System.Drawing.Point(80, 0);
			this.listUI.Name = "listUI";
			this.listUI.SelectedItem = null;
			this.listUI.Size = new System.Drawing.Size(316, 146);
			this.listUI.TabIndex = 2;
			// 
			// categoryUI
			// 
			this.categoryUI.Dock = System.Windows.Forms.DockStyle.Left;
			this.categoryUI.Location = new System.Drawing.Point(0, 0);
			this.categoryUI.Name = "categoryUI";
			this.categoryUI.Size = new System.Drawing.Size(80, 146);
			this.categoryUI.TabIndex = 1;
			this.categoryUI.Updated += new System.EventHandler(this.categoryUI_Updated);
			// 
			// ApplicationTestPluginProviderGroupUI
			// 
			this.Controls.Add(this.basePanel);
			this.Name = "ApplicationTestPluginProviderGroupUI";
			this.Size = new System.Drawing.Size(400, 150);
			this.basePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
