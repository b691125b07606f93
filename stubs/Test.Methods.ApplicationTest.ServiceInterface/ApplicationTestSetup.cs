// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The in-memory setup of a test: copies of its parameters (starting at the definition's
	/// values), its title, its external functions, variables and output assignments.
	/// Changes stay in memory; the definition file is not touched.
	/// </summary>
	public class ApplicationTestSetup : IApplicationTestSetup
	{
		#region Fields

		private readonly ApplicationTestDefinition test;
		private readonly ApplicationTestSetupProfile profile;
		private readonly ParameterSet dutParameters;
		private readonly ParameterSet testParameters;
		private readonly Dictionary<string, string> externalOutputs;

		#endregion

		#region Constructors

		/// <summary>Makes a setup from a definition (which it copies).</summary>
		public ApplicationTestSetup(ApplicationTestDefinition definition)
		{
			this.test = definition.Clone();
			this.profile = new ApplicationTestSetupProfile(this.test);
			this.dutParameters = new ParameterSet(this.test.DutParameters, null);
			this.testParameters = new ParameterSet(this.test.TestParameters, this.test.Diagram);
			this.externalOutputs = new Dictionary<string, string>(this.test.ExternalOutputs);
		}

		#endregion

		#region Properties

		/// <summary>The name of the test the setup was made from.</summary>
		public string TestName
		{
			get { return this.test.Name; }
		}

		/// <summary>The setup's profile.</summary>
		public IApplicationTestSetupProfile Profile
		{
			get { return this.profile; }
		}

		/// <summary>The DUT parameters.</summary>
		public IParameterSet DutParameters
		{
			get { return this.dutParameters; }
		}

		/// <summary>The test parameters.</summary>
		public IParameterSet TestParameters
		{
			get { return this.testParameters; }
		}

		/// <summary>The output assignments, an IDictionary&lt;string, string&gt; (output name to variable, "" for none).</summary>
		public object ExternalOutputs
		{
			get { return this.externalOutputs; }
		}

		/// <summary>The library's descriptor the setup was made from.</summary>
		internal ApplicationTestDefinition Source { get; set; }

		/// <summary>Which revision of <see cref="Source"/> the setup was made from.</summary>
		internal int Revision { get; set; }

		#endregion

		#region Methods

		/// <summary>The names of the external functions.</summary>
		public string[] QueryExternalFunctions()
		{
			return this.test.ExternalFunctions.ToArray();
		}

		/// <summary>The names of the external variables.</summary>
		public string[] QueryExternalVariables()
		{
			return this.test.ExternalVariables.ToArray();
		}

		#endregion
	}
}
