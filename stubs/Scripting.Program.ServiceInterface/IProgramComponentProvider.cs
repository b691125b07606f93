// Stand-in for the framework type Scripting.Program.ServiceInterface.IProgramComponentProvider: see README.md, "Stand-ins".
using System;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Scripting.Program.ServiceInterface
{
	/// <summary>
	/// Something a test program can use as one of its parts (e.g. another application test).
	/// </summary>
	public interface IProgramComponentProvider
	{
		/// <summary>The component's name.</summary>
		string Name { get; }
		/// <summary>The component's description (may be multi-language text).</summary>
		string Description { get; }
		/// <summary>The component's icon.</summary>
		RasterImageBearer IconBearer { get; }
	}
}
