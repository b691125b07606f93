// Stand-in for the framework type Test.Methods.ServiceInterface.ITestProfile: see README.md, "Stand-ins".
using System;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	/// <summary>
	/// What every kind of test profile offers: its icon.
	/// </summary>
	public interface ITestProfile
	{
		/// <summary>The test's icon (a blank bitmap when it has none).</summary>
		RasterImageBearer IconBearer { get; }
	}
}
