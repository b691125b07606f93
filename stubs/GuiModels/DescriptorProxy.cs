// Stand-in for the framework type GuiModels.DescriptorProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value chosen among named items, reached through the owner's delegates (the script ones may be null).
	/// </summary>
	public class DescriptorProxy : ProxyBase<IDescriptor>, IDescriptorProxy, IDescriptorProxyManip
	{
		/// <summary>Lists the items allowed.</summary>
		public delegate IDescriptorSet EnumeratingMethod();

		private readonly EnumeratingMethod enumerate;

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
			: base(setValue, getValue, setScript, getScript)
		{
			this.enumerate = enumerate;
		}

		/// <summary>The items allowed, or null without the delegate.</summary>
		public IDescriptorSet Values
		{
			get { return this.enumerate != null ? this.enumerate() : null; }
		}
	}
}
