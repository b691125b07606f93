// Stand-in for the framework type Test.Creation.ApplicationTest.ApplicationTestOperationEventHandler: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>Handles an operation on one or more tests.</summary>
	public delegate void ApplicationTestOperationEventHandler(object sender, ApplicationTestOperationEventArgs e);
}
