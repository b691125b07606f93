/*
 * Factory that recognizes application-test plugin provider groups and builds a coordinator for
 * each one. Test and Create rely on the same interface check. Both interface Create methods
 * forward to the public Create, so every path yields either a new coordinator or null.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Operation;
using ApplicationTestModel = Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// プラグイン プロバイダ グループの操作プロバイダです。
	/// </summary>
	public class ApplicationTestPluginProviderGroupCoordinatorProvider :
		IProgramComponentProviderGroupCoordinatorProvider, IObjectGuiMediatorProvider
	{
		/// <summary>
		/// 「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginProviderGroupCoordinatorProvider」クラスを初期化します。
		/// </summary>
		public ApplicationTestPluginProviderGroupCoordinatorProvider() {}

		/// <summary>
		/// 指定した対象が処理できるかどうかを評価します。
		/// </summary>
		/// <param name="target">プラグイン プロバイダ グループ。</param>
		/// <returns>対象が処理できる場合、true。</returns>
		public bool Test(object target)
		{
			// The result is true only for a target that implements the group interface. A null
			// target gives false.
			return target is ApplicationTestModel.IApplicationTestPluginProviderGroup;
		}

		#region IObjectGuiMediatorProvider メンバ

		IObjectGuiMediator IObjectGuiMediatorProvider.Create(object target)
		{
			return this.Create(target);
		}

		#endregion

		#region IProgramComponentProviderGroupCoordinatorProvider メンバ

		IProgramComponentProviderGroupCoordinator IProgramComponentProviderGroupCoordinatorProvider.
			Create(object target)
		{
			return this.Create(target);
		}

		/// <summary>
		/// 現在のプロバイダから再び、「Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginProviderGroupCoordinator」クラスの新しいインスタンスを作成します。
		/// </summary>
		/// <param name="target">プラグイン プロバイダ グループ。</param>
		/// <returns>作成された <see cref="T:Agilent.B1500.Test.Operation.ApplicationTest.ApplicationTestPluginProviderGroupCoordinator"></see>。</returns>
		public ApplicationTestPluginProviderGroupCoordinator Create(object target)
		{
			ApplicationTestModel.IApplicationTestPluginProviderGroup group =
				target as ApplicationTestModel.IApplicationTestPluginProviderGroup;

			// A target of any other type, or a null target, yields null rather than an exception.
			// Each successful call builds a separate coordinator with its own new GUI.
			return group == null ? null : new ApplicationTestPluginProviderGroupCoordinator(group);
		}

		#endregion
	}
}
