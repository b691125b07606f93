// Stand-in for the framework type GuiModels.INumericProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number with a unit, as a numeric field shows and edits it.
	/// </summary>
	public interface INumericProxy : IScriptableProxy
	{
		/// <summary>The number (may be null).</summary>
		IQualifiedDouble Value { get; set; }

		/// <summary>Typical values offered for a choice (never null).</summary>
		IQualifiedDouble[] Typicals { get; }

		/// <summary>The unit's symbol, e.g. "V" (empty for none).</summary>
		string Unit { get; }
	}
}
