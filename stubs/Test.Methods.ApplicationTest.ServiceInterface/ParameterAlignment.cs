// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The place of a parameter's editor and its optional flag (immutable).
	/// </summary>
	public class ParameterAlignment : IParameterAlignment
	{
		/// <summary>Creates an alignment.</summary>
		public ParameterAlignment(double left, double top, double width, ParameterAlignmentPivot pivot, bool optional)
		{
			this.Left = new QualifiedDouble(left);
			this.Top = new QualifiedDouble(top);
			this.Width = new QualifiedDouble(width);
			this.Pivot = pivot;
			this.Optional = optional;
		}

		/// <summary>Whether the parameter is optional (extended).</summary>
		public bool Optional { get; private set; }

		/// <summary>The width of the value field.</summary>
		public IQualifiedDouble Width { get; private set; }

		/// <summary>The top position.</summary>
		public IQualifiedDouble Top { get; private set; }

		/// <summary>The left position.</summary>
		public IQualifiedDouble Left { get; private set; }

		/// <summary>Which point Left means.</summary>
		public ParameterAlignmentPivot Pivot { get; private set; }
	}
}
