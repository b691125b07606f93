/*
 * Claims string parameters and builds a StringSetupParamEditor for them, bound to a
 * StringSetupParamProxy. The editor uses its combo box only when the parameter offers candidate
 * values.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// StringSetupParamEditorProvider の概要の説明です。
	/// </summary>
	public class StringSetupParamEditorProvider : Agilent.B1500.Test.Operation.ApplicationTest.SetupParamEditorProvider
	{


		public StringSetupParamEditorProvider()
		{
		}

		#region SetupParamEditorProvider メンバ

		public override bool Test(IParameter parameter)
		{
			return parameter as IStringParameter != null;
		}

		public override ISetupParamEditor Create(IParameter parameter)
		{
			IStringParameter stringParameter = parameter as IStringParameter;
			if (stringParameter == null) return null;

			StringSetupParamEditor editor = new StringSetupParamEditor(stringParameter.Name);
			StringSetupParamProxy dataSource = new StringSetupParamProxy(stringParameter);

			// Any candidate at all selects the combo box: three values give a selection field,
			// zero give the text box. This must be set before Proxy so the proxy reaches the field
			// that will be shown.
			editor.IsSelectionField = dataSource.GetCandidates().Length > 0;
			editor.Proxy = dataSource.Proxy;

			return Preset(editor, stringParameter);
		}

		#endregion
	}
}
