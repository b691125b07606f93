// Stand-in for the framework type GuiModels.IVectorProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A table of numbers (or a named item standing for one), as a vector field shows and edits it.
	/// </summary>
	public interface IVectorProxy : IScriptableProxy
	{
		/// <summary>The named item chosen instead of a table of numbers (null: the table is the value).</summary>
		IDescriptor FieldValue { get; set; }

		/// <summary>The named items that may be chosen (may be null).</summary>
		IDescriptorSet FieldValues { get; }

		/// <summary>The table of numbers (may be null).</summary>
		QualifiedDoubleTable Data { get; set; }

		/// <summary>The range every cell must lie in (null: any number).</summary>
		IQualifiedDoubleRange Range { get; }

		/// <summary>The unit's symbol of the cells, e.g. "V" (empty for none).</summary>
		string CellUnit { get; }

		/// <summary>The range of the number of rows (null: any).</summary>
		IQualifiedDoubleRange Dimension1Range { get; }

		/// <summary>The range of the number of columns (null: any).</summary>
		IQualifiedDoubleRange Dimension2Range { get; }
	}
}
