// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A resource parameter (kind "resource"): the resources as &lt;Options&gt;
	/// (&lt;Option description=".."&gt;SMU1&lt;/Option&gt;), the chosen one as
	/// &lt;Value&gt;SMU1&lt;/Value&gt; (the first when missing).
	/// </summary>
	public class ResourceParameter : PrimitiveParameter, IResourceParameter
	{
		/// <summary>"resource".</summary>
		public override string Kind
		{
			get { return "resource"; }
		}

		/// <summary>The resources to choose from.</summary>
		public IResourceDescriptorSet Values
		{
			get { return this.Options; }
		}
	}
}
