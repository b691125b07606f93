using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Builds one parameter editor for each DUT parameter. The DUT pane places the editors in a
	/// grid of its own, so the parameters' alignment and the set's diagram are not used.
	/// </summary>
	public class ApplicationTestDUTParamSetupController : ApplicationTestParamSetupControllerBase
	{
		public ApplicationTestDUTParamSetupController(IParameterSet parameters, IParamSetupUI gui) : base(parameters, gui)
		{
			Bind(parameters, gui, this.providers);
		}

		#region binding
		/// <summary>
		/// Clears the editors already shown before binding again, so each parameter appears only
		/// once after a resync.
		/// </summary>
		protected override void Sync(IParameterSet parameters)
		{
			this.gui.Cleanup();
			Bind(parameters, this.gui, this.providers);
		}

		/// <summary>
		/// Every DUT parameter gets an editor, optional or not: unlike the test parameters there is
		/// no extended dialog that would show the optional ones. A parameter whose provider
		/// returns null is skipped.
		/// </summary>
		private static void Bind(IParameterSet parameters, IParamSetupUI gui, SetupParamEditorProviderCollection providers)
		{
			for (int i = 0, n = parameters.Count; i < n; i++)
			{
				ISetupParamEditor editor = providers.GetEditor(parameters[i]);

				if (editor != null)
				{
					gui.Add(editor);
				}
			}
		}
		#endregion
	}
}
