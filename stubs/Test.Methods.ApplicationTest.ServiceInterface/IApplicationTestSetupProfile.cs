// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestSetupProfile: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The profile of a setup: its editable title, the test's description and profile.
	/// </summary>
	public interface IApplicationTestSetupProfile
	{
		/// <summary>The setup title (the test name at first).</summary>
		string Name { get; set; }
		/// <summary>The test's description.</summary>
		string Description { get; }
		/// <summary>The profile of the test the setup was made from.</summary>
		IApplicationTestProfile TestProfile { get; }
	}
}
