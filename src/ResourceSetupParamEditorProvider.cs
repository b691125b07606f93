/*
 * Claims resource parameters and builds a ResourceSetupParamEditor for them, bound to a
 * ResourceSetupParamProxy. SetupParamEditorProviderCollection calls Test first and then Create on
 * the first provider that accepts.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// ResourceSetupParamEditorProvider の概要の説明です。
	/// </summary>
	public class ResourceSetupParamEditorProvider : Agilent.B1500.Test.Operation.ApplicationTest.SetupParamEditorProvider
	{

		public ResourceSetupParamEditorProvider()
		{
		}

		#region SetupParamEditorProvider メンバ

		/// <summary>
		/// Returns true only when the parameter implements IResourceParameter. A null parameter
		/// gives false, because a null passed through "as" is null.
		/// </summary>
		public override bool Test(Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IParameter parameter)
		{
			return parameter as Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IResourceParameter != null;
		}

		public override ISetupParamEditor Create(Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IParameter parameter)
		{
			Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IResourceParameter resourceParameter = parameter as Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IResourceParameter;
			// Create repeats the type check, so it returns null for any other parameter even when
			// Test was not called first.
			if (resourceParameter == null) return null;

			ResourceSetupParamEditor editor = new ResourceSetupParamEditor(resourceParameter.Name);
			ResourceSetupParamProxy dataSource = new ResourceSetupParamProxy(resourceParameter);

			editor.Proxy = dataSource.Proxy;

			// Callers receive whatever the base class's Preset returns for this editor and
			// parameter.
			return Preset(editor, resourceParameter);
		}

		#endregion
	}
}
