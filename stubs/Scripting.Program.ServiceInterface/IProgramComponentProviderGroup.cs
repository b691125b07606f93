// Stand-in for the framework type Scripting.Program.ServiceInterface.IProgramComponentProviderGroup: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Scripting.Program.ServiceInterface
{
	/// <summary>
	/// A named group of program component providers.
	/// </summary>
	public interface IProgramComponentProviderGroup
	{
		/// <summary>The group's name (e.g. a tab caption).</summary>
		string Name { get; }
	}
}
