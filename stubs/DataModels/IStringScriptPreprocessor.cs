// Stand-in for a framework type of DataModels (a string script preprocessor): see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Turns the text of a string field into its script form (a string literal) and back.
	/// </summary>
	public interface IStringScriptPreprocessor
	{
		/// <summary>The script literal for a text.</summary>
		string ToScript(string text);
		/// <summary>The text of a script literal, or null when the script is no single literal.</summary>
		string FromScript(string script);
	}
}
