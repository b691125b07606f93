// Stand-in for the framework type GuiModels.IStringTextFieldCoordinator: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The coordinator of a string field.
	/// </summary>
	public interface IStringTextFieldCoordinator : ITextFieldCoordinator
	{
		/// <summary>The proxy whose value the field shows and edits; setting it shows its value.</summary>
		IStringProxy Proxy { get; set; }

		/// <summary>Commits the text typed so far, as leaving the field would.</summary>
		void ValidateField();

		/// <summary>The preprocessor of the field's scripts (kept for the owner; the field stores scripts as typed).</summary>
		object ScriptPreprocessor { set; }
	}
}
