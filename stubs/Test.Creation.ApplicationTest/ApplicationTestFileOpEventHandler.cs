// Stand-in for the framework type Test.Creation.ApplicationTest.ApplicationTestFileOpEventHandler: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>Handles a file operation on tests (export).</summary>
	public delegate void ApplicationTestFileOpEventHandler(object sender, ApplicationTestFileOpEventArgs e);
}
