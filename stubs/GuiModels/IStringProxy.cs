// Stand-in for the framework type Agilent.B1500.GuiModels.IStringProxy: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The text value a string field shows and edits.
	/// </summary>
	public interface IStringProxy
	{
		/// <summary>Raised by AssertValueChange: the value changed elsewhere, bound fields show it again.</summary>
		event EventHandler ValueAsserted;

		/// <summary>The value.</summary>
		string Value { get; set; }

		/// <summary>The value's script, or null or empty when there is none.</summary>
		string Script { get; set; }

		/// <summary>Whether a script can be stored.</summary>
		bool Scriptable { get; }

		/// <summary>The values to choose from (empty when any text goes).</summary>
		string[] Candidates { get; }
	}
}
