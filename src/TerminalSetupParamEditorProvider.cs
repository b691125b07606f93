/*
 * Picks and builds the editor for terminal parameters. Test accepts only ITerminalParameter
 * instances. Create labels a TerminalSetupParamEditor with the parameter name and wraps the
 * parameter in a TerminalSetupParamProxy. It hands that proxy's descriptor proxy to the editor and
 * returns the result of Preset.
 */
using Agilent.B1500.Test.Creation.ApplicationTest.Design;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class TerminalSetupParamEditorProvider : SetupParamEditorProvider
	{
		public TerminalSetupParamEditorProvider()
		{
		}

		// Override.
		public override bool Test(IParameter parameter)
		{
			return parameter is ITerminalParameter;
		}

		// Override.
		public override ISetupParamEditor Create(IParameter parameter)
		{
			ITerminalParameter terminalParameter = parameter as ITerminalParameter;
			// A parameter of any other type gives null here rather than an exception.
			if (terminalParameter == null)
				return null;
			TerminalSetupParamEditor editor = new TerminalSetupParamEditor(terminalParameter.Name);
			TerminalSetupParamProxy proxy = new TerminalSetupParamProxy(terminalParameter);
			editor.Proxy = proxy.Proxy;
			return Preset(editor, terminalParameter);
		}
	}
}
