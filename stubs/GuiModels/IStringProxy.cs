// Stand-in for the framework type GuiModels.IStringProxy: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The text value a string field shows and edits.
	/// </summary>
	public interface IStringProxy : IScriptableProxy
	{
		/// <summary>The value.</summary>
		string Value { get; set; }

		/// <summary>The values to choose from (empty when any text goes).</summary>
		string[] Candidates { get; }
	}
}
