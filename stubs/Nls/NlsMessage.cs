// Stand-in for the framework type Nls.NlsMessage: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// A message with an identifier (shown to the user as "Message ID") and its text.
	/// </summary>
	public class NlsMessage
	{
		/// <summary>Creates a message with no id and no text.</summary>
		public NlsMessage()
		{
			this.Id = string.Empty;
			this.Text = string.Empty;
		}

		/// <summary>Creates a message.</summary>
		public NlsMessage(string id, string text)
		{
			this.Id = id ?? string.Empty;
			this.Text = text ?? string.Empty;
		}

		/// <summary>The message identifier.</summary>
		public string Id { get; set; }

		/// <summary>The message text.</summary>
		public string Text { get; set; }

		/// <summary>The text.</summary>
		public override string ToString()
		{
			return this.Text;
		}
	}
}
