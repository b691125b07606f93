// Stand-in for the framework type Scripting.Operation.IProgramComponentProviderGroupCoordinatorProvider: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Scripting.Operation
{
	/// <summary>
	/// Makes the coordinator (and so the panel) for a program component provider group.
	/// </summary>
	public interface IProgramComponentProviderGroupCoordinatorProvider
	{
		/// <summary>Makes the coordinator of a group.</summary>
		/// <param name="target">The group.</param>
		/// <returns>The coordinator, or null when the group is not of a kind this provider handles.</returns>
		IProgramComponentProviderGroupCoordinator Create(object target);
	}
}
