// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IParameterAlignment: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The place of a parameter's editor on the setup panel, in pixels.
	/// </summary>
	public interface IParameterAlignment
	{
		/// <summary>Whether the parameter is optional (shown among the extended parameters).</summary>
		bool Optional { get; }
		/// <summary>The width of the value field.</summary>
		IQualifiedDouble Width { get; }
		/// <summary>The top position.</summary>
		IQualifiedDouble Top { get; }
		/// <summary>The left position (see <see cref="Pivot"/>).</summary>
		IQualifiedDouble Left { get; }
		/// <summary>Which point Left means.</summary>
		ParameterAlignmentPivot Pivot { get; }
	}
}
