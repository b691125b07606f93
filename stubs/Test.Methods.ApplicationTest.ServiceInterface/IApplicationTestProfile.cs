// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestProfile: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The profile of a test: name, password hash, read-only flag, categories and target models.
	/// </summary>
	public interface IApplicationTestProfile
	{
		/// <summary>The test name.</summary>
		string Name { get; }
		/// <summary>"" for no password, else the lower-case hex MD5 of the password's Shift_JIS bytes.</summary>
		string Password { get; set; }
		/// <summary>Whether the definition is marked read-only.</summary>
		bool ReadOnly { get; set; }
		/// <summary>The instrument models the test is meant for.</summary>
		string[] TargetModels { get; }
		/// <summary>The categories; ToString() gives them as text ("A, B").</summary>
		object Categories { get; }
	}
}
