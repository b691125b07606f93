// Stand-in for what the framework's proxy interfaces (GuiModels) have in common: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// What every proxy a field is bound to has: the value's script and the notice that the value changed elsewhere.
	/// </summary>
	public interface IScriptableProxy
	{
		/// <summary>Raised by AssertValueChange: the value changed elsewhere, bound fields show it again.</summary>
		event EventHandler ValueAsserted;

		/// <summary>The value's script, or null or empty when there is none.</summary>
		string Script { get; set; }

		/// <summary>Whether a script can be stored.</summary>
		bool Scriptable { get; }
	}
}
