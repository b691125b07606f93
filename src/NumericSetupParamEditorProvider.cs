/*
 * Recognises numeric parameters and builds a numeric editor for each one, bound to a new proxy
 * over that parameter and, once set, to the shared keypad.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;


namespace Agilent.B1500.Test.Operation.ApplicationTest {
    /// <summary>
    /// NumericParamItem編集のためのUIのプロバイダ
    /// </summary>
	public class NumericSetupParamEditorProvider : SetupParamEditorProvider {

        public NumericSetupParamEditorProvider() {
            keypad = null;
        }

		public override bool Test(IParameter parameter) {
			return parameter is INumericParameter;			
		}

		public override ISetupParamEditor Create(IParameter parameter) {
			INumericParameter param = parameter as INumericParameter;
			// A parameter that is not numeric yields null; Test is the check for this.
			if(param == null) return null;

			NumericSetupParamEditor editor = new NumericSetupParamEditor(param.Name);

            NumericSetupParamProxy proxy = new NumericSetupParamProxy(param);

			editor.Proxy = proxy.Proxy;

            if (keypad != null) {
                // Only editors created after SetKeypad get the keypad; editors created earlier are
                // left as they were.
                editor.SetKeypad( keypad );
            }

			// The base provider's Preset finishes the editor, and its result is what is returned.
			return Preset(editor, param);
		}

        public void SetKeypad( NumericKeyPad keypad ) {
            this.keypad = keypad;
        }

        protected NumericKeyPad keypad;

	}
}
