// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestDescriptor: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test of the library as listed: name, description and profile.
	/// </summary>
	public interface IApplicationTestDescriptor : IDescriptor
	{
		/// <summary>The test's profile; it is also an ITestProfile (for the icon).</summary>
		IApplicationTestProfile Profile { get; }
	}
}
