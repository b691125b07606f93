// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IVectorParameter: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A table-of-numbers parameter. Besides the table it may offer named choices (Values),
	/// one of which may be chosen (Value).
	/// </summary>
	public interface IVectorParameter : IParameter
	{
		/// <summary>The chosen named choice (an element of <see cref="Values"/>), or null.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: the choice is not in <see cref="Values"/>.</exception>
		IDescriptor Value { get; set; }
		/// <summary>The value as a script expression ("" for none).</summary>
		string ValueScript { get; set; }
		/// <summary>The named choices (may be empty).</summary>
		IDescriptorSet Values { get; }
		/// <summary>Replaces the table (a copy is kept).</summary>
		/// <exception cref="ArgumentOutOfRangeException">The row or column count or a cell is out of range.</exception>
		void SetValue(QualifiedDoubleTable value);
		/// <summary>A copy of the table.</summary>
		QualifiedDoubleTable GetValue();
		/// <summary>The range of each cell.</summary>
		IQualifiedDoubleRange Range { get; }
		/// <summary>The range of the number of rows.</summary>
		IQualifiedDoubleRange Dimension1Range { get; }
		/// <summary>The range of the number of columns.</summary>
		IQualifiedDoubleRange Dimension2Range { get; }
		/// <summary>The unit of the cells; ToString() gives it as text.</summary>
		object Unit { get; }
	}
}
