/*
 * Shows the extended test-parameter dialog. The public constructor creates an
 * ExtTestParamSetupForm and hands its ExtTestParamSetupUI to the base class as the gui. On each
 * Sync, the gui is cleared, an editor is added for every parameter whose alignment is marked
 * Optional, and the form is shown modally.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// アプリケーションテストのテスト設定画面作成クラス
	/// </summary>
	public class ApplicationExtTestParamSetupController : ApplicationTestParamSetupControllerBase
	{
		private ExtTestParamSetupForm form;

		public ApplicationExtTestParamSetupController(IParameterSet parameters) : this(parameters, new ExtTestParamSetupForm()) 
		{
		}
		
		/// <summary>
		/// The private constructor lets the public one create the form once, pass its UI to the
		/// base, and still keep the form itself for ShowDialog.
		/// </summary>
		private ApplicationExtTestParamSetupController(IParameterSet parameters, ExtTestParamSetupForm form) : base (parameters, form.ExtTestParamSetupUI)
		{
			this.form = form;
		}

		protected override void Sync (IParameterSet parameters)
		{
			gui.Cleanup();
			Bind(parameters, gui, providers);
			// ShowDialog blocks until the form closes, so Refresh does not return before then.
			form.ShowDialog();
		}
		// パラメータと表示を結びつける
		private static void Bind(IParameterSet parameters, IParamSetupUI gui, SetupParamEditorProviderCollection providers)
		{
			for(int i = 0, n = parameters.Count; i < n; i++)
			{
				IParameter parameter = parameters[i];
				// Parameters that are not marked Optional are skipped. Parameters for which no
				// provider gives an editor (null) are skipped as well.
				if (parameter.Alignment.Optional)
				{	
					ISetupParamEditor editor = providers.GetEditor(parameter);
					if(editor != null)
					{
						gui.Add(editor);
					}
				}
			}
		}
	}//class ApplicationExtTestParamSetupController

}//namespace Agilent.B1500.Test.Operation.ApplicationTest
