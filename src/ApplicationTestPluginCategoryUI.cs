/*
 * A button control that opens a category selection dialog over two arrays of selector items,
 * targets and items. A click raises Categorizing, reloads the dialog from the stored arrays and
 * shows it modally. On OK, the click replaces both arrays with the dialog's current ones and
 * raises SelectionChanged. While no dialog is open, each activation of the parent form raises
 * Updated. Every backing delegate starts with an empty handler, so each can be invoked without a
 * null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Applicationテストカテゴリを表示、操作するコントロールです。
	/// </summary>
	public class ApplicationTestPluginCategoryUI : UserControl, IApplicationTestPluginCategoryUI
	{
		private EventHandler categorizing;

		private IItemSelectorItem[] targets;
        private IItemSelectorItem[] items;
		private ApplicationTestCategorySelectForm categoryForm;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button categorySelectBotton;

		/// <summary>
		/// イベント：カテゴリを確定する前に発生します。
		/// </summary>
		/// <remarks>
		/// 処理の大枠は、
		/// 
		/// * Categorizing
		/// * Categorizingで指定されたメソッド
		/// * カテゴリ確定確認ダイアログの表示
		/// * カテゴリ確定確認ダイアログで、OKがクリックされた場合、SelectionChangedが発生
		/// 
		/// というプロセスで構成されています。
		/// </remarks>
		public event EventHandler Categorizing
		{
			add { this.categorizing += value; }
			remove { this.categorizing -= value; }
		}

		/// <summary>
        /// 選択したアイテムを確定した後に発生します。
		/// </summary>
		private event EventHandler onSelectionChanged;

		/// <summary>
		/// カテゴリ設定を更新した後に発生します。
		/// </summary>
		private event EventHandler onUpdated;

		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginCategoryUI」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginCategoryUI()
		{
			InitializeComponent();

			// Because Fallback is private, outside code cannot remove this empty handler, so
			// categorizing is never null when the click handler invokes it.
			this.categorizing = new EventHandler(Fallback);
			
			this.targets = new IItemSelectorItem[0];
			this.items = new IItemSelectorItem[0];
			// One dialog is built with the empty arrays and reused for every click. Dispose
			// releases it along with this control.
			this.categoryForm = new ApplicationTestCategorySelectForm(this.targets, this.items);
			
			this.onSelectionChanged += new EventHandler(Fallback);
			this.onUpdated += new EventHandler(Fallback);
		}

		/// <summary>
		/// イベント：ターゲット一覧の表示を呼び出し前に発生します。
		/// </summary>
		public event EventHandler TargetModelChanged
		{
			add { this.categoryForm.TargetModelChanged += value; }
			remove { this.categoryForm.TargetModelChanged -= value; }
		}

		#region IApplicationTestPluginCategoryUI メンバ

		/// <summary>
		/// Subscriptions are forwarded to the dialog's event, so handlers end up attached to the
		/// dialog rather than to this control.
		/// </summary>
		event EventHandler IApplicationTestPluginCategoryUI.TargetModelChanged
		{
			add
			{
				this.categoryForm.TargetModelChanged += value;
			}
			remove
			{
				this.categoryForm.TargetModelChanged -= value;
			}
		}

		event EventHandler IApplicationTestPluginCategoryUI.SelectionChanged
		{
			add { this.onSelectionChanged += value;}
			remove { this.onSelectionChanged -= value;}
		}

		/// <summary>
		/// イベント：カテゴリ設定を更新した後に発生します。
		/// </summary>
		public event EventHandler Updated
		{
			add { this.onUpdated += value; }
			remove { this.onUpdated -= value; }
		}

		/// <summary>
		/// Targets are read from the dialog's current state, whereas GetItems returns the stored
		/// items array.
		/// </summary>
		IItemSelectorItem[] IApplicationTestPluginCategoryUI.GetTargets()
		{
			return this.categoryForm.GetCurrentTargets();
		}

        IItemSelectorItem[] IApplicationTestPluginCategoryUI.GetItems()
		{
			return this.items;
		}

		/// <summary>
		/// Both arrays go through the object[] overload, so a null array or any null element throws
		/// before either field or the dialog is touched.
		/// </summary>
		void IApplicationTestPluginCategoryUI.RenewItems(IItemSelectorItem[] targets, IItemSelectorItem[] items)
		{
			AssertNotNull(targets);
			AssertNotNull(items);

			this.targets = targets;
			this.items = items;
			this.categoryForm.Refresh(targets, items);
		}

		#endregion

		private void EnableUpdate()
		{
			if (this.ParentForm != null)
			{
				// ParentForm is null until the control sits on a form. Without a form, no
				// subscription is made and Updated is not raised.
				this.ParentForm.Activated += new EventHandler(ParentForm_Activated);
			}
		}

		private void DisableUpdate()
		{
			// A delegate built from the same method and target compares equal, so this removes the
			// handler that EnableUpdate added.
			this.ParentForm.Activated -= new EventHandler(ParentForm_Activated);
		}

		private void ApplicationTestPluginCategoryUI_Load(object sender, System.EventArgs e)
		{
			EnableUpdate();
		}

		private void ParentForm_Activated(object sender, System.EventArgs e)
		{
			this.onUpdated(this, EventArgs.Empty);
		}

		private void categorySelectBotton_Click(object sender, System.EventArgs e)
		{
			this.categorizing(this, EventArgs.Empty);

			// Categorizing handlers run first. The dialog is then reloaded from the stored arrays
			// rather than from whatever it showed last time.
			this.categoryForm.Refresh(this.targets, this.items);
			this.categoryForm.Owner = this.ParentForm;

			// Unsubscribing keeps activations of the parent form during the modal dialog from
			// raising Updated. The finally block re-subscribes even if ShowDialog throws.
			this.DisableUpdate();
			try
			{
				if (this.categoryForm.ShowDialog() == DialogResult.OK)
				{
					// Only OK replaces the stored arrays and raises SelectionChanged. Any other
					// result leaves both arrays unchanged and raises nothing.
					this.targets = this.categoryForm.GetCurrentTargets();
					this.items = this.categoryForm.GetCurrentItems();
					
					this.onSelectionChanged(this, EventArgs.Empty);
				}
			}
			finally {this.EnableUpdate();}
		}

		private static void AssertNotNull(object[] objs)
		{
			if (objs == null)
				throw new ArgumentNullException();

			// Each element goes through the single-object overload, so the first null element
			// throws ArgumentNullException.
			for (int i = 0; i < objs.Length; i++)
				AssertNotNull(objs[i]);
		}

		private static void AssertNotNull(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException();
		}

		private static void Fallback(object sender, EventArgs args) {}

		#region Componentデザイナで生成されたコード 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Disposes the dialog created in the constructor, which is not part of the
				// components container.
				this.categoryForm.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.categorySelectBotton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// categorySelectBotton
			// 
			this.categorySelectBotton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.categorySelectBotton.Font = new System.Drawing.Font("Tahoma", 9.75F,System.Drawing.FontStyle.Bold);
			this.categorySelectBotton.Location = new System.Drawing.Point(0, 0);
			this.categorySelectBotton.Name = "categorySelectBotton";
			this.categorySelectBotton.Size = new Size(80, 80);
			this.categorySelectBotton.TabIndex = 2;
			this.categorySelectBotton.Text = "Category";
			this.categorySelectBotton.Click += new System.EventHandler(this.categorySelectBotton_Click);
			// 
			// ApplicationTestPluginCategoryUI
			// 
			this.Controls.Add(this.categorySelectBotton);
			this.Name = "ApplicationTestPluginCategoryUI";
			this.Size = new Size(80, 80);
			this.Load += new System.EventHandler(this.ApplicationTestPluginCategoryUI_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
