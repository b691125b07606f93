// Stand-in for the framework type Test.Creation.ApplicationTest.Design.IParameterUIProvider: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Creation.ApplicationTest.Design
{
	/// <summary>
	/// Makes the field that edits a test parameter.
	/// </summary>
	public interface IParameterUIProvider
	{
		/// <summary>Makes the field of a parameter.</summary>
		/// <param name="parameter">The parameter.</param>
		/// <returns>The field, or null when no field fits the parameter.</returns>
		IParameterUI Create(IParameter parameter);
	}
}
