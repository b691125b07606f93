/*
 * Abstract base for parameter-setup controllers. It holds the parameter set, the setup UI and a
 * provider collection taken from SetupParamEditorProviderCollectionProvider at construction.
 * SetItemizer, SetMessenger and SetKeypad each push their object two ways: to the providers, so
 * that editors created later receive it, and to every editor already in the gui. Refresh stores
 * the new parameter set, renews the base class's auto-reference with it, and then calls the
 * subclass's Sync to rebuild the display.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// アプリケーションテストのテスト設定画面作成クラス
	/// </summary>
	public abstract class ApplicationTestParamSetupControllerBase : SingleAutoRefHolder , IItemizing, IMessaging
	{
		protected IParameterSet parameters;

		protected IParamSetupUI			      gui;
		protected SetupParamEditorProviderCollection providers;

		/// <summary>
		/// Called by Refresh with the parameter set just stored. Subclasses use it to rebuild the
		/// gui from the providers.
		/// </summary>
		protected abstract void Sync(IParameterSet parameters);
		
		public ApplicationTestParamSetupControllerBase(IParameterSet parameters, IParamSetupUI gui) : base(parameters) 
		{
			// This check runs after the base constructor has already received the parameters. The
			// exception carries no parameter name.
			if (parameters == null || gui == null) throw new ArgumentNullException();

			this.parameters = parameters;
			this.gui		= gui;
			this.providers  = SetupParamEditorProviderCollectionProvider.Create();
		}

#region non-documented
		public void SetItemizer(IItemizer itemizer)
		{
			// Providers are updated first, so editors they create later get the itemizer through
			// Preset. The gui and its existing editors are updated afterwards.
			foreach (SetupParamEditorProvider provider in providers)
			{
				provider.SetItemizer(itemizer);
			}
			gui.SetItemizer(itemizer);
			foreach (ISetupParamEditor item in gui )
			{
				item.SetItemizer(itemizer);
			}
		}
		public void SetMessenger(IMessenger messenger)
		{
			foreach (SetupParamEditorProvider provider in providers)
			{
				provider.SetMessenger(messenger);
			}
			gui.SetMessenger(messenger);
			foreach (ISetupParamEditor item in gui )
			{
				item.SetMessenger(messenger);
			}
		}
		
		public void SetKeypad(NumericKeyPad keypad)
		{
			foreach (SetupParamEditorProvider provider in providers)
			{
                // Only these three provider types accept a keypad, and the type tests are tried in
                // this order. Every other provider is left unchanged.
                if (provider is VectorSetupParamEditorProvider)
                {
                    ((VectorSetupParamEditorProvider)provider).SetKeypad(keypad);
                }
                else if (provider is ALWaveformSetupParamEditorProvider)
                {
                    ((ALWaveformSetupParamEditorProvider)provider).SetKeypad(keypad);
                }
                else if (provider is NumericSetupParamEditorProvider)
                {
                    ((NumericSetupParamEditorProvider)provider).SetKeypad(keypad);
                }
            }
			// The same rule applies to editors already shown: only vector, AL-waveform and numeric
			// editors receive the keypad.
			foreach (ISetupParamEditor item in gui )
			{
                if (item is VectorSetupParamEditor)
                {
                    ((VectorSetupParamEditor)item).SetKeypad(keypad);
                }
                else if (item is ALWaveformSetupParamEditor)
                {
                    ((ALWaveformSetupParamEditor)item).SetKeypad(keypad);
                }
                else if (item is NumericSetupParamEditor)
                {
                    ((NumericSetupParamEditor)item).SetKeypad(keypad);
                }
            }
		}

        /// <summary>
        /// 外部から、値が変更されたことのアサート
        /// </summary>
        /// <example>
        /// ks_7Nのテストメソッドで値の変更がアサートされないほうがよい場合もあるため注意！
        /// </example>
        public void AssertValueChange()
        {
            // For each recognised editor kind, its Proxy is cast to the matching manipulation
            // interface and AssertValueChange is called on it. The cast throws if the proxy does
            // not implement that interface. AL-waveform editors and editors of any other type are
            // left untouched.
            foreach (ISetupParamEditor item in gui)
            {
                if (item is NumericSetupParamEditor)
                {
                	((INumericProxyManip)((NumericSetupParamEditor)item).Proxy).AssertValueChange();
                }
                else if (item is ResourceSetupParamEditor)
                {
                	((IDescriptorProxyManip)((ResourceSetupParamEditor)item).Proxy).AssertValueChange();
                }
                else if (item is StringSetupParamEditor)
                {
                	((IStringProxyManip)((StringSetupParamEditor)item).Proxy).AssertValueChange();
                }
                else if (item is TerminalSetupParamEditor)
                {
                    ((IDescriptorProxyManip)((TerminalSetupParamEditor)item).Proxy).AssertValueChange();
                }
                else if (item is VectorSetupParamEditor)
                {
                    ((IVectorProxyManip)((VectorSetupParamEditor)item).Proxy).AssertValueChange();
                }
                else if (item is ALWaveformSetupParamEditor)
                {

                }
            }
        }
		
		
		public void Refresh(IParameterSet parameters)
		{
			// The assignment stores the new set, and that same set is then passed to RenewAutoRef
			// and to Sync.
			base.RenewAutoRef(this.parameters = parameters);
			Sync(this.parameters);
		}
#endregion
	}

}//namespace Agilent.B1500.Test.Operation.ApplicationTest
