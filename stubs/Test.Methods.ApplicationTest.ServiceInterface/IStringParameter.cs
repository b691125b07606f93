// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IStringParameter: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A text parameter, free or chosen from a list.
	/// </summary>
	public interface IStringParameter : IParameter
	{
		/// <summary>The value.</summary>
		string Value { get; set; }
		/// <summary>The values offered for choice (empty for free text, never null).</summary>
		string[] Values { get; }
		/// <summary>The value as a script expression ("" for none).</summary>
		string ValueScript { get; set; }
	}
}
