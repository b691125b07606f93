// Stand-in for the framework type GuiModels.IMessenger: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Tells the user something: a message, an error, a titled text.
	/// </summary>
	public interface IMessenger
	{
		/// <summary>Shows a message.</summary>
		void Notify(string message);

		/// <summary>Shows the message of an error.</summary>
		void Notify(Exception exception);

		/// <summary>Shows a message under a caption.</summary>
		void Notify(string message, string caption);
	}
}
