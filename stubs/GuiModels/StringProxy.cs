// Stand-in for the framework type GuiModels.StringProxy: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text value reached through the owner's delegates (any of them may be null). Without a getter and a setter the
	/// proxy keeps the value itself; with a getter but no setter the value cannot be changed.
	/// </summary>
	public class StringProxy : ProxyBase<string>, IStringProxy, IStringProxyManip
	{
		#region Delegates

		/// <summary>Lists the values to choose from.</summary>
		public delegate string[] EnumeratingMethod();

		#endregion

		#region Fields

		private readonly EnumeratingMethod enumerate;
		private readonly bool keeps;
		private string value = string.Empty;

		#endregion

		#region Constructors

		/// <summary>Creates a proxy that keeps its value itself.</summary>
		public StringProxy() : this(null, null, null, null, null)
		{
		}

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public StringProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
			: base(setValue, getValue, setScript, getScript)
		{
			this.enumerate = enumerate;
			this.keeps = setValue == null && getValue == null;
		}

		#endregion

		#region IStringProxy members

		/// <summary>The value (never null).</summary>
		public override string Value
		{
			get { return (this.keeps ? this.value : base.Value) ?? string.Empty; }
			set
			{
				if (this.keeps)
				{
					this.value = value;
				}
				else
				{
					base.Value = value;
				}
			}
		}

		/// <summary>The values to choose from (empty without the delegate or when it gives null).</summary>
		public string[] Candidates
		{
			get
			{
				string[] values = this.enumerate != null ? this.enumerate() : null;
				return values ?? new string[0];
			}
		}

		#endregion
	}
}
