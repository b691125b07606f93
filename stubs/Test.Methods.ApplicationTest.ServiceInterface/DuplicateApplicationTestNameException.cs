// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.DuplicateApplicationTestNameException: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test of that name (or of that file name) is already in the library.
	/// </summary>
	public class DuplicateApplicationTestNameException : Nls.NlsException
	{
		/// <summary>The message id.</summary>
		public const string MessageId = "DuplicateApplicationTestName";

		/// <summary>Creates the error with no name.</summary>
		public DuplicateApplicationTestNameException() : this(string.Empty)
		{
		}

		/// <summary>Creates the error for a test name.</summary>
		public DuplicateApplicationTestNameException(string name)
			: base(new NlsMessage(MessageId, "A test named \"" + name + "\" is already in the library."))
		{
			this.TestName = name;
		}

		/// <summary>The name that is taken.</summary>
		public string TestName { get; private set; }
	}
}
