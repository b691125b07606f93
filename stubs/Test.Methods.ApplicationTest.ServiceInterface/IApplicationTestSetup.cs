// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestSetup: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The setup of the current test: its parameters with their present values.
	/// </summary>
	public interface IApplicationTestSetup
	{
		/// <summary>The setup's title and the test's profile.</summary>
		IApplicationTestSetupProfile Profile { get; }
		/// <summary>The device-under-test parameters.</summary>
		IParameterSet DutParameters { get; }
		/// <summary>The test parameters (optional ones are the extended parameters).</summary>
		IParameterSet TestParameters { get; }
		/// <summary>The output assignments, an IDictionary&lt;string, string&gt;: output name to the external variable it is assigned to ("" for none); editable.</summary>
		object ExternalOutputs { get; }
		/// <summary>The names of the external functions the setup's values may use.</summary>
		string[] QueryExternalFunctions();
		/// <summary>The names of the external variables the setup's values may use.</summary>
		string[] QueryExternalVariables();
	}
}
