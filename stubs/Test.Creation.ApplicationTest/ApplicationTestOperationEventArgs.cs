// Stand-in for the framework type Test.Creation.ApplicationTest.ApplicationTestOperationEventArgs: see README.md, "Stand-ins".
using System;
using System.Collections;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// Names the test (or tests) that an operation on the library is about.
	/// </summary>
	public class ApplicationTestOperationEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>For one test: <see cref="Targets"/> holds just that test.</summary>
		/// <param name="target">The test.</param>
		public ApplicationTestOperationEventArgs(IApplicationTestDescriptor target)
		{
			this.Target = target;
			this.Targets = new ArrayList();
			if (target != null)
			{
				this.Targets.Add(target);
			}
		}

		/// <summary>For several tests: <see cref="Target"/> is the first of them (null when there is none).</summary>
		/// <param name="targets">The tests (IApplicationTestDescriptor items).</param>
		public ApplicationTestOperationEventArgs(ArrayList targets)
		{
			this.Targets = (targets != null) ? targets : new ArrayList();
			this.Target = (this.Targets.Count > 0) ? this.Targets[0] as IApplicationTestDescriptor : null;
		}

		#endregion

		#region Properties

		/// <summary>The test, or the first of the tests.</summary>
		public IApplicationTestDescriptor Target { get; set; }

		/// <summary>All the tests.</summary>
		public ArrayList Targets { get; set; }

		#endregion
	}
}
