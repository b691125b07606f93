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
			ITerminalParameter ptr = parameter as ITerminalParameter;
			// Returns null for non-terminal parameters; Test screens these out first.
			if (ptr == null)
				return null;
			TerminalSetupParamEditor ret = new TerminalSetupParamEditor(ptr.Name);
			TerminalSetupParamProxy proxy = new TerminalSetupParamProxy(ptr);
			ret.Proxy = proxy.Proxy;
			// Preset is applied last, after the proxy is attached, so the returned editor is
			// already linked to the parameter.
			return Preset(ret, ptr);
		}
	}
}
