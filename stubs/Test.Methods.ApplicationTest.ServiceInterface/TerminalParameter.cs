// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A terminal parameter (kind "terminal"): the terminals as &lt;Options&gt;, the chosen one
	/// as &lt;Value&gt; (the first when missing).
	/// </summary>
	public class TerminalParameter : PrimitiveParameter, ITerminalParameter
	{
		/// <summary>"terminal".</summary>
		public override string Kind
		{
			get { return "terminal"; }
		}

		/// <summary>The terminals to choose from (an ITerminalDescriptorSet).</summary>
		public IDescriptorSet Values
		{
			get { return this.Options; }
		}
	}
}
