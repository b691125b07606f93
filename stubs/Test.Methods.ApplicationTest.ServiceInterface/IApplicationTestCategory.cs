// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestCategory: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A category of tests, enabled or not in the filter.
	/// </summary>
	public interface IApplicationTestCategory : IDescriptor
	{
		/// <summary>Whether the tests of this category are shown.</summary>
		bool Enabled { get; set; }
	}
}
