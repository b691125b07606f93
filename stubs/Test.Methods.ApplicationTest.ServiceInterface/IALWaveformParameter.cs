// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IALWaveformParameter: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// An arbitrary-linear waveform parameter: a list of points, one row (time, value) each.
	/// </summary>
	public interface IALWaveformParameter : IParameter
	{
		/// <summary>The points as text, "time, value" rows separated by ';' (see DataModels.QualifiedDoubleTable).</summary>
		/// <exception cref="FormatException">Set: the text is no table of numbers.</exception>
		/// <exception cref="ArgumentException">Set: a row is not (time, value) or a time goes backwards.</exception>
		string Value { get; set; }
		/// <summary>A copy of the points (rows of time, value).</summary>
		QualifiedDoubleTable GetValue();
		/// <summary>Replaces the points (a copy is kept).</summary>
		/// <exception cref="ArgumentException">A row is not (time, value) or a time goes backwards.</exception>
		void SetValue(QualifiedDoubleTable value);
		/// <summary>The unit of the values; ToString() gives it as text.</summary>
		object Unit { get; }
	}
}
