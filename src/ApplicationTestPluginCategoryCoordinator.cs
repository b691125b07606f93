/*
 * Keeps a plug-in category GUI in step with the category set of a provider group. When the GUI
 * asks for categorizing or changes target models, or when RenewCategories is called, the
 * coordinator rebuilds the items from providers.Categories inside an AutoRef scope. It builds the
 * model-name selector items and the category item list and hands both to gui.RenewItems. When the
 * user changes selections, checked states are copied into each matching category's Enabled flag
 * and the coordinator's own SelectionChanged event is raised.
 */
using System;

using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// PluginCategoryにプロバイダセットを接続するコーディネータ
	/// </summary>
	public class ApplicationTestPluginCategoryCoordinator : SingleAutoRefHolder
		, IApplicationTestPluginCategoryCoordinator
	{

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="providers">テストプロバイダセット</param>
		/// <param name="gui">プラグインカテゴリGUI</param>
		public ApplicationTestPluginCategoryCoordinator(
			IApplicationTestPluginProviderGroup providers,
			IApplicationTestPluginCategoryUI gui)
			: base(providers)	
		{
			//--- 入力チェック
			AssertNotNull(providers);
			// Both arguments are required; a null throws ArgumentNullException before any GUI
			// event is hooked.
			AssertNotNull(gui);

			this.providers = providers;
			this.gui = gui;

			// イベント結合
			this.gui.Categorizing += this.RenewItems; 
			this.gui.TargetModelChanged += this.ChangeTargetModels;
			this.gui.SelectionChanged += this.gui_SelectionChanged;

			// 初期表示

			//--- ここでcategoriesをロックしないとだめ
			IApplicationTestCategorySet categories;
			using (new AutoRef(categories = this.providers.Categories))
			{
				this.gui.RenewItems(ModelNameSelectorItemFactory.Create(categories),
					new ApplicationTestPluginCategoryItemSet(categories).ToArray());
			}
			// Fallback keeps onSelectionChanged non-null, so gui_SelectionChanged can invoke it
			// without a null check.
			onSelectionChanged += Fallback;
		}
		#endregion

		#region IApplication コーディネータ

		/// <summary>
		/// Explicit interface event that forwards subscriptions to the private onSelectionChanged
		/// field.
		/// </summary>
		event EventHandler IApplicationTestPluginCategoryCoordinator.SelectionChanged
		{
			add
			{
				onSelectionChanged += value;
			}
			remove
			{
				onSelectionChanged -= value;
			}
		}

		/// <summary>
		/// Same rebuild as the constructor and RenewItems, but started by a caller instead of a GUI
		/// event.
		/// </summary>
		void IApplicationTestPluginCategoryCoordinator.RenewCategories()
		{
			IApplicationTestCategorySet categories;
			using (new AutoRef(categories = providers.Categories))
			{
				gui.RenewItems(ModelNameSelectorItemFactory.Create(categories),
					new ApplicationTestPluginCategoryItemSet(categories).ToArray());
			}		}

		#endregion

		#region イベント処理
		
		/// <summary>
		/// アイテムを更新する
		/// </summary>
		private void RenewItems(object sender, EventArgs args)
		{
			IApplicationTestCategorySet categories;
			using (new AutoRef(categories = providers.Categories))
			{
				gui.RenewItems(ModelNameSelectorItemFactory.Create(categories),
					new ApplicationTestPluginCategoryItemSet(categories).ToArray());
			}
		}

		/// <summary>
		/// モデルの変更を反映する
		/// </summary>
		private void ChangeTargetModels(object sender, EventArgs args)
		{
			// イベント解除
			gui.TargetModelChanged -= this.ChangeTargetModels;

			// The handler is unhooked while categories and items change, so a TargetModelChanged
			// raised during the update does not re-enter it. The finally block rehooks it even if
			// Apply or RenewItems throws.
			try
			{
				// カテゴリへ反映
				TargetModelCategorizer.Apply(providers.Categories, gui.GetTargets());

				// アイテムを更新する
				IApplicationTestCategorySet categories;
				using (new AutoRef(categories = providers.Categories))
				{
					gui.RenewItems(ModelNameSelectorItemFactory.Create(categories),
						new ApplicationTestPluginCategoryItemSet(categories).ToArray());
				}
			}
			finally
			{
				// イベント結合
				gui.TargetModelChanged += this.ChangeTargetModels;
			}
		}

		/// <summary>
		/// 選択状態の変更
		/// </summary>
		private void gui_SelectionChanged(object sender, EventArgs e)
		{
			// GUIの選択肢を反映
			IItemSelectorItem[] items = gui.GetItems();
			IApplicationTestCategorySet categories;
			using (new AutoRef(categories = providers.Categories))
			{
				for (int i = 0; i < items.Length; i++)
				{
					// GUI items whose Descriptor is not in the category set are skipped; a checked
					// item enables its category and an unchecked one disables it.
					if (categories.Contains(items[i].Descriptor))
					{
						categories[categories.IndexOf(items[i].Descriptor)].Enabled = items[i].Checked;
					}
				}
			}

			//--- 選択状態の変更イベント
			onSelectionChanged(this, EventArgs.Empty);
		}

		#endregion

		#region 内部ユーティリティ

		private static void AssertNotNull(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException();
			}
		}		

		private static void Fallback(object sender, EventArgs args)
		{
			// 隙間を埋める処理
		}		

		#endregion

		#region メンバ変数

		private IApplicationTestPluginProviderGroup providers;
		private IApplicationTestPluginCategoryUI gui;
		private event EventHandler onSelectionChanged;

		#endregion
	}
}
