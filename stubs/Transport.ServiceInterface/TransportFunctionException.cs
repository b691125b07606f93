// Stand-in for the framework type Transport.ServiceInterface.TransportFunctionException: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Transport.ServiceInterface
{
	/// <summary>
	/// A package could not be read or written.
	/// </summary>
	public class TransportFunctionException : Nls.NlsException
	{
		/// <summary>The message id.</summary>
		public const string MessageId = "TransportFunctionError";

		/// <summary>Creates the error with a general text.</summary>
		public TransportFunctionException() : this("The package could not be transported.", null)
		{
		}

		/// <summary>Creates the error with a text and its cause.</summary>
		public TransportFunctionException(string text, Exception innerException)
			: base(new NlsMessage(MessageId, text), innerException)
		{
		}
	}
}
