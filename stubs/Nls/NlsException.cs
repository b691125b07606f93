// Stand-in for the framework type Nls.NlsException: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// An error that carries a message id: <see cref="Exception.Message"/> is the message text.
	/// </summary>
	public class NlsException : System.Exception
	{
		#region Constructors

		/// <summary>Creates an error with an empty message.</summary>
		public NlsException() : this(new NlsMessage())
		{
		}

		/// <summary>Creates an error from a message.</summary>
		public NlsException(NlsMessage message) : this(message, null)
		{
		}

		/// <summary>Creates an error from a message id and text.</summary>
		public NlsException(string id, string text) : this(new NlsMessage(id, text), null)
		{
		}

		/// <summary>Creates an error from a message and its cause.</summary>
		public NlsException(NlsMessage message, Exception innerException)
			: base((message ?? new NlsMessage()).Text, innerException)
		{
			this.NlsMessage = message ?? new NlsMessage();
		}

		#endregion

		#region Properties

		/// <summary>The message (id and text).</summary>
		public NlsMessage NlsMessage { get; set; }

		#endregion
	}
}
