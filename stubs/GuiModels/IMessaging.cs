// Stand-in for the framework type GuiModels.IMessaging: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Something that takes the messenger its fields report refused values through.
	/// </summary>
	public interface IMessaging
	{
		/// <summary>Sets the messenger.</summary>
		void SetMessenger(IMessenger messenger);
	}
}
