// Stand-in for the framework type Agilent.B1500.GuiModels.INumericProxy: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number with a unit, as a numeric field shows and edits it.
	/// </summary>
	public interface INumericProxy
	{
		/// <summary>Raised by AssertValueChange: the value changed elsewhere, bound fields show it again.</summary>
		event EventHandler ValueAsserted;

		/// <summary>The number (may be null).</summary>
		IQualifiedDouble Value { get; set; }

		/// <summary>The value's script, or null or empty when there is none.</summary>
		string Script { get; set; }

		/// <summary>Whether a script can be stored.</summary>
		bool Scriptable { get; }

		/// <summary>Typical values offered for a choice (never null).</summary>
		IQualifiedDouble[] Typicals { get; }

		/// <summary>The unit's symbol, e.g. "V" (empty for none).</summary>
		string Unit { get; }
	}
}
