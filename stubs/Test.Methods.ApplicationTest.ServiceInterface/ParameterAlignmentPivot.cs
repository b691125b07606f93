// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.ParameterAlignmentPivot: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// Which point of a parameter's editor its Left position means.
	/// </summary>
	public enum ParameterAlignmentPivot
	{
		/// <summary>Left is the left edge of the editor (its label).</summary>
		LeftTop,
		/// <summary>Left is the left edge of the value field; the label lies left of it.</summary>
		LeftCenter
	}
}
