// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.UnresolvedApplicationTestException: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test uses other tests that are not in the library.
	/// </summary>
	public class UnresolvedApplicationTestException : Nls.NlsException
	{
		/// <summary>The message id.</summary>
		public const string MessageId = "UnresolvedApplicationTest";

		/// <summary>Creates the error with no names.</summary>
		public UnresolvedApplicationTestException() : this(string.Empty, new string[0])
		{
		}

		/// <summary>Creates the error for a test and the names it misses.</summary>
		public UnresolvedApplicationTestException(string name, string[] missing)
			: base(new NlsMessage(MessageId, "The test \"" + name + "\" uses tests that are not in the library: " + string.Join(", ", missing) + "."))
		{
			this.TestName = name;
			this.MissingTests = missing;
		}

		/// <summary>The test that could not be added.</summary>
		public string TestName { get; private set; }

		/// <summary>The names of the tests it uses that the library lacks.</summary>
		public string[] MissingTests { get; private set; }
	}
}
